/*
 * Reads, inserts, updates and deletes rows of the SQLite table cc_instruction, building each SQL
 * statement as a string with single quotes doubled by EscapeSql. Every public method takes an
 * optional SQLiteHelper and a connection and hands the SQL to the helper's ExecDataSet, ExecID or
 * ExecuteSql. The three single-row readers copy the first returned row into a cc_instruction, and
 * GetInstructionByExec maps every row with is_exec=1 into vTerminalInstructionUpdate objects.
 * UpdateSpeedTestResult chains GetInstructionByTypeID and UpdateInstruction: it finds a pending
 * speed-test row, writes the measured speeds into its message, and saves it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public class InstructionService : IInstructionService
    {
        /// <summary>
        /// Passed to the helper along with each statement, but the SQL text names cc_instruction
        /// literally, so changing this field alone does not change which table is queried.
        /// </summary>
        private string tableName = "cc_instruction";
        /// <summary>
        /// 获取指令
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public cc_instruction GetInstruction(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id)
        {
            // Each public method accepts a null helper and creates its own in that case; the
            // connection is passed through unchanged, even when null.
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            cc_instruction instruction = null;
            // The id is matched as quoted text, and only the first returned row is mapped even if
            // several rows match.
            DataSet dsCourseRecord = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_instruction where id='" + EscapeSql(id) + "';");
            if (dsCourseRecord.Tables[0].Rows.Count > 0)
            {
                instruction = new cc_instruction();
                // id, instruction_type and is_exec are converted without an empty check, so an
                // empty value in these columns makes Convert.ToInt32 throw FormatException.
                instruction.id = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["id"].ToString());
                instruction.instruction_id = dsCourseRecord.Tables[0].Rows[0]["instruction_id"].ToString();
                instruction.instruction_type = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["instruction_type"].ToString());
                instruction.instruction_args = dsCourseRecord.Tables[0].Rows[0]["instruction_args"].ToString();
                instruction.is_exec = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["is_exec"].ToString());
                // result_status and category are assigned only when the column text is non-empty;
                // otherwise they keep the default value of a new cc_instruction.
                if (!string.IsNullOrEmpty(dsCourseRecord.Tables[0].Rows[0]["result_status"].ToString()))
                {
                    instruction.result_status = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["result_status"].ToString());
                }
                instruction.result_message = dsCourseRecord.Tables[0].Rows[0]["result_message"].ToString();
                instruction.create_date = dsCourseRecord.Tables[0].Rows[0]["create_date"].ToString();
                instruction.modify_date = dsCourseRecord.Tables[0].Rows[0]["modify_date"].ToString();
                if (!string.IsNullOrEmpty(dsCourseRecord.Tables[0].Rows[0]["category"].ToString()))
                {
                    instruction.category = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["category"].ToString());
                }
            }

            // Null means no row had this id.
            return instruction;
        }

        /// <summary>
        /// 添加指令
        /// </summary>
        /// <param name="instruction"></param>
        public string AddInstruction(SQLiteHelper sqliteHelper, SQLiteConnection conn, cc_instruction instruction)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // id is written as null so the database supplies it, and the method returns whatever
            // ExecID yields as a string. Text fields have their quotes doubled. Null or empty
            // instruction_args, and null or whitespace-only result_message, are stored as empty
            // text. Numeric fields are written as quoted text, for example instruction_type 3
            // becomes '3'.
            return sqliteHelper.ExecID(conn, tableName, @"insert into cc_instruction (id,instruction_id
                                            ,instruction_type,instruction_args,is_exec,result_status,result_message,create_date,modify_date,category) values(" +
                                                                "null," +
                                                                    "'" + EscapeSql(instruction.instruction_id) + "'," +
                                                                    "'" + instruction.instruction_type.ToString() + "'," +
                                                                    "'" + (string.IsNullOrEmpty(instruction.instruction_args) ? "" : instruction.instruction_args.Replace("'", "''")) + "'," +
                                                                    "'" + instruction.is_exec.ToString() + "'," +
                                                                    "'" + instruction.result_status.ToString() + "'," +
                                                                    "'" + (string.IsNullOrWhiteSpace(instruction.result_message) ? "" : instruction.result_message.Replace("'", "''")) + "'," +
                                                                    "'" + EscapeSql(instruction.create_date) + "'," +
                                                                    "'" + EscapeSql(instruction.modify_date) + "'," +
                                                                      "'" + instruction.category.ToString() + "');");
        }

        public List<vTerminalInstructionUpdate> GetInstructionByExec(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            List<vTerminalInstructionUpdate> instructionList = new List<vTerminalInstructionUpdate>();
            // Collects every row with is_exec=1 and returns an empty list, never null, when there
            // are none.
            DataSet dsCourseRecord = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_instruction where is_exec=1;");
            // This reader also guards against a null DataSet or one with no tables, while the
            // single-row readers index Tables[0] directly.
            if (dsCourseRecord != null && dsCourseRecord.Tables.Count > 0 && dsCourseRecord.Tables[0].Rows.Count > 0)
            {
                vTerminalInstructionUpdate instruction = null;
                foreach (DataRow row in dsCourseRecord.Tables[0].Rows)
                {
                    instruction = new vTerminalInstructionUpdate();
                    // instruction_id, not the numeric row id, becomes the DTO's ID, and
                    // result_status becomes State.
                    instruction.ID = row["instruction_id"].ToString();
                    instruction.Instruction = Convert.ToInt32(row["instruction_type"].ToString());
                    instruction.State = Convert.ToInt32(row["result_status"].ToString());
                    instruction.Remark = row["result_message"].ToString();
                    instruction.ModifyDate = row["modify_date"].ToString();
                    instructionList.Add(instruction);
                }
            }

            return instructionList;
        }

        public void UpdateInstruction(SQLiteHelper sqliteHelper, SQLiteConnection conn, cc_instruction instruction)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Overwrites every column except id and category for the row whose id matches, so
            // category keeps its stored value. EscapeSql returns null for null input, and C#
            // string concatenation treats null as empty, so null text fields are stored as empty
            // strings.
            sqliteHelper.ExecuteSql(conn, tableName, "update cc_instruction set instruction_id='" + EscapeSql(instruction.instruction_id) +
                "',instruction_type='" + instruction.instruction_type.ToString() +
                "',instruction_args='" + EscapeSql(instruction.instruction_args) +
                "',is_exec='" + instruction.is_exec.ToString() +
                "',result_status='" + instruction.result_status.ToString() +
                "',result_message='" + (string.IsNullOrEmpty(instruction.result_message) ? "" : instruction.result_message.Replace("'", "''")) +
                "',create_date='" + EscapeSql(instruction.create_date) +
                "',modify_date='" + EscapeSql(instruction.modify_date) +
                "' where id = '" + instruction.id.ToString() + "';");
        }

        public cc_instruction GetInstructionByTypeID(SQLiteHelper sqliteHelper, SQLiteConnection conn, int typeID)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            cc_instruction instruction = null;
            // Selects rows of the given type with is_exec=0. There is no ORDER BY, so when several
            // rows match, the query does not fix which one comes first and gets mapped.
            DataSet dsCourseRecord = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_instruction where is_exec=0 and instruction_type='" + typeID.ToString() + "';");
            if (dsCourseRecord.Tables[0].Rows.Count > 0)
            {
                instruction = new cc_instruction();
                instruction.id = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["id"].ToString());
                instruction.instruction_id = dsCourseRecord.Tables[0].Rows[0]["instruction_id"].ToString();
                instruction.instruction_type = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["instruction_type"].ToString());
                instruction.instruction_args = dsCourseRecord.Tables[0].Rows[0]["instruction_args"].ToString();
                instruction.is_exec = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["is_exec"].ToString());
                if (!string.IsNullOrEmpty(dsCourseRecord.Tables[0].Rows[0]["result_status"].ToString()))
                {
                    instruction.result_status = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["result_status"].ToString());
                }
                instruction.result_message = dsCourseRecord.Tables[0].Rows[0]["result_message"].ToString();
                instruction.create_date = dsCourseRecord.Tables[0].Rows[0]["create_date"].ToString();
                instruction.modify_date = dsCourseRecord.Tables[0].Rows[0]["modify_date"].ToString();
                if (!string.IsNullOrEmpty(dsCourseRecord.Tables[0].Rows[0]["category"].ToString()))
                {
                    instruction.category = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["category"].ToString());
                }
            }

            return instruction;
        }

        public void BatchInstructionByIDs(SQLiteHelper sqliteHelper, SQLiteConnection conn, string ids)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Deletes by instruction_id, not by the numeric id. The comma-separated input goes
            // through QuoteIdList, so "a,b" becomes in ('a','b').
            sqliteHelper.ExecuteSql(conn, tableName, "delete from cc_instruction where instruction_id in (" + QuoteIdList(ids) + ");");
        }

        /// <summary>
        /// 更新速度
        /// </summary>
        public int UpdateSpeedTestResult(SQLiteHelper sqliteHelper, SQLiteConnection conn, decimal uploadSpeed, decimal downLoadSpeed)
        {
            // The lookup passes null for both the helper and the connection, while the update
            // below uses the caller's helper and connection.
            cc_instruction instruction = this.GetInstructionByTypeID(null, null, (int)ModelEnum.cc_instruction_type.SpeedTest);
            if (instruction != null)
            {
                // Stores upload then download speed joined by a comma, for example 12.5 and 3.2
                // give "12.5,3.2"; result_status and is_exec are written back unchanged.
                instruction.result_message = uploadSpeed.ToString() + "," + downLoadSpeed.ToString();
                this.UpdateInstruction(sqliteHelper,conn, instruction);
                // Returns 1 once the update is issued and 0 when no pending speed-test row exists;
                // the update's own outcome does not affect the value.
                return 1;
            }
            return 0;
        }

        public cc_instruction GetInsNoExec(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            cc_instruction instruction = null;
            // Filters on is_exec=0 and category=0 and orders by id descending, so the mapped first
            // row is the matching row with the highest id.
            DataSet dsCourseRecord = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_instruction where is_exec=0 and category=0 order by id desc;");
            if (dsCourseRecord.Tables[0].Rows.Count > 0)
            {
                instruction = new cc_instruction();
                instruction.id = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["id"].ToString());
                instruction.instruction_id = dsCourseRecord.Tables[0].Rows[0]["instruction_id"].ToString();
                instruction.instruction_type = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["instruction_type"].ToString());
                instruction.instruction_args = dsCourseRecord.Tables[0].Rows[0]["instruction_args"].ToString();
                instruction.is_exec = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["is_exec"].ToString());
                if (!string.IsNullOrEmpty(dsCourseRecord.Tables[0].Rows[0]["result_status"].ToString()))
                {
                    instruction.result_status = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["result_status"].ToString());
                }
                instruction.result_message = dsCourseRecord.Tables[0].Rows[0]["result_message"].ToString();
                instruction.create_date = dsCourseRecord.Tables[0].Rows[0]["create_date"].ToString();
                instruction.modify_date = dsCourseRecord.Tables[0].Rows[0]["modify_date"].ToString();
                if (!string.IsNullOrEmpty(dsCourseRecord.Tables[0].Rows[0]["category"].ToString()))
                {
                    instruction.category = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["category"].ToString());
                }
            }

            return instruction;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// it's becomes it''s. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated id string into quoted SQL literals for an IN list. Null or empty
        /// input gives an empty string, so the IN list is empty.
        /// </summary>
        private static string QuoteIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return string.Empty;
            }

            List<string> quoted = new List<string>();
            foreach (string part in ids.Split(','))
            {
                string value = part.Trim();
                // Empty pieces are skipped, so "a,,b" and "a,b" produce the same list.
                if (value.Length == 0)
                {
                    continue;
                }
                // A token already wrapped in quotes is unwrapped and its doubled quotes collapsed
                // before re-escaping, so 'O''Brien' and O'Brien both end up as 'O''Brien'.
                if (value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'')
                {
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                }
                quoted.Add("'" + EscapeSql(value) + "'");
            }
            // Example: " a, 'b',,c" yields 'a','b','c'.
            return string.Join(",", quoted);
        }
    }
}
