/*
 * Creates and upgrades the local SQLite schema through two separate paths. UpdateTable(helper,
 * conn) asks sqlite_master about each table and column with TableExists and FieldExists, appends
 * every needed CREATE, copy, DROP and RENAME to one batch, and runs that batch inside one
 * transaction. The other path is IsUpdateSql followed by UpdateSQL. UpdateSQL reads sqlite_master
 * once into a DataTable and passes that snapshot to CreateTable, then to the private UpdateTable
 * overload, then to DeleteTable, and finally saves SQL_LAST_DATE in cc_param_set so that
 * IsUpdateSql returns false on later runs. Both paths detect a column by searching the table's
 * stored CREATE text for the bracketed column name. Both add a column by building a "_new" table,
 * optionally copying rows into it, dropping the old table and renaming the new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 本地化SQLite服务【单任务操作】
    /// </summary>
    public class SQLiteService
    {
        #region 更新表结构
        /// <summary>
        /// 修改表结构和数据
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        public void UpdateTable(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            // A null helper is replaced with a fresh one so callers may pass null. That same
            // instance is then passed to every TableExists and FieldExists call and to the final
            // ExecuteSql.
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Collects every statement for this run, and nothing executes until the end of the
            // method. Every existence check below therefore sees the schema as it stood before the
            // batch, not as the batch will leave it.
            StringBuilder sbSql = new StringBuilder();
            //开机运行记录
            if (TableExists(sqliteHelper, conn, "cc_boot_run") == false)
            {
                // The table is created only when it is missing. With ON CONFLICT ABORT on the
                // integer primary key, inserting an id that already exists fails that statement
                // instead of replacing the row.
                sbSql.Append("create table [cc_boot_run]([id] integer not null,[type] int,[create_date] nvarchar(50),[remark] nvarchar(500),primary key(id) on conflict abort);");
                // The legacy BootRun table is consulted only when cc_boot_run is absent. Its rows
                // are copied column for column (ID→id, Type→type, CreateDate→create_date,
                // Remark→remark), and BootRun is then dropped in the same batch.
                if (TableExists(sqliteHelper, conn, "BootRun") == true)
                {
                    sbSql.Append("insert into cc_boot_run(id,type,create_date,remark) select ID,Type,CreateDate,Remark from BootRun;drop table BootRun;");
                }
            }
            //课程班级表
            if (TableExists(sqliteHelper, conn, "cc_class_course") == false)
            {
                // A fresh cc_class_course already carries grade_id and period_index, so on later
                // runs FieldExists finds both columns and the else branch appends nothing.
                sbSql.Append("create table cc_class_course([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[start_week] int,[end_week] int,[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[remark] nvarchar(50),[category] int,[grade_id] nvarchar(100),[period_index] int, Primary Key(id) ON CONFLICT Abort);");
            }
            else
            {
                // FieldExists looks for "[grade_id]" in the stored CREATE text. A column declared
                // without square brackets would therefore read as missing and trigger a rebuild.
                if (FieldExists(sqliteHelper, conn, "cc_class_course", "grade_id") == false)
                {
                    // The replacement is built under a temporary name with the full current column
                    // set. No insert follows before the drop, so the rebuilt cc_class_course
                    // starts with no rows.
                    sbSql.Append("create table cc_class_course_new([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[start_week] int,[end_week] int,[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[remark] nvarchar(50),[category] int,[grade_id] nvarchar(100),[period_index] int, Primary Key(id) ON CONFLICT Abort);");
                    sbSql.Append("drop table cc_class_course;alter table cc_class_course_new rename to cc_class_course;");
                }
                // This check also runs against the pre-batch schema. An old table that lacks both
                // grade_id and period_index gets the create/drop/rename sequence appended twice.
                // The second create still succeeds because the first rename has already freed the
                // cc_class_course_new name by the time it executes.
                if (FieldExists(sqliteHelper, conn, "cc_class_course", "period_index") == false)
                {
                    sbSql.Append("create table cc_class_course_new([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[start_week] int,[end_week] int,[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[remark] nvarchar(50),[category] int,[grade_id] nvarchar(100),[period_index] int, Primary Key(id) ON CONFLICT Abort);");
                    sbSql.Append("drop table cc_class_course;alter table cc_class_course_new rename to cc_class_course;");
                }
            }
            //课程时间表
            if (TableExists(sqliteHelper, conn, "cc_class_time") == false)
            {
                // class_time and over_time are stored as text of up to 8 characters, not as
                // numbers.
                sbSql.Append("create table [cc_class_time]([id] integer not null,[course_index] int,[class_time] nvarchar(8),[over_time] nvarchar(8),primary key(id) on conflict abort);");
                if (TableExists(sqliteHelper, conn, "ClassTime") == true)
                {
                    // The CamelCase columns of the legacy ClassTime table map one to one onto the
                    // new snake_case columns, and ClassTime is dropped right after the copy.
                    sbSql.Append("insert into cc_class_time(id,course_index,class_time,over_time) select ID,CourseIndex,ClassTime,OverTime from ClassTime;drop table ClassTime;");
                }
            }
            //上课使用记录表
            if (TableExists(sqliteHelper, conn, "cc_course_record") == false)
            {
                // Unlike most tables here, cc_course_record declares no primary key, so SQLite
                // does not reject rows with a duplicate id.
                sbSql.Append("create table [cc_course_record]([id] nvarchar(100) not null,[school_id] nvarchar(100),[annual_id] nvarchar(100),[computer_id] nvarchar(100),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[public_course_id] nvarchar(100),[employee_id] nvarchar(100),[week_index] nvarchar(50),[course_index] nvarchar(50),[use_date] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[status] int,[course_name] nvarchar(50),[employee_name] nvarchar(50),[class_room_id] nvarchar(100),[is_current] int);");
                if (TableExists(sqliteHelper, conn, "CourseRecord") == true)
                {
                    // Legacy EDUnitID is copied into school_id. class_name, create_date,
                    // modify_date, course_name, employee_name, class_room_id and is_current are
                    // not in the column list, so migrated rows hold null there.
                    sbSql.Append("insert into cc_course_record(id,school_id,annual_id,computer_id,class_adjust_id,public_course_id,employee_id,week_index,course_index,use_date,status) select ID,EDUnitID,AnnualID,ComputerID,ClassAdjustID,PublicCourseID,EmployeeID,WeekIndex,CourseIndex,UseDate,Status from CourseRecord;drop table CourseRecord;");
                }
            }
            else
            {
                // Adding is_current needs a rebuild with a copy because the copied rows must
                // receive a value for the new column.
                if (FieldExists(sqliteHelper, conn, "cc_course_record", "is_current") == false)
                {
                    sbSql.Append("create table [cc_course_record_new]([id] nvarchar(100) not null,[school_id] nvarchar(100),[annual_id] nvarchar(100),[computer_id] nvarchar(100),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[public_course_id] nvarchar(100),[employee_id] nvarchar(100),[week_index] nvarchar(50),[course_index] nvarchar(50),[use_date] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[status] int,[course_name] nvarchar(50),[employee_name] nvarchar(50),[class_room_id] nvarchar(100),[is_current] int);");
                    // Every existing row is copied with "1 as is_current", so after the upgrade
                    // all old records read as current. class_name, create_date, modify_date and
                    // class_room_id are outside both column lists and come out null. The old table
                    // is then dropped and the new one takes its name.
                    sbSql.Append("insert into cc_course_record_new(id,school_id,annual_id,computer_id,class_adjust_id,public_course_id,employee_id,week_index,course_index,use_date,status,course_name,employee_name,is_current) select id,school_id,annual_id,computer_id,class_adjust_id,public_course_id,employee_id,week_index,course_index,use_date,status,course_name,employee_name,1 as is_current from cc_course_record;drop table cc_course_record;alter table cc_course_record_new rename to cc_course_record;");
                }
            }
            //配置参数表
            if (TableExists(sqliteHelper, conn, "cc_param_set") == false)
            {
                // cc_param_set holds name/value pairs. IsUpgradeConfig and IsUpdateSql read single
                // values from it through ParamSetService.
                sbSql.Append("create table [cc_param_set]([id] integer not null,[param_name] nvarchar(50),[param_value] nvarchar(500),primary key(id) on conflict abort);");
                if (TableExists(sqliteHelper, conn, "ParamSet") == true)
                {
                    // The legacy column paramname (all lower case) feeds param_name. ID and
                    // ParamValue map straight across.
                    sbSql.Append("insert into cc_param_set(id,param_name,param_value) select ID,paramname,ParamValue from ParamSet;drop table ParamSet;");
                }
            }
            //快照照片记录表
            if (TableExists(sqliteHelper, conn, "cc_screenshot_record") == false)
            {
                // cc_screenshot_record also has no primary key constraint.
                sbSql.Append("create table [cc_screenshot_record]([id] nvarchar(100) NOT NULL,[course_record_id] nvarchar(100),[file_name] nvarchar(100),[file_path] nvarchar(100),[create_date] nvarchar(50),[category] int,[whitelist_id] nvarchar(100));");
                if (TableExists(sqliteHelper, conn, "ScreenshotRecord") == true)
                {
                    // category and whitelist_id are not in the copy lists, so rows migrated from
                    // ScreenshotRecord hold null in both.
                    sbSql.Append("insert into cc_screenshot_record(id,course_record_id,file_name,file_path,create_date) select ID,CourseRecordID,FileName,FilePath,CreateDate from ScreenshotRecord;drop table ScreenshotRecord;");
                }
            }
            else
            {
                // Only whitelist_id is tested. A table that has whitelist_id but not category is
                // treated as current.
                if (FieldExists(sqliteHelper, conn, "cc_screenshot_record", "whitelist_id") == false)
                {
                    sbSql.Append("create table [cc_screenshot_record_new]([id] nvarchar(100) not null,[course_record_id] nvarchar(100),[file_name] nvarchar(100),[file_path] nvarchar(100),[create_date] nvarchar(50),[category] int,[whitelist_id] nvarchar(100));");
                    // Existing rows get category set to 0 explicitly, whitelist_id stays null, and
                    // the old table is swapped out for the new one.
                    sbSql.Append("insert into cc_screenshot_record_new(id,course_record_id,file_name,file_path,create_date,category) select id,course_record_id,file_name,file_path,create_date,0 as category from cc_screenshot_record;drop table cc_screenshot_record;alter table cc_screenshot_record_new rename to cc_screenshot_record;");
                }
            }
            //终端机基础信息表
            if (TableExists(sqliteHelper, conn, "cc_terminal_info") == false)
            {
                // This fresh-install definition ends at room_type. The dictionary used by
                // CreateTable adds school_code as well.
                sbSql.Append("create table [cc_terminal_info]([id] nvarchar(100) not null,[school_id] nvarchar(100),[computer_name] nvarchar(50),[computer_version] nvarchar(50),[computer_type] int,[mac_address] nvarchar(50),[ip_address] nvarchar(50),[employee_id] nvarchar(100),[class_room_id] nvarchar(100),[create_date] nvarchar(50),[modify_date] nvarchar(50),[room_type] int);");
                if (TableExists(sqliteHelper, conn, "TerminalInfo") == true)
                {
                    // Version maps to computer_version and the remaining CamelCase columns map one
                    // to one. room_type is left null for migrated rows.
                    sbSql.Append("insert into cc_terminal_info(id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date) select ID,SchoolID,ComputerName,Version,ComputerType,MacAddress,IPAddress,EmployeeID,ClassRoomID,CreateDate,ModifyDate from TerminalInfo;drop table TerminalInfo;");
                }
            }
            else
            {
                // The upgrade test covers room_type only, and no other column is checked for this
                // table on this path.
                if (FieldExists(sqliteHelper, conn, "cc_terminal_info", "room_type") == false)
                {
                    sbSql.Append("create table [cc_terminal_info_new]([id] nvarchar(100) not null,[school_id] nvarchar(100),[computer_name] nvarchar(50),[computer_version] nvarchar(50),[computer_type] int,[mac_address] nvarchar(50),[ip_address] nvarchar(50),[employee_id] nvarchar(100),[class_room_id] nvarchar(100),[create_date] nvarchar(50),[modify_date] nvarchar(50),[room_type] int);");
                    // Every copied row gets room_type 0 through "0 as room_type". Every other
                    // column is copied by name and order.
                    sbSql.Append("insert into cc_terminal_info_new(id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date,room_type) select id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date,0 as room_type from cc_terminal_info;drop table cc_terminal_info;alter table cc_terminal_info_new rename to cc_terminal_info;");
                }
            }
            //终端机详细信息表
            if (TableExists(sqliteHelper, conn, "cc_terminal_hardware_info") == false)
            {
                // Hardware details are linked by terminal_info_id. This path only creates the
                // table when it is missing and never alters it.
                sbSql.Append("create table [cc_terminal_hardware_info]([id] nvarchar(100) NOT NULL,[terminal_info_id] nvarchar(100),[memory_size] nvarchar(50),[memory_manufacturer] nvarchar(200),[disk_info] nvarchar(200),[cpu_info] nvarchar(200),[cpu_thread] nvarchar(100),[board_info] nvarchar(200),[bios_ver] nvarchar(200),[video_name] nvarchar(100),[monitor_name] nvarchar(100),[screen_size] nvarchar(100),[create_date] nvarchar(50),[modify_date] nvarchar(50), Primary Key(id) on conflict abort);");
            }
            //终端机附加信息表
            if (TableExists(sqliteHelper, conn, "cc_terminal_info_extend") == false)
            {
                // Fresh installs get grade_id and period. The province, city and county columns
                // exist only in the dictionary version of this table.
                sbSql.Append("create table [cc_terminal_info_extend]([id] integer NOT NULL,[terminal_info_id] nvarchar(100),[class_room_name] nvarchar(50),[employee_name] nvarchar(50),[school_name] nvarchar(50),[annual_id] nvarchar(100),[start_date] nvarchar(50),[end_date] nvarchar(50),[start_week] int,[create_date] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[grade_id] nvarchar(100),[period] int, Primary Key(id) ON CONFLICT Abort);");
            }
            else
            {
                // As with cc_class_course, a missing grade_id triggers a rebuild that copies no
                // rows, so the extend table comes back empty.
                if (FieldExists(sqliteHelper, conn, "cc_terminal_info_extend", "grade_id") == false)
                {
                    sbSql.Append("create table [cc_terminal_info_extend_new]([id] integer NOT NULL,[terminal_info_id] nvarchar(100),[class_room_name] nvarchar(50),[employee_name] nvarchar(50),[school_name] nvarchar(50),[annual_id] nvarchar(100),[start_date] nvarchar(50),[end_date] nvarchar(50),[start_week] int,[create_date] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[grade_id] nvarchar(100),[period] int, Primary Key(id) ON CONFLICT Abort);");
                    sbSql.Append("drop table cc_terminal_info_extend;alter table cc_terminal_info_extend_new rename to cc_terminal_info_extend;");
                }
                // This is evaluated against the pre-batch schema. A table lacking both grade_id
                // and period gets the rebuild appended twice, and the second rebuild runs after
                // the first rename has freed the temporary name.
                if (FieldExists(sqliteHelper, conn, "cc_terminal_info_extend", "period") == false)
                {
                    sbSql.Append("create table [cc_terminal_info_extend_new]([id] integer NOT NULL,[terminal_info_id] nvarchar(100),[class_room_name] nvarchar(50),[employee_name] nvarchar(50),[school_name] nvarchar(50),[annual_id] nvarchar(100),[start_date] nvarchar(50),[end_date] nvarchar(50),[start_week] int,[create_date] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[grade_id] nvarchar(100),[period] int, Primary Key(id) ON CONFLICT Abort);");
                    sbSql.Append("drop table cc_terminal_info_extend;alter table cc_terminal_info_extend_new rename to cc_terminal_info_extend;");
                }
            }
            // cc_annual_info and cc_class_info are dropped whenever they exist, and nothing in
            // this method recreates them.
            if (TableExists(sqliteHelper, conn, "cc_annual_info") == true)
            {
                sbSql.Append("drop table cc_annual_info;");
            }
            if (TableExists(sqliteHelper, conn, "cc_class_info") == true)
            {
                sbSql.Append("drop table cc_class_info;");
            }
            //更新配置表
            if (TableExists(sqliteHelper, conn, "cc_upgrade") == false)
            {
                // Here id is declared integer without NOT NULL. In SQLite an INTEGER PRIMARY KEY
                // still receives a rowid value when none is supplied.
                sbSql.Append("create table [cc_upgrade]([id] integer,[upgrade_id] nvarchar(100),[upgrade_version] nvarchar(50),[file_package_path] nvarchar(100),[file_save_path] nvarchar(100),[file_save_name] nvarchar(50),[file_version] nvarchar(50),[admin_run] int,[rerun_service] int,[config_file_path] nvarchar(100),primary key(id) on conflict abort);");
            }
            //更新配置明细表
            if (TableExists(sqliteHelper, conn, "cc_upgrade_detail") == false)
            {
                // cc_upgrade_detail is keyed by its own integer id and refers to cc_upgrade
                // through the upgrade_id text column.
                sbSql.Append("create table [cc_upgrade_detail]([id] integer,[upgrade_id] nvarchar(100),[file_name] nvarchar(100),[type] int,primary key(id) on conflict abort);");
            }
            //更新记录表
            if (TableExists(sqliteHelper, conn, "cc_upgrade_record") == false)
            {
                // cc_upgrade_record carries the is_current and is_upload flags plus the school and
                // terminal ids.
                sbSql.Append("create table cc_upgrade_record([id] integer,[current_version] nvarchar(50),[status] integer,[message] nvarchar(200),[create_date] nvarchar(50),[modify_date] nvarchar(50),[is_current] integer,[is_upload] integer,[school_id] nvarchar(100),[terminal_info_id] nvarchar(100),primary key(id) on conflict abort);");
                if (TableExists(sqliteHelper, conn, "UpdateRecord") == true)
                {
                    // The legacy UpdateRecord table is dropped without copying its rows into
                    // cc_upgrade_record.
                    sbSql.Append("drop table UpdateRecord;");
                }
            }
            else
            {
                // Only terminal_info_id is tested. Its absence is taken to mean that school_id is
                // missing too.
                if (FieldExists(sqliteHelper, conn, "cc_upgrade_record", "terminal_info_id") == false)
                {
                    sbSql.Append("create table cc_upgrade_record_new([id] integer,[current_version] nvarchar(50),[status] integer,[message] nvarchar(200),[create_date] nvarchar(50),[modify_date] nvarchar(50),[is_current] integer,[is_upload] integer,[school_id] nvarchar(100),[terminal_info_id] nvarchar(100),primary key(id) on conflict abort);");
                    // Existing upgrade records keep their values. school_id and terminal_info_id
                    // are not copied, so they are null after the rebuild.
                    sbSql.Append("insert into cc_upgrade_record_new(id,current_version,status,message,create_date,modify_date,is_current,is_upload) select id,current_version,status,message,create_date,modify_date,is_current,is_upload from cc_upgrade_record;drop table cc_upgrade_record;alter table cc_upgrade_record_new rename to cc_upgrade_record;");
                }
            }
            //软件指令
            if (TableExists(sqliteHelper, conn, "cc_instruction") == false)
            {
                // cc_instruction is created without the category column that the dictionary
                // version includes. CreateTable is therefore not the only place that fixes this
                // table's shape.
                sbSql.Append("create table cc_instruction([id] integer,[instruction_id] nvarchar(100),[instruction_type] int,[instruction_args] nvarchar(500),[is_exec] int,[result_status] int,[result_message] nvarchar(500),[create_date] nvarchar(50),[modify_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //调课换课记录表
            if (TableExists(sqliteHelper, conn, "cc_course_change_record") == false)
            {
                // Each change record stores the course and employee ids before and after, plus a
                // change_type code.
                sbSql.Append("create table cc_course_change_record([id] integer,[terminal_info_id] nvarchar(100),[change_type] int,[before_course_id] nvarchar(100),[before_employee_id] nvarchar(100),[course_id] nvarchar(100),[employee_id] nvarchar(100),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //管理员信息表
            if (TableExists(sqliteHelper, conn, "cc_admin_info") == false)
            {
                // cc_admin_info is keyed by employee_id rather than an id column, so a second row
                // for the same employee aborts under ON CONFLICT ABORT.
                sbSql.Append("create table cc_admin_info([employee_id] nvarchar(100),[employee_name] nvarchar(50),[mobile] nvarchar(50),[user_name] nvarchar(50),[pass_word] nvarchar(200),[create_date] nvarchar(50), Primary Key(employee_id) ON CONFLICT Abort);");
            }
            //应用启动记录表
            if (TableExists(sqliteHelper, conn, "cc_process_record") == false)
            {
                // cc_process_record is created with use_hours already present, so the upgrade
                // below is skipped on fresh installs.
                sbSql.Append("create table cc_process_record([id] nvarchar(100),[school_id] nvarchar(100),[course_record_id] nvarchar(100),[whitelist_id] nvarchar(100),[use_date] nvarchar(50),[start_date] nvarchar(50),[end_date] nvarchar(50),[process_name] nvarchar(100),[use_hours] nvarchar(50), Primary Key(id) ON CONFLICT Abort); ");
            }
            else
            {
                // The table is rebuilt only when use_hours is absent. The columns to copy are then
                // chosen one by one from the old table.
                if (FieldExists(sqliteHelper, conn, "cc_process_record", "use_hours") == false)
                {
                    sbSql.Append("create table cc_process_record_new([id] nvarchar(100),[school_id] nvarchar(100),[course_record_id] nvarchar(100),[whitelist_id] nvarchar(100),[use_date] nvarchar(50),[start_date] nvarchar(50),[end_date] nvarchar(50),[process_name] nvarchar(100),[use_hours] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
                    // The lambda asks FieldExists about each candidate column of the current
                    // cc_process_record. For example, if the old table lacks whitelist_id, the
                    // returned insert names only the other seven columns, and use_hours is never
                    // copied, so it stays null.
                    sbSql.Append(CopyProcessRecord(f => FieldExists(sqliteHelper, conn, "cc_process_record", f)));
                    // The drop and rename come after the insert in the string, so the rows are
                    // copied out of the old table before it is dropped.
                    sbSql.Append("drop table cc_process_record;alter table cc_process_record_new rename to cc_process_record;");
                }
            }
            //应用运行白名单表
            if (TableExists(sqliteHelper, conn, "cc_process_whitelist") == false)
            {
                // The whitelist and blacklist tables share the same three-column layout: id,
                // process_name and create_date.
                sbSql.Append("create table cc_process_whitelist([id] nvarchar(100),[process_name] nvarchar(50),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //心跳报文配置
            if (TableExists(sqliteHelper, conn, "cc_terminal_heartbeat") == false)
            {
                // The heartbeat configuration stores int_date as an integer and
                // start_time/end_time as text. enabled, is_used and is_upload are integer flags.
                sbSql.Append("create table cc_terminal_heartbeat([id] nvarchar(100),[int_date] int,[start_time] nvarchar(50),[end_time] nvarchar(50),[heartbeat_num] int,[enabled] int,[is_used] int,[is_upload] int, Primary Key(id) ON CONFLICT Abort);");
            }
            //应用运行黑名单表
            if (TableExists(sqliteHelper, conn, "cc_process_blacklist") == false)
            {
                sbSql.Append("create table cc_process_blacklist([id] nvarchar(100),[process_name] nvarchar(50),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //办公桌面登录记录表
            if (TableExists(sqliteHelper, conn, "cc_office_record") == false)
            {
                // Office desktop sessions record week_index and int_date as integers, unlike
                // cc_course_record, which keeps week_index as text.
                sbSql.Append("create table cc_office_record([id] nvarchar(100),[school_id] nvarchar(100),[annual_id] nvarchar(100),[computer_id] nvarchar(100),[employee_id] nvarchar(100),[week_index] int,[use_date] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[status] int,[int_date] int,[boot_time] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //办公桌面应用启动记录表
            if (TableExists(sqliteHelper, conn, "cc_office_process_record") == false)
            {
                // This table mirrors cc_process_record and adds use_count.
                sbSql.Append("CREATE TABLE cc_office_process_record([id] nvarchar(100) NOT NULL,[school_id] nvarchar(100),[course_record_id] nvarchar(100),[whitelist_id] nvarchar(100),[use_date] nvarchar(50),[start_date] nvarchar(50),[end_date] nvarchar(50),[process_name] nvarchar(100),[use_count] int,[use_hours] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //教职员工信息
            if (TableExists(sqliteHelper, conn, "cc_employee") == false)
            {
                // cc_employee and cc_public_course are simple id-to-name lookup tables keyed by
                // text ids.
                sbSql.Append("create table [cc_employee]([id] nvarchar(100),[name] nvarchar(50),[mobile] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //公共课程信息
            if (TableExists(sqliteHelper, conn, "cc_public_course") == false)
            {
                sbSql.Append("create table [cc_public_course]([id] nvarchar(100),[course_name] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //文件使用记录
            if (TableExists(sqliteHelper, conn, "cc_file_use_record") == false)
            {
                // File use records store use_date as an integer and every id as nvarchar(50),
                // shorter than the nvarchar(100) ids used by most other tables.
                sbSql.Append("create table [cc_file_use_record]([id] nvarchar(50),[file_name] nvarchar(100),[file_type] nvarchar(50),[file_suffix] nvarchar(50),[file_size] int,[file_path] nvarchar(200),[employee_id] nvarchar(50),[employee_name] nvarchar(50),[school_id] nvarchar(50),[annual_id] nvarchar(50),[grade_id] nvarchar(50),[class_adjust_id] nvarchar(50),[class_room_id] nvarchar(50),[terminal_id] nvarchar(50),[course_id] nvarchar(50),[course_name] nvarchar(50),[course_index] int,[week_index] int,[use_date] int,[hash_code] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[course_record_id] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //学校课程表同步的课表信息
            if(TableExists(sqliteHelper, conn, "eas_school_schedule") == false)
            {
                // This table keeps mixed-case column names (ID, schoolId, gradeId), and its
                // primary key is ID, not id.
                sbSql.Append("create table [eas_school_schedule]([ID] nvarchar(50),[schoolId] nvarchar(50),[gradeId] nvarchar(50),[start] nvarchar(20),[start_half] int,[end] nvarchar(20),[end_half] int,[change_course] nvarchar(50),[change_date] nvarchar(20),[change_half] int,[remark] nvarchar(50), Primary Key(ID) ON CONFLICT Abort);");
            }
            #region v3.0.3.1
            //多教室预约表
            if (TableExists(sqliteHelper, conn, "cc_multiroom_apply") == false)
            {
                // A multi-room booking row repeats the teacher, course, class and room ids and
                // names, and adds appointment_date.
                sbSql.Append("create table cc_multiroom_apply([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[appointment_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //自定义菜单表
            if (TableExists(sqliteHelper, conn, "cc_custom_menu") == false)
            {
                // A fresh cc_custom_menu already has menu_type, so the else branch only affects
                // tables created before that column existed.
                sbSql.Append("create table cc_custom_menu([id] nvarchar(100) NOT NULL,[name] nvarchar(100),[menu_type] int,[icon_url] nvarchar(500),[sort_code] int,[start_file] nvarchar(500),[icon_path] nvarchar(500), Primary Key(id) ON CONFLICT Abort);");
            }
            else
            {
                // A missing menu_type leads to a rebuild without any copy, so existing menu
                // entries are removed.
                if (FieldExists(sqliteHelper, conn, "cc_custom_menu", "menu_type") == false)
                {
                    sbSql.Append("create table cc_custom_menu_new([id] nvarchar(100) NOT NULL,[name] nvarchar(100),[menu_type] int,[icon_url] nvarchar(500),[sort_code] int,[start_file] nvarchar(500),[icon_path] nvarchar(500), Primary Key(id) ON CONFLICT Abort);");
                    sbSql.Append("drop table cc_custom_menu;alter table cc_custom_menu_new rename to cc_custom_menu;");
                }
            }
            //网速测试URL表
            if (TableExists(sqliteHelper, conn, "cc_speed_test_url") == false)
            {
                // A speed test URL row carries only a name, the URL and create_date.
                sbSql.Append("create table cc_speed_test_url([id] nvarchar(100),[name] nvarchar(50),[url] nvarchar(500),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }

            //终端所属单位表
            if (TableExists(sqliteHelper, conn, "cc_terminal_company") == false)
            {
                // cc_terminal_company keeps company_code under an integer key.
                sbSql.Append("create table cc_terminal_company([id] integer not null,[company_code] nvarchar(50),[create_date] nvarchar(50),primary key(id) on conflict abort);");
            }
            //终端状态信息表
            if (TableExists(sqliteHelper, conn, "cc_client_info") == false)
            {
                // Load and temperature columns mix float and numeric affinities. harddisk_info is
                // free text of up to 500 characters.
                sbSql.Append("create table cc_client_info([id] integer not null,[cpu_load] float, [memory_load] numeric, [cpu_temperature] float, [harddisk_temperature] float, [upload_speed] numeric, [download_speed] numeric,[harddisk_info] nvarchar(500),[create_date] nvarchar(50),primary key(id) on conflict abort);");
            }
            #endregion
            // An empty batch means every table already matched, so no transaction is opened.
            if (sbSql.Length > 0)
            {
                // The transaction is declared outside the try so that the finally block can
                // dispose it.
                SQLiteTransaction trans = null;
                try
                {
                    // Wrapping the whole batch in one transaction means a failure after a drop and
                    // before its rename is rolled back together with the rest, because SQLite DDL
                    // is transactional.
                    trans = conn.BeginTransaction();
                    // The entire batch, with its statements separated by semicolons, is passed to
                    // ExecuteSql as one string.
                    sqliteHelper.ExecuteSql(conn, sbSql.ToString());
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // After rolling back, only the exception message is logged and nothing is
                    // rethrown, so the caller gets no sign that the schema was left unchanged.
                    trans.Rollback();
                    CommonMethod.WriteLogErr(ex.Message);
                }
                finally
                {
                    // Disposing the transaction is guarded because trans remains null when
                    // BeginTransaction itself throws.
                    if (trans != null) trans.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies the rows of cc_process_record into cc_process_record_new, over the columns of the old
        /// table that hasField finds.
        /// </summary>
        private static string CopyProcessRecord(Func<string, bool> hasField)
        {
            // The order of the fixed list is kept, and each name is kept only if hasField returns
            // true. For example, if hasField is false only for "whitelist_id", fields becomes
            // "id,school_id,course_record_id,use_date,start_date,end_date,process_name". Using
            // that same string for the insert list and the select list keeps the columns aligned.
            string fields = string.Join(",", new[] { "id", "school_id", "course_record_id", "whitelist_id", "use_date", "start_date", "end_date", "process_name" }.Where(hasField));
            // The returned statement ends with ";" so it can be appended directly between the
            // create and the drop/rename in a batch.
            return "insert into cc_process_record_new(" + fields + ") select " + fields + " from cc_process_record;";
        }

        /// <summary>
        /// 检查表是否存在
        /// </summary>
        /// <param name="paramTableName"></param>
        /// <returns></returns>
        public bool TableExists(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramTableName)
        {
            // The method starts as false and flips to true only when the count query returns more
            // than zero.
            bool result = false;
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Null becomes string.Empty so that Replace is never called on null, and single quotes
            // are doubled so the name stays inside the SQL string literal.
            string sql = "select COUNT(*) from sqlite_master where type='table' and name='" + (paramTableName ?? string.Empty).Replace("'", "''") + "'";
            // sqlite_master has one row per table name, so COUNT(*) is 0 for a missing table and 1
            // for an existing one.
            if (sqliteHelper.ExecValue(conn, sql) > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 检查表字段是否存在
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramTableName"></param>
        /// <param name="paramField"></param>
        /// <returns></returns>
        private bool FieldExists(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramTableName, string paramField)
        {
            // The method returns false when the table is missing or its CREATE text does not
            // contain the bracketed field name.
            bool result = false;
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // This fetches the whole sqlite_master row for the table, whose "sql" column holds the
            // CREATE statement text.
            string sql = "SELECT *  FROM sqlite_master where type='table' and name='" + (paramTableName ?? string.Empty).Replace("'", "''") + "'";
            // ExecDataSet's first table is read directly, so a query that returns no rows still
            // needs Tables[0] to exist.
            DataSet ds = sqliteHelper.ExecDataSet(conn, sql);
            // Both the CREATE text and the field are lowercased before the search, so "IS_CURRENT"
            // matches "[is_current]". The brackets stop "id" from matching inside
            // "[class_room_id]". The row-count test comes first so a missing table never reaches
            // Rows[0].
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["sql"].ToString().ToLower().IndexOf("[" + paramField.ToLower() + "]") > -1)
            {
                result = true;
            }
            return result;
        }
        #endregion
        /// <summary>
        /// 本地服务中获取所有的数据
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramTableName"></param>
        /// <returns></returns>
        public DataSet GetAllDataByTableName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramTableName)
        {
            // The usual null-helper fallback applies before the query is built.
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // The table name is placed directly after FROM without any quoting.
            string sql = "select * from " + paramTableName + ";";
            // Every row of the table comes back through ExecDataSet, with no filter or limit.
            return sqliteHelper.ExecDataSet(conn, sql);
        }

        /// <summary>
        /// Returns true only when cc_terminal_info exists and TerminalInfoService returns a record
        /// with a non-empty ID. A missing table returns false without calling the service.
        /// </summary>
        public bool IsTerminalInstall(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            bool result = false;
            // Checking the table first keeps GetTerminalInfo from querying a table that has not
            // been created yet.
            if (this.TableExists(sqliteHelper, conn, "cc_terminal_info"))
            {
                ITerminalInfoService terminalInfoService = new TerminalInfoService();
                VelnoRo.Model.TerminalInfo terminalInfo = terminalInfoService.GetTerminalInfo(sqliteHelper, conn);
                // A null ID and a zero-length ID both count as not installed.
                if (terminalInfo.ID != null && terminalInfo.ID.Length > 0)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true, meaning configuration is still needed, unless cc_param_set exists and its
        /// "SYSAFEN_Install" value equals install_version.
        /// </summary>
        public bool IsUpgradeConfig(SQLiteHelper sqliteHelper, SQLiteConnection conn, string install_version)
        {
            // The default is true, so a database without cc_param_set always reports that
            // configuration is needed.
            bool result = true;
            if (this.TableExists(sqliteHelper, conn, "cc_param_set") == true)
            {
                IParamSetService paramSetService = new ParamSetService();
                string paramValue = paramSetService.GetParamValueByName(sqliteHelper, conn, "SYSAFEN_Install");
                // String.Equals is an ordinal, case-sensitive comparison, and it is called on the
                // stored value, not on install_version.
                if (paramValue.Equals(install_version))
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 是否需要立即修改SQL
        /// </summary>
        /// <returns></returns>
        public bool IsUpdateSql()
        {
            // Starts as true, so a failure to open the database or to query it leaves the answer
            // "update needed".
            bool result = true;
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            // This method creates, opens and closes its own connection instead of taking one from
            // the caller.
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                // Without cc_param_set there is nowhere the marker could have been saved, so the
                // result stays true.
                if (this.TableExists(sqliteHelper, conn, "cc_param_set") == true)
                {
                    ParamSetService paramSetService = new ParamSetService();
                    string paramValue = paramSetService.GetParamValueByName(sqliteHelper, conn, "SQLUpdateDate");
                    // The stored "SQLUpdateDate" value must match SQL_LAST_DATE exactly. Any other
                    // value, including an older marker, keeps the result true.
                    if (paramValue == SQL_LAST_DATE)
                    {
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller sees only the default true.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                // Close runs in finally, so the connection is closed on both the success path and
                // the error path.
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 修改SQL语句
        /// </summary>
        public void UpdateSQL()
        {
            // UpdateSQL uses its own helper and connection, just like IsUpdateSql.
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                // Only the name and the CREATE text of each table are needed by the three steps
                // that follow.
                string sql = "select name,sql from sqlite_master where type='table'";
                // The snapshot is taken once and never refreshed. Tables that CreateTable adds are
                // absent from dt, so on a fresh database UpdateTable finds none of them and
                // appends no rebuilds. CreateTable must run before UpdateTable because the legacy
                // copies such as BootRun→cc_boot_run need their target tables to exist.
                DataTable dtSql = sqliteHelper.ExecDataSet(conn, sql).Tables[0];
                //建表
                this.CreateTable(sqliteHelper, conn, dtSql);
                //修改表
                this.UpdateTable(sqliteHelper, conn, dtSql);
                //删除表
                this.DeleteTable(sqliteHelper, conn, dtSql);

                // The marker is saved only when no exception escaped the three steps. The private
                // UpdateTable rethrows, so a failed upgrade leaves the old marker in place and
                // IsUpdateSql keeps returning true.
                ParamSetService paramSetService = new ParamSetService();
                // The value saved here is the one IsUpdateSql compares against on the next start.
                paramSetService.Save(sqliteHelper, conn, "SQLUpdateDate", SQL_LAST_DATE);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 新增的SQL列表
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> AddSqlList()
        {
            // Keys must equal the table names as stored in sqlite_master, because CreateTable
            // matches them against the "name" column. This dictionary carries the newest shapes:
            // cc_err_log appears only here, and cc_terminal_info (school_code),
            // cc_terminal_info_extend (province, city, county) and cc_instruction (category) have
            // more columns than the public UpdateTable creates.
            return new Dictionary<string, string>
            {
                { "cc_admin_info", "CREATE TABLE cc_admin_info([employee_id] nvarchar(100),[employee_name] nvarchar(50),[mobile] nvarchar(50),[user_name] nvarchar(50),[pass_word] nvarchar(200),[create_date] nvarchar(50), Primary Key(employee_id) ON CONFLICT Abort)" },
                { "cc_boot_run", "CREATE TABLE [cc_boot_run]([id] integer not null,[type] int,[create_date] nvarchar(50),[remark] nvarchar(500),primary key(id) on conflict abort)" },
                { "cc_class_course", "CREATE TABLE \"cc_class_course\"([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[start_week] int,[end_week] int,[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[remark] nvarchar(50),[category] int,[grade_id] nvarchar(100),[period_index] int, Primary Key(id) ON CONFLICT Abort)" },
                { "cc_class_time", "CREATE TABLE [cc_class_time]([id] integer not null,[course_index] int,[class_time] nvarchar(8),[over_time] nvarchar(8),primary key(id) on conflict abort)" },
                { "cc_course_change_record", "CREATE TABLE cc_course_change_record([id] integer,[terminal_info_id] nvarchar(100),[change_type] int,[before_course_id] nvarchar(100),[before_employee_id] nvarchar(100),[course_id] nvarchar(100),[employee_id] nvarchar(100),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_course_record", "CREATE TABLE [cc_course_record]([id] nvarchar(100) not null,[school_id] nvarchar(100),[annual_id] nvarchar(100),[computer_id] nvarchar(100),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[public_course_id] nvarchar(100),[employee_id] nvarchar(100),[week_index] nvarchar(50),[course_index] nvarchar(50),[use_date] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[status] int,[course_name] nvarchar(50),[employee_name] nvarchar(50),[class_room_id] nvarchar(100),[is_current] int)" },
                { "cc_custom_menu", "CREATE TABLE cc_custom_menu([id] nvarchar(100) NOT NULL,[name] nvarchar(100),[menu_type] int,[icon_url] nvarchar(500),[sort_code] int,[start_file] nvarchar(500),[icon_path] nvarchar(500), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_employee", "CREATE TABLE [cc_employee]([id] nvarchar(100),[name] nvarchar(50),[mobile] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_err_log", "CREATE TABLE cc_err_log([id] integer not null,[class_name] nvarchar(200),[method_name] nvarchar(200),[message] nvarchar(5000),[create_date] nvarchar(50),[err_date] int, Primary Key(id) ON CONFLICT Abort)" },
                { "cc_file_use_record", "CREATE TABLE [cc_file_use_record]([id] nvarchar(50),[file_name] nvarchar(100),[file_type] nvarchar(50),[file_suffix] nvarchar(50),[file_size] int,[file_path] nvarchar(200),[employee_id] nvarchar(50),[employee_name] nvarchar(50),[school_id] nvarchar(50),[annual_id] nvarchar(50),[grade_id] nvarchar(50),[class_adjust_id] nvarchar(50),[class_room_id] nvarchar(50),[terminal_id] nvarchar(50),[course_id] nvarchar(50),[course_name] nvarchar(50),[course_index] int,[week_index] int,[use_date] int,[hash_code] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[course_record_id] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_instruction", "CREATE TABLE cc_instruction([id] integer,[instruction_id] nvarchar(100),[instruction_type] int,[instruction_args] nvarchar(500),[is_exec] int,[result_status] int,[result_message] nvarchar(500),[create_date] nvarchar(50),[modify_date] nvarchar(50),[category] int,Primary Key(id) ON CONFLICT Abort)" },
                { "cc_multiroom_apply", "CREATE TABLE cc_multiroom_apply([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[appointment_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_office_process_record", "CREATE TABLE cc_office_process_record([id] nvarchar(100) NOT NULL,[school_id] nvarchar(100),[course_record_id] nvarchar(100),[whitelist_id] nvarchar(100),[use_date] nvarchar(50),[start_date] nvarchar(50),[end_date] nvarchar(50),[process_name] nvarchar(100),[use_count] int,[use_hours] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_office_record", "CREATE TABLE cc_office_record([id] nvarchar(100),[school_id] nvarchar(100),[annual_id] nvarchar(100),[computer_id] nvarchar(100),[employee_id] nvarchar(100),[week_index] int,[use_date] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[status] int,[int_date] int,[boot_time] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_param_set", "CREATE TABLE [cc_param_set]([id] integer not null,[param_name] nvarchar(50),[param_value] nvarchar(500),primary key(id) on conflict abort)" },
                { "cc_process_blacklist", "CREATE TABLE cc_process_blacklist([id] nvarchar(100),[process_name] nvarchar(50),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_process_record", "CREATE TABLE \"cc_process_record\"([id] nvarchar(100),[school_id] nvarchar(100),[course_record_id] nvarchar(100),[whitelist_id] nvarchar(100),[use_date] nvarchar(50),[start_date] nvarchar(50),[end_date] nvarchar(50),[process_name] nvarchar(100),[use_hours] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_process_whitelist", "CREATE TABLE cc_process_whitelist([id] nvarchar(100),[process_name] nvarchar(50),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_public_course", "CREATE TABLE [cc_public_course]([id] nvarchar(100),[course_name] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_screenshot_record", "CREATE TABLE [cc_screenshot_record]([id] nvarchar(100) NOT NULL,[course_record_id] nvarchar(100),[file_name] nvarchar(100),[file_path] nvarchar(100),[create_date] nvarchar(50),[category] int,[whitelist_id] nvarchar(100))" },
                { "cc_speed_test_url", "CREATE TABLE cc_speed_test_url([id] nvarchar(100),[name] nvarchar(50),[url] nvarchar(500),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_terminal_company", "CREATE TABLE cc_terminal_company([id] integer not null,[company_code] nvarchar(50),[create_date] nvarchar(50),primary key(id) on conflict abort)" },
                { "cc_terminal_hardware_info", "CREATE TABLE [cc_terminal_hardware_info]([id] nvarchar(100) NOT NULL,[terminal_info_id] nvarchar(100),[memory_size] nvarchar(50),[memory_manufacturer] nvarchar(200),[disk_info] nvarchar(200),[cpu_info] nvarchar(200),[cpu_thread] nvarchar(100),[board_info] nvarchar(200),[bios_ver] nvarchar(200),[video_name] nvarchar(100),[monitor_name] nvarchar(100),[screen_size] nvarchar(100),[create_date] nvarchar(50),[modify_date] nvarchar(50), Primary Key(id) on conflict abort)" },
                { "cc_terminal_heartbeat", "CREATE TABLE cc_terminal_heartbeat([id] nvarchar(100),[int_date] int,[start_time] nvarchar(50),[end_time] nvarchar(50),[heartbeat_num] int,[enabled] int,[is_used] int,[is_upload] int, Primary Key(id) ON CONFLICT Abort)" },
                { "cc_terminal_info", "CREATE TABLE [cc_terminal_info]([id] nvarchar(100) not null,[school_id] nvarchar(100),[computer_name] nvarchar(50),[computer_version] nvarchar(50),[computer_type] int,[mac_address] nvarchar(50),[ip_address] nvarchar(50),[employee_id] nvarchar(100),[class_room_id] nvarchar(100),[create_date] nvarchar(50),[modify_date] nvarchar(50),[room_type] int,[school_code] nvarchar(50))" },
                { "cc_terminal_info_extend", "CREATE TABLE \"cc_terminal_info_extend\"([id] integer NOT NULL,[terminal_info_id] nvarchar(100),[class_room_name] nvarchar(50),[employee_name] nvarchar(50),[school_name] nvarchar(50),[annual_id] nvarchar(100),[start_date] nvarchar(50),[end_date] nvarchar(50),[start_week] int,[create_date] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[grade_id] nvarchar(100),[period] int,[province] nvarchar(50),[city] nvarchar(50),[county] nvarchar(50), Primary Key(id) ON CONFLICT Abort)" },
                { "cc_upgrade", "CREATE TABLE [cc_upgrade]([id] integer,[upgrade_id] nvarchar(100),[upgrade_version] nvarchar(50),[file_package_path] nvarchar(100),[file_save_path] nvarchar(100),[file_save_name] nvarchar(50),[file_version] nvarchar(50),[admin_run] int,[rerun_service] int,[config_file_path] nvarchar(100),primary key(id) on conflict abort)" },
                { "cc_upgrade_detail", "CREATE TABLE [cc_upgrade_detail]([id] integer,[upgrade_id] nvarchar(100),[file_name] nvarchar(100),[type] int,primary key(id) on conflict abort)" },
                { "cc_upgrade_record", "CREATE TABLE cc_upgrade_record([id] integer,[current_version] nvarchar(50),[status] integer,[message] nvarchar(200),[create_date] nvarchar(50),[modify_date] nvarchar(50),[is_current] integer,[is_upload] integer,[school_id] nvarchar(100),[terminal_info_id] nvarchar(100),primary key(id) on conflict abort)" },
                { "eas_school_schedule", "CREATE TABLE [eas_school_schedule]([ID] nvarchar(50),[schoolId] nvarchar(50),[gradeId] nvarchar(50),[start] nvarchar(20),[start_half] int,[end] nvarchar(20),[end_half] int,[change_course] nvarchar(50),[change_date] nvarchar(20),[change_half] int,[remark] nvarchar(50), Primary Key(ID) ON CONFLICT Abort)" },
                { "cc_client_info", "create table cc_client_info([id] integer not null,[cpu_load] float, [memory_load] numeric, [cpu_temperature] float, [harddisk_temperature] float, [upload_speed] numeric, [download_speed] numeric,[harddisk_info] nvarchar(500),[create_date] nvarchar(50),primary key(id) on conflict abort);"}

            };
        }

        /// <summary>
        /// 创建表，创建的必须是字典内有的
        /// </summary>
        /// <param name="shelp"></param>
        /// <param name="conn"></param>
        /// <param name="dt"></param>
        private void CreateTable(SQLiteHelper shelp, SQLiteConnection conn, DataTable dt)
        {
            // Collects one error message per table whose CREATE failed, so that they are written
            // to the log together.
            StringBuilder sb = new StringBuilder();
            // A new dictionary is built on every call, and iteration covers each of its entries.
            var list = AddSqlList();
            foreach (var item in list)
            {
                // The DataTable filter matches the key against the snapshot's name column. A table
                // that already exists is skipped whatever its columns, which leaves its upgrade to
                // UpdateTable.
                if (dt.Select($"name = '{item.Key}'").Length == 0)
                {
                    try
                    {
                        // Each CREATE runs separately, so one failing table does not stop the
                        // others from being created.
                        shelp.ExecuteSql(conn, item.Value);
                    }
                    catch (Exception ex)
                    {
                        // The message is prefixed with the table name in brackets, for example
                        // "[cc_employee]" followed by the exception text.
                        sb.Append($"[{item.Key}]" + ex.Message);
                    }
                }
            }
            // Errors are only logged and never rethrown, so UpdateSQL carries on and can still
            // save the marker.
            if (sb.Length > 0) CommonMethod.WriteLogErr(sb.ToString());
        }

        /// <summary>
        /// 修改表
        /// </summary>
        /// <param name="shelp"></param>
        /// <param name="conn"></param>
        /// <param name="dt"></param>
        private void UpdateTable(SQLiteHelper shelp, SQLiteConnection conn, DataTable dt)
        {
            // Builds one batch from the snapshot. Each existing table is tested only for its
            // newest column with a case-sensitive IndexOf on the stored CREATE text, unlike
            // FieldExists, which lowercases both sides.
            StringBuilder sb = new StringBuilder();
            //开机运行记录
            var dr = dt.Select($"name='BootRun'");
            // BootRun is copied whenever it is in the snapshot. If cc_boot_run already held one of
            // the same ids, the insert fails under ON CONFLICT ABORT.
            if (dr.Length != 0)
            {
                // cc_boot_run exists at this point because CreateTable made it if it was missing
                // from the snapshot.
                sb.Append("insert into cc_boot_run(id,type,create_date,remark) select ID,Type,CreateDate,Remark from BootRun;drop table BootRun;");
            }
            //课程班级表
            dr = dt.Select($"name='cc_class_course'");
            // Unlike the public path, only [period_index] is tested, so a table that has it is
            // left alone even if other columns differ.
            if (dr.Length != 0)
            {
                // A missing period_index leads to a rebuild without any copy, so cc_class_course
                // comes back empty.
                if (dr[0]["sql"].ToString().IndexOf("[period_index]") == -1)
                {
                    sb.Append("create table cc_class_course_new([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[start_week] int,[end_week] int,[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[remark] nvarchar(50),[category] int,[grade_id] nvarchar(100),[period_index] int, Primary Key(id) ON CONFLICT Abort);");
                    sb.Append("drop table cc_class_course;alter table cc_class_course_new rename to cc_class_course;");
                }
            }
            //课程时间表
            dr = dt.Select($"name='ClassTime'");
            // Legacy ClassTime rows go into cc_class_time, which CreateTable has made if it was
            // missing.
            if (dr.Length != 0)
            {
                sb.Append("insert into cc_class_time(id,course_index,class_time,over_time) select ID,CourseIndex,ClassTime,OverTime from ClassTime;drop table ClassTime;");
            }
            //上课使用记录表
            dr = dt.Select($"name='cc_course_record'");
            if (dr.Length != 0)
            {
                // [is_current] is the only marker column tested for cc_course_record.
                if (dr[0]["sql"].ToString().IndexOf("[is_current]") == -1)
                {
                    // This rebuild matches the public path: the new table has the same columns as
                    // the dictionary definition.
                    sb.Append("create table [cc_course_record_new]([id] nvarchar(100) not null,[school_id] nvarchar(100),[annual_id] nvarchar(100),[computer_id] nvarchar(100),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[public_course_id] nvarchar(100),[employee_id] nvarchar(100),[week_index] nvarchar(50),[course_index] nvarchar(50),[use_date] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[status] int,[course_name] nvarchar(50),[employee_name] nvarchar(50),[class_room_id] nvarchar(100),[is_current] int);");
                    // Every copied row again gets is_current = 1, and the columns left out of the
                    // copy come back null.
                    sb.Append("insert into cc_course_record_new(id,school_id,annual_id,computer_id,class_adjust_id,public_course_id,employee_id,week_index,course_index,use_date,status,course_name,employee_name,is_current) select id,school_id,annual_id,computer_id,class_adjust_id,public_course_id,employee_id,week_index,course_index,use_date,status,course_name,employee_name,1 as is_current from cc_course_record;drop table cc_course_record;alter table cc_course_record_new rename to cc_course_record;");
                }
            }
            //配置参数表
            dr = dt.Select($"name='ParamSet'");
            // The legacy ParamSet table is merged into cc_park... cc_param_set by id, so a
            // colliding id aborts under the primary key conflict rule.
            if (dr.Length != 0)
            {
                sb.Append("insert into cc_param_set(id,param_name,param_value) select ID,paramname,ParamValue from ParamSet;drop table ParamSet;");
            }
            //快照照片记录表
            dr = dt.Select($"name='cc_screenshot_record'");
            // Only [whitelist_id] decides whether cc_screenshot_record is rebuilt.
            if (dr.Length != 0)
            {
                if (dr[0]["sql"].ToString().IndexOf("[whitelist_id]") == -1)
                {
                    // The rebuilt screenshot table has the same layout as the dictionary
                    // definition.
                    sb.Append("create table [cc_screenshot_record_new]([id] nvarchar(100) not null,[course_record_id] nvarchar(100),[file_name] nvarchar(100),[file_path] nvarchar(100),[create_date] nvarchar(50),[category] int,[whitelist_id] nvarchar(100));");
                    // Copied screenshot rows get category 0 and whitelist_id null.
                    sb.Append("insert into cc_screenshot_record_new(id,course_record_id,file_name,file_path,create_date,category) select id,course_record_id,file_name,file_path,create_date,0 as category from cc_screenshot_record;drop table cc_screenshot_record;alter table cc_screenshot_record_new rename to cc_screenshot_record;");
                }
            }
            //终端机基础信息表
            dr = dt.Select($"name='TerminalInfo'");
            // Legacy TerminalInfo rows are appended before the cc_terminal_info rebuild below.
            // Because the batch runs in order, those rows are already in the old table when the
            // rebuild copies it.
            if (dr.Length != 0)
            {
                sb.Append("insert into cc_terminal_info(id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date) select ID,SchoolID,ComputerName,Version,ComputerType,MacAddress,IPAddress,EmployeeID,ClassRoomID,CreateDate,ModifyDate from TerminalInfo;drop table TerminalInfo;");
            }
            //终端机基础信息表
            dr = dt.Select($"name='cc_terminal_info'");
            if (dr.Length != 0)
            {
                // [school_code] is the marker tested here, so a table with room_type but without
                // school_code is still rebuilt.
                if (dr[0]["sql"].ToString().IndexOf("[school_code]") == -1)
                {
                    // The rebuilt table gains school_code.
                    sb.Append("create table [cc_terminal_info_new]([id] nvarchar(100) not null,[school_id] nvarchar(100),[computer_name] nvarchar(50),[computer_version] nvarchar(50),[computer_type] int,[mac_address] nvarchar(50),[ip_address] nvarchar(50),[employee_id] nvarchar(100),[class_room_id] nvarchar(100),[create_date] nvarchar(50),[modify_date] nvarchar(50),[room_type] int,[school_code] nvarchar(50));");
                    // The copy overwrites every room_type with 0 and leaves school_code null.
                    sb.Append("insert into cc_terminal_info_new(id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date,room_type) select id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date,0 as room_type from cc_terminal_info;drop table cc_terminal_info;alter table cc_terminal_info_new rename to cc_terminal_info;");
                }
            }
            //终端机附加信息表
            dr = dt.Select($"name='cc_terminal_info_extend'");
            if (dr.Length != 0)
            {
                // [province] marks the newest cc_terminal_info_extend shape, and city and county
                // are assumed to come with it.
                if (dr[0]["sql"].ToString().IndexOf("[province]") == -1)
                {
                    // The rebuilt table gains province, city and county.
                    sb.Append("create table [cc_terminal_info_extend_new]([id] integer NOT NULL,[terminal_info_id] nvarchar(100),[class_room_name] nvarchar(50),[employee_name] nvarchar(50),[school_name] nvarchar(50),[annual_id] nvarchar(100),[start_date] nvarchar(50),[end_date] nvarchar(50),[start_week] int,[create_date] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[grade_id] nvarchar(100),[period] int,[province] nvarchar(50),[city] nvarchar(50),[county] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
                    // No copy precedes the drop, so the extend table comes back empty after this
                    // rebuild.
                    sb.Append("drop table cc_terminal_info_extend;alter table cc_terminal_info_extend_new rename to cc_terminal_info_extend;");
                }
            }
            //更新记录表
            dr = dt.Select($"name='cc_upgrade_record'");
            if (dr.Length != 0)
            {
                // Only [terminal_info_id] is tested for cc_upgrade_record.
                if (dr[0]["sql"].ToString().IndexOf("[terminal_info_id]") == -1)
                {
                    // The rebuild uses the same layout as the dictionary definition.
                    sb.Append("create table cc_upgrade_record_new([id] integer,[current_version] nvarchar(50),[status] integer,[message] nvarchar(200),[create_date] nvarchar(50),[modify_date] nvarchar(50),[is_current] integer,[is_upload] integer,[school_id] nvarchar(100),[terminal_info_id] nvarchar(100),primary key(id) on conflict abort);");
                    // Copied upgrade records get school_id and terminal_info_id set to null.
                    sb.Append("insert into cc_upgrade_record_new(id,current_version,status,message,create_date,modify_date,is_current,is_upload) select id,current_version,status,message,create_date,modify_date,is_current,is_upload from cc_upgrade_record;drop table cc_upgrade_record;alter table cc_upgrade_record_new rename to cc_upgrade_record;");
                }
            }
            //应用启动记录表
            dr = dt.Select($"name='cc_process_record'");
            if (dr.Length != 0)
            {
                // A cc_process_record without [use_hours] is rebuilt.
                if (dr[0]["sql"].ToString().IndexOf("[use_hours]") == -1)
                {
                    // The new table has the same layout as the dictionary definition.
                    sb.Append("create table cc_process_record_new([id] nvarchar(100),[school_id] nvarchar(100),[course_record_id] nvarchar(100),[whitelist_id] nvarchar(100),[use_date] nvarchar(50),[start_date] nvarchar(50),[end_date] nvarchar(50),[process_name] nvarchar(100),[use_hours] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
                    // The lambda captures the variable dr, which is reassigned further down. It
                    // still sees the cc_process_record row because CopyProcessRecord calls it
                    // immediately, before that reassignment. Matching is on the exact bracketed
                    // name, for example "[whitelist_id]".
                    sb.Append(CopyProcessRecord(f => dr[0]["sql"].ToString().IndexOf("[" + f + "]") > -1));
                    // The old table is dropped only after the insert above has copied its rows
                    // into the new one.
                    sb.Append("drop table cc_process_record;alter table cc_process_record_new rename to cc_process_record;");
                }
            }
            #region v3.0.3.1
            //自定义菜单表
            dr = dt.Select($"name='cc_custom_menu'");
            // Only [menu_type] is tested for cc_custom_menu.
            if (dr.Length != 0)
            {
                // A missing menu_type leads to a rebuild without a copy, so existing menu rows are
                // lost.
                if (dr[0]["sql"].ToString().IndexOf("[menu_type]") == -1)
                {
                    sb.Append("create table cc_custom_menu_new([id] nvarchar(100) NOT NULL,[name] nvarchar(100),[menu_type] int,[icon_url] nvarchar(500),[sort_code] int,[start_file] nvarchar(500),[icon_path] nvarchar(500), Primary Key(id) ON CONFLICT Abort);");
                    sb.Append("drop table cc_custom_menu;alter table cc_custom_menu_new rename to cc_custom_menu;");
                }
            }
            // cc_instruction is upgraded only on this path. The public UpdateTable never adds
            // category to it.
            dr = dt.Select($"name='cc_instruction'");
            if (dr.Length != 0)
            {
                // Only [category] is tested for cc_instruction.
                if (dr[0]["sql"].ToString().IndexOf("[category]") == -1)
                {
                    // The rebuilt table gains category, matching the dictionary definition.
                    sb.Append("create table cc_instruction_new([id] integer,[instruction_id] nvarchar(100),[instruction_type] int,[instruction_args] nvarchar(500),[is_exec] int,[result_status] int,[result_message] nvarchar(500),[create_date] nvarchar(50),[modify_date] nvarchar(50),[category] int, Primary Key(id) ON CONFLICT Abort);");
                    // DROP TABLE IF EXISTS keeps this step from failing if the table is already
                    // gone. No rows are copied beforehand.
                    sb.Append("DROP TABLE IF EXISTS cc_instruction;alter table cc_instruction_new rename to cc_instruction;");
                }
            }
            #endregion
            // The batch runs as a single ExecuteSql call without a transaction of its own.
            try
            {
                // An empty batch means no rebuild or copy was needed, so nothing is executed.
                if (sb.Length > 0)
                {
                    shelp.ExecuteSql(conn, sb.ToString());
                }
            }
            catch (Exception ex)
            {
                // Both the message and the full SQL text are logged, so the statement that failed
                // can be found from the log.
                CommonMethod.WriteLogErr(ex.Message);
                CommonMethod.WriteExecLog(sb.ToString());
                // The rethrow lets UpdateSQL's catch skip saving the marker, so the upgrade is
                // attempted again on the next start.
                throw;
            }
        }

        /// <summary>
        /// 这里一定是已经被修改的表
        /// </summary>
        /// <param name="shelp"></param>
        /// <param name="conn"></param>
        /// <param name="dt"></param>
        private void DeleteTable(SQLiteHelper shelp, SQLiteConnection conn, DataTable dt)
        {
            // Builds DROP statements for the two retired tables when the snapshot lists them.
            StringBuilder sb = new StringBuilder();
            var dr = dt.Select($"name='cc_annual_info'");
            if (dr.Length != 0)
            {
                // Dropping cc_annual_info discards its rows, since no copy is made first.
                sb.Append("drop table cc_annual_info;");
            }
            dr = dt.Select($"name='cc_class_info'");
            if (dr.Length != 0)
            {
                // cc_class_info is dropped the same way, also without a copy.
                sb.Append("drop table cc_class_info;");
            }

            // Runs only if at least one of the two retired tables was present.
            try
            {
                if (sb.Length > 0)
                {
                    shelp.ExecuteSql(conn, sb.ToString());
                }
            }
            catch (Exception ex)
            {
                // Failures are logged along with the SQL but not rethrown, so UpdateSQL still
                // saves the marker even if a drop failed.
                CommonMethod.WriteLogErr(ex.Message);
                CommonMethod.WriteExecLog(sb.ToString());
            }
        }

        /// <summary>
        /// This marker is stored as "SQLUpdateDate" by UpdateSQL and compared by IsUpdateSql.
        /// Changing it makes IsUpdateSql return true on every database that holds the previous
        /// value, so UpdateSQL runs again.
        /// </summary>
        private readonly string SQL_LAST_DATE = "2021-08-23";
    }
}
