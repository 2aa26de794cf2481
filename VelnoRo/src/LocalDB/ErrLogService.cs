using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 错误日志（cc_err_log）；err_date 为 yyyyMMdd 整数
    /// </summary>
    public class ErrLogService : IErrLogService
    {
        public string Add(SQLiteHelper sqliteHelper, SQLiteConnection conn, string className, string methodName, string message, DateTime createDate)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            sqliteHelper.ExecuteSql(conn, "insert into cc_err_log (id,class_name,method_name,message,create_date,err_date) values(null,@class_name,@method_name,@message,@create_date,@err_date);",
                new SQLiteParameter("@class_name", className), new SQLiteParameter("@method_name", methodName), new SQLiteParameter("@message", message),
                new SQLiteParameter("@create_date", DateConvert.ToDataTimeString(createDate)), new SQLiteParameter("@err_date", DateConvert.ToIntDate(createDate)));
            return sqliteHelper.ExecValue(conn, "select max(id) from cc_err_log;").ToString();
        }

        public List<ErrLog> GetListByBeforeToday(SQLiteHelper shelp, SQLiteConnection conn)
        {
            if (shelp == null) shelp = new SQLiteHelper();
            List<ErrLog> list = new List<ErrLog>();
            DataSet ds = shelp.ExecDataSet(conn, "select * from cc_err_log where err_date < @today;", new SQLiteParameter("@today", DateConvert.ToIntDate(DateConvert.CurrentTime)));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(new ErrLog
                {
                    ClassName = dr["class_name"].ToString(),
                    MethodName = dr["method_name"].ToString(),
                    Message = dr["message"].ToString(),
                    CreateDate = dr["create_date"].ToString()
                });
            }
            return list;
        }

        public void DeleteByBeforeToday(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            sqliteHelper.ExecuteSql(conn, "delete from cc_err_log where err_date < @today;", new SQLiteParameter("@today", DateConvert.ToIntDate(DateConvert.CurrentTime)));
        }
    }
}
