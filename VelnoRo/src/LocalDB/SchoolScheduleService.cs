/*
 * Queries the local eas_school_schedule table to decide whether a given date and half value falls
 * under a class-change entry or a holiday entry for a grade. Rows with an empty gradeId apply to
 * every grade. Class-change rows are found by an exact match on change_date. Holiday rows are
 * those with a start and an empty change_date; the code compares their dates and checks the half
 * value at each end of the range. Both lookups return the first matching row as a SchoolSchedule,
 * or null when none matches.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Runtime.Serialization.Json;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 学校日程安排
    /// </summary>
    public class SchoolScheduleService : ISchoolScheduleService
    {
        private string tableName = "eas_school_schedule";

        /// <summary>
        /// 获取临时调课记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public SchoolSchedule GetSchoolChangeClass(SQLiteHelper sqliteHelper, SQLiteConnection conn, string gradeId, string dateNow, int dateHalf)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            SchoolSchedule model = null;
            // Matches rows for this grade or for all grades (gradeId ''), where change_date equals
            // the dateNow text and change_half is 3 or equals dateHalf. For example, dateHalf 1
            // matches change_half 1 or 3, but not 2. dateNow must use the same text format as the
            // stored change_date, because the comparison is by string.
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select * from eas_school_schedule where (gradeId='" + EscapeSql(gradeId) + "' or gradeId='') and change_date='" + EscapeSql(dateNow) + "' and (change_half =3 or change_half =" + dateHalf.ToString() + ");");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Only one row is used: the loop breaks after filling the model. The query has no
                // order by, so when several rows match, the order SQLite returns decides which one
                // is used.
                model = new SchoolSchedule();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    model.ID = dr["id"].ToString();
                    model.gradeId = dr["gradeId"].ToString();
                    model.schoolId = dr["schoolId"].ToString();
                    model.start = dr["start"].ToString();
                    // start_half, end_half and change_half must hold integers; Convert.ToInt32
                    // throws on a database NULL.
                    model.start_half = Convert.ToInt32(dr["start_half"]);
                    model.end = dr["end"].ToString();
                    model.end_half = Convert.ToInt32(dr["end_half"]);
                    model.change_course = dr["change_course"].ToString();
                    model.change_date = dr["change_date"].ToString();
                    model.change_half = Convert.ToInt32(dr["change_half"]);
                    model.remark = dr["remark"].ToString();
                    break;
                }
            }
            return model;
        }

        /// <summary>
        /// 根据判断该是否符合放假日期
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="dateNow"></param>
        /// <param name="dateHalf"></param>
        /// <returns></returns>
        public SchoolSchedule GetSchoolVacationy(SQLiteHelper sqliteHelper, SQLiteConnection conn, string gradeId, string dateNow, int dateHalf)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            SchoolSchedule model = null;
            // Candidate holidays are rows for this grade or all grades with a non-empty start and
            // an empty change_date. The range test happens in code below, because start and end
            // are stored as text.
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select * from eas_school_schedule where (gradeId='" + EscapeSql(gradeId) + "' or gradeId='') and start != '' and change_date = '';");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // dateNow must parse with Convert.ToDateTime under the current culture, or a
                // FormatException is thrown.
                DateTime dateNowTmp = Convert.ToDateTime(dateNow);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // A holiday with no end covers one day: end and end_half are copied from start
                    // into the in-memory row only. For example, a row with start_half 2 gets
                    // end_half 2, so on that day dateHalf 1 is skipped and dateHalf 2 matches.
                    if (string.IsNullOrEmpty(dr["end"].ToString()))
                    {
                        dr["end"] = dr["start"].ToString();
                        dr["end_half"] = Convert.ToInt32(dr["start_half"]);
                    }
                    // Inclusive range check. Any day from start through end qualifies before the
                    // checks on each edge.
                    if (Convert.ToDateTime(dr["start"]) <= dateNowTmp && Convert.ToDateTime(dr["end"]) >= dateNowTmp)
                    {
                        // Skips when the range starts on this day with start_half 2 and the query
                        // asks for half 1.
                        if (Convert.ToDateTime(dr["start"]) == dateNowTmp && Convert.ToInt32(dr["start_half"]) == 2 && dateHalf == 1)
                        {
                            continue;
                        }
                        // In the same way, skips when the range ends on this day with end_half 1
                        // and the query asks for half 2.
                        if (Convert.ToDateTime(dr["end"]) == dateNowTmp && Convert.ToInt32(dr["end_half"]) == 1 && dateHalf == 2)
                        {
                            continue;
                        }
                        model = new SchoolSchedule();
                        model.ID = dr["id"].ToString();
                        model.gradeId = dr["gradeId"].ToString();
                        model.schoolId = dr["schoolId"].ToString();
                        model.start = dr["start"].ToString();
                        model.start_half = Convert.ToInt32(dr["start_half"]);
                        model.end = dr["end"].ToString();
                        model.end_half = Convert.ToInt32(dr["end_half"]);
                        model.change_course = dr["change_course"].ToString();
                        model.change_date = dr["change_date"].ToString();
                        model.change_half = Convert.ToInt32(dr["change_half"]);
                        model.remark = dr["remark"].ToString();
                        // Stops at the first row that passes every test, in the order SQLite
                        // returned the rows.
                        break;
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 清除记录
        /// </summary>
        public void ClearSchoolSchedule(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Removes every schedule row, both class-change and holiday entries.
            sqliteHelper.ExecuteSql(conn, "delete from eas_school_schedule;");
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes. A null becomes "", so a null gradeId matches only the rows
            // that apply to all grades.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
