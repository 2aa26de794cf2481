/*
 * Keeps the local SQLite schema in step with the tables and columns the program expects, and
 * answers a few questions about that database. UpdateTable probes sqlite_master through
 * TableExists and FieldExists for each table. It then appends CREATE, INSERT...SELECT, DROP and
 * RENAME statements for whatever is missing or lacks its newest column, and runs the whole batch
 * on the caller's connection inside one transaction. Every probe reads the schema as it stood
 * before the batch runs, so all decisions are made first and applied together. The other public
 * methods read a table's rows, read its CREATE statement, check for a stored terminal row, and
 * compare a stored install parameter with a given value.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace BelreLix
{
    /// <summary>
    /// Holds no fields; each method works only on the helper and connection passed in, and several
    /// of them substitute a new SQLiteHelper when the helper argument is null.
    /// </summary>
    public class SQLiteService
    {
        /// <summary>
        /// A second call right after a successful one appends nothing and executes nothing. Each
        /// create or rebuild block fires only when a table is absent or lacks the column it checks,
        /// and the two drop blocks fire only while their table still exists. conn must already be
        /// open because BeginTransaction is called on it. Exceptions thrown by the probes propagate
        /// to the caller, while exceptions from running the batch are logged and not rethrown.
        /// </summary>
        public void UpdateTable(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            // The same helper instance is then passed to every probe and to the final ExecuteSql
            // call.
            if (sqliteHelper == null) { sqliteHelper = new SQLiteHelper(); }
            // Accumulates every statement for a single batch. Order inside the string is the order
            // of execution, so each rebuild must stay in the sequence create new table, copy rows,
            // drop old table, rename new table.
            StringBuilder exec_sql = new StringBuilder();
            //是否表cc_boot_run
            if (!TableExists(sqliteHelper, conn, "cc_boot_run"))
            {
                exec_sql.Append("create table [cc_boot_run]([id] integer not null,[type] int,[create_date] nvarchar(50),[remark] nvarchar(500),primary key(id) on conflict abort);");
                if (TableExists(sqliteHelper, conn, "BootRun"))//存在旧表
                {
                    // The INSERT has to follow the CREATE just appended and precede the DROP. If
                    // cc_boot_run already exists, this branch is never reached, and BootRun is
                    // neither copied nor dropped.
                    exec_sql.Append("insert into cc_boot_run(id,type,create_date,remark) select ID,Type,CreateDate,Remark from BootRun;drop table BootRun;");
                }
            }
            //是否表cc_class_course
            if (!TableExists(sqliteHelper, conn, "cc_class_course"))
            {
                // Only a missing table is created here; an existing one falls through to the two
                // column checks below.
                exec_sql.Append("create table cc_class_course([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[start_week] int,[end_week] int,[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[remark] nvarchar(50),[category] int,[grade_id] nvarchar(100),[period_index] int, Primary Key(id) ON CONFLICT Abort);");
            }
            else
            {
                // Both checks see the schema from before the batch, so a table missing both
                // grade_id and period_index gets the rebuild appended twice. The first rename
                // frees the name cc_class_course_new, so the second CREATE of that name does not
                // collide.
                if (!FieldExists(sqliteHelper, conn, "cc_class_course", "grade_id"))//如果不存在字段
                {
                    exec_sql.Append("create table cc_class_course_new([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[start_week] int,[end_week] int,[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[remark] nvarchar(50),[category] int,[grade_id] nvarchar(100),[period_index] int, Primary Key(id) ON CONFLICT Abort);");
                    exec_sql.Append("drop table cc_class_course;alter table cc_class_course_new rename to cc_class_course;");
                }
                // The appended statements match those of the grade_id block, so the resulting
                // layout is the same whichever column was missing.
                if (!FieldExists(sqliteHelper, conn, "cc_class_course", "period_index"))//如果不存在字段
                {
                    exec_sql.Append("create table cc_class_course_new([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[start_week] int,[end_week] int,[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[remark] nvarchar(50),[category] int,[grade_id] nvarchar(100),[period_index] int, Primary Key(id) ON CONFLICT Abort);");
                    exec_sql.Append("drop table cc_class_course;alter table cc_class_course_new rename to cc_class_course;");
                }
            }
            // 表cc_class_time
            if (!TableExists(sqliteHelper, conn, "cc_class_time"))
            {
                // id is declared integer and named in primary key(id), which in SQLite makes it an
                // alias of the rowid, so an insert that leaves id out is given the next rowid.
                exec_sql.Append("create table [cc_class_time]([id] integer not null,[course_index] int,[class_time] nvarchar(8),[over_time] nvarchar(8),primary key(id) on conflict abort);");
                if (TableExists(sqliteHelper, conn, "ClassTime"))//存在旧表
                {
                    // Legacy CamelCase columns map onto the snake_case ones in order, for example
                    // CourseIndex to course_index and OverTime to over_time, and ClassTime is
                    // dropped only after its rows are copied.
                    exec_sql.Append("insert into cc_class_time(id,course_index,class_time,over_time) select ID,CourseIndex,ClassTime,OverTime from ClassTime;drop table ClassTime;");
                }
            }
            // 表cc_course_record
            if (!TableExists(sqliteHelper, conn, "cc_course_record"))
            {
                // Declared without a primary key, as are cc_screenshot_record and
                // cc_terminal_info, so duplicate id values are not rejected by this table.
                exec_sql.Append("create table [cc_course_record]([id] nvarchar(100) not null,[school_id] nvarchar(100),[annual_id] nvarchar(100),[computer_id] nvarchar(100),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[public_course_id] nvarchar(100),[employee_id] nvarchar(100),[week_index] nvarchar(50),[course_index] nvarchar(50),[use_date] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[status] int,[course_name] nvarchar(50),[employee_name] nvarchar(50),[class_room_id] nvarchar(100),[is_current] int);");
                if (TableExists(sqliteHelper, conn, "CourseRecord"))//存在旧表
                {
                    // Eleven columns are filled from CourseRecord, with EDUnitID landing in
                    // school_id. The other seven columns (class_name, create_date, modify_date,
                    // course_name, employee_name, class_room_id, is_current) are NULL for the
                    // copied rows.
                    exec_sql.Append("insert into cc_course_record(id,school_id,annual_id,computer_id,class_adjust_id,public_course_id,employee_id,week_index,course_index,use_date,status) select ID,EDUnitID,AnnualID,ComputerID,ClassAdjustID,PublicCourseID,EmployeeID,WeekIndex,CourseIndex,UseDate,Status from CourseRecord;drop table CourseRecord;");
                }
            }
            else
            {
                if (!FieldExists(sqliteHelper, conn, "cc_course_record", "is_current"))//如果不存在字段
                {
                    exec_sql.Append("create table [cc_course_record_new]([id] nvarchar(100) not null,[school_id] nvarchar(100),[annual_id] nvarchar(100),[computer_id] nvarchar(100),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[public_course_id] nvarchar(100),[employee_id] nvarchar(100),[week_index] nvarchar(50),[course_index] nvarchar(50),[use_date] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[status] int,[course_name] nvarchar(50),[employee_name] nvarchar(50),[class_room_id] nvarchar(100),[is_current] int);");
                    // Each row copied into the rebuilt table gets the constant 1 as is_current, so
                    // every record that existed before the rebuild is marked current.
                    exec_sql.Append("insert into cc_course_record_new(id,school_id,annual_id,computer_id,class_adjust_id,public_course_id,employee_id,week_index,course_index,use_date,status,course_name,employee_name,is_current) select id,school_id,annual_id,computer_id,class_adjust_id,public_course_id,employee_id,week_index,course_index,use_date,status,course_name,employee_name,1 as is_current from cc_course_record;drop table cc_course_record;alter table cc_course_record_new rename to cc_course_record;");
                }
            }
            //是否表cc_param_set
            if (!TableExists(sqliteHelper, conn, "cc_param_set"))
            {
                // Created with a rowid-alias id like cc_class_time; lookups by param_name rely on
                // the rows that land here.
                exec_sql.Append("create table [cc_param_set]([id] integer not null,[param_name] nvarchar(50),[param_value] nvarchar(500),primary key(id) on conflict abort);");
                if (TableExists(sqliteHelper, conn, "ParamSet"))//存在旧表
                {
                    // SQLite matches column names without regard to case, so paramname finds the
                    // legacy column however its case was written when ParamSet was created.
                    exec_sql.Append("insert into cc_param_set(id,param_name,param_value) select ID,paramname,ParamValue from ParamSet;drop table ParamSet;");
                }
            }
            // 表cc_screenshot_record
            if (!TableExists(sqliteHelper, conn, "cc_screenshot_record"))
            {
                exec_sql.Append("create table [cc_screenshot_record]([id] nvarchar(100) NOT NULL,[course_record_id] nvarchar(100),[file_name] nvarchar(100),[file_path] nvarchar(100),[create_date] nvarchar(50),[category] int,[whitelist_id] nvarchar(100));");
                if (TableExists(sqliteHelper, conn, "ScreenshotRecord"))//存在旧表
                {
                    // Legacy screenshot rows keep id, record link, file name, path and date;
                    // category and whitelist_id stay NULL for them.
                    exec_sql.Append("insert into cc_screenshot_record(id,course_record_id,file_name,file_path,create_date) select ID,CourseRecordID,FileName,FilePath,CreateDate from ScreenshotRecord;drop table ScreenshotRecord;");
                }
            }
            else
            {
                if (!FieldExists(sqliteHelper, conn, "cc_screenshot_record", "whitelist_id"))//如果不存在字段
                {
                    exec_sql.Append("create table [cc_screenshot_record_new]([id] nvarchar(100) not null,[course_record_id] nvarchar(100),[file_name] nvarchar(100),[file_path] nvarchar(100),[create_date] nvarchar(50),[category] int,[whitelist_id] nvarchar(100));");
                    // Existing rows receive category 0 in the rebuilt table, and whitelist_id, the
                    // column whose absence triggered the rebuild, starts as NULL.
                    exec_sql.Append("insert into cc_screenshot_record_new(id,course_record_id,file_name,file_path,create_date,category) select id,course_record_id,file_name,file_path,create_date,0 as category from cc_screenshot_record;drop table cc_screenshot_record;alter table cc_screenshot_record_new rename to cc_screenshot_record;");
                }
            }
            // 表cc_terminal_info
            if (!TableExists(sqliteHelper, conn, "cc_terminal_info"))
            {
                exec_sql.Append("create table [cc_terminal_info]([id] nvarchar(100) not null,[school_id] nvarchar(100),[computer_name] nvarchar(50),[computer_version] nvarchar(50),[computer_type] int,[mac_address] nvarchar(50),[ip_address] nvarchar(50),[employee_id] nvarchar(100),[class_room_id] nvarchar(100),[create_date] nvarchar(50),[modify_date] nvarchar(50),[room_type] int);");
                if (TableExists(sqliteHelper, conn, "TerminalInfo"))//存在旧表
                {
                    // Legacy Version maps to computer_version and IPAddress to ip_address;
                    // room_type is not in the column list, so copied rows have NULL there.
                    exec_sql.Append("insert into cc_terminal_info(id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date) select ID,SchoolID,ComputerName,Version,ComputerType,MacAddress,IPAddress,EmployeeID,ClassRoomID,CreateDate,ModifyDate from TerminalInfo;drop table TerminalInfo;");
                }
            }
            else
            {
                if (!FieldExists(sqliteHelper, conn, "cc_terminal_info", "room_type"))//如果不存在字段
                {
                    exec_sql.Append("create table [cc_terminal_info_new]([id] nvarchar(100) not null,[school_id] nvarchar(100),[computer_name] nvarchar(50),[computer_version] nvarchar(50),[computer_type] int,[mac_address] nvarchar(50),[ip_address] nvarchar(50),[employee_id] nvarchar(100),[class_room_id] nvarchar(100),[create_date] nvarchar(50),[modify_date] nvarchar(50),[room_type] int);");
                    // Existing terminals get room_type 0 when the table is rebuilt, unlike rows
                    // copied from the legacy TerminalInfo table, which get NULL.
                    exec_sql.Append("insert into cc_terminal_info_new(id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date,room_type) select id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date,0 as room_type from cc_terminal_info;drop table cc_terminal_info;alter table cc_terminal_info_new rename to cc_terminal_info;");
                }
            }
            // 表cc_terminal_hardware_info
            if (!TableExists(sqliteHelper, conn, "cc_terminal_hardware_info"))
            {
                // Created only when absent; no legacy table or column check exists for it.
                exec_sql.Append("create table [cc_terminal_hardware_info]([id] nvarchar(100) NOT NULL,[terminal_info_id] nvarchar(100),[memory_size] nvarchar(50),[memory_manufacturer] nvarchar(200),[disk_info] nvarchar(200),[cpu_info] nvarchar(200),[cpu_thread] nvarchar(100),[board_info] nvarchar(200),[bios_ver] nvarchar(200),[video_name] nvarchar(100),[monitor_name] nvarchar(100),[screen_size] nvarchar(100),[create_date] nvarchar(50),[modify_date] nvarchar(50), Primary Key(id) on conflict abort);");
            }
            // 表cc_terminal_info_extend
            if (!TableExists(sqliteHelper, conn, "cc_terminal_info_extend"))
            {
                exec_sql.Append("create table [cc_terminal_info_extend]([id] integer NOT NULL,[terminal_info_id] nvarchar(100),[class_room_name] nvarchar(50),[employee_name] nvarchar(50),[school_name] nvarchar(50),[annual_id] nvarchar(100),[start_date] nvarchar(50),[end_date] nvarchar(50),[start_week] int,[create_date] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[grade_id] nvarchar(100),[period] int, Primary Key(id) ON CONFLICT Abort);");
            }
            else
            {
                // Follows the same pattern as cc_class_course: both column checks read the
                // pre-batch schema, so a table missing grade_id and period gets the rebuild twice
                // in a row.
                if (!FieldExists(sqliteHelper, conn, "cc_terminal_info_extend", "grade_id"))//如果不存在字段
                {
                    exec_sql.Append("create table [cc_terminal_info_extend_new]([id] integer NOT NULL,[terminal_info_id] nvarchar(100),[class_room_name] nvarchar(50),[employee_name] nvarchar(50),[school_name] nvarchar(50),[annual_id] nvarchar(100),[start_date] nvarchar(50),[end_date] nvarchar(50),[start_week] int,[create_date] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[grade_id] nvarchar(100),[period] int, Primary Key(id) ON CONFLICT Abort);");
                    exec_sql.Append("drop table cc_terminal_info_extend;alter table cc_terminal_info_extend_new rename to cc_terminal_info_extend;");
                }
                // FieldExists searches for the bracketed text [period], which the CREATE
                // statements above write, so a table built by either block passes this check on
                // the next call.
                if (!FieldExists(sqliteHelper, conn, "cc_terminal_info_extend", "period"))//如果不存在字段
                {
                    exec_sql.Append("create table [cc_terminal_info_extend_new]([id] integer NOT NULL,[terminal_info_id] nvarchar(100),[class_room_name] nvarchar(50),[employee_name] nvarchar(50),[school_name] nvarchar(50),[annual_id] nvarchar(100),[start_date] nvarchar(50),[end_date] nvarchar(50),[start_week] int,[create_date] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[grade_id] nvarchar(100),[period] int, Primary Key(id) ON CONFLICT Abort);");
                    exec_sql.Append("drop table cc_terminal_info_extend;alter table cc_terminal_info_extend_new rename to cc_terminal_info_extend;");
                }
            }
            // 表cc_annual_info
            if (TableExists(sqliteHelper, conn, "cc_annual_info"))
            {
                // Dropped whenever it still exists and never recreated here, so after one
                // successful run this block and the next append nothing.
                exec_sql.Append("drop table cc_annual_info;");
            }
            // 表cc_class_info
            if (TableExists(sqliteHelper, conn, "cc_class_info"))
            {
                exec_sql.Append("drop table cc_class_info;");
            }
            //是否表cc_upgrade
            if (!TableExists(sqliteHelper, conn, "cc_upgrade"))
            {
                // id is declared integer and is the table's primary key, so it is an alias of the
                // rowid; an insert that omits id gets one assigned automatically.
                exec_sql.Append("create table [cc_upgrade]([id] integer,[upgrade_id] nvarchar(100),[upgrade_version] nvarchar(50),[file_package_path] nvarchar(100),[file_save_path] nvarchar(100),[file_save_name] nvarchar(50),[file_version] nvarchar(50),[admin_run] int,[rerun_service] int,[config_file_path] nvarchar(100),primary key(id) on conflict abort);");
            }
            //是否表cc_upgrade_detail
            if (!TableExists(sqliteHelper, conn, "cc_upgrade_detail"))
            {
                exec_sql.Append("create table [cc_upgrade_detail]([id] integer,[upgrade_id] nvarchar(100),[file_name] nvarchar(100),[type] int,primary key(id) on conflict abort);");
            }
            //是否表cc_upgrade_record
            if (!TableExists(sqliteHelper, conn, "cc_upgrade_record"))
            {
                // Created with a rowid-alias id; the legacy UpdateRecord table is only looked at
                // when this table is first created.
                exec_sql.Append("create table cc_upgrade_record([id] integer,[current_version] nvarchar(50),[status] integer,[message] nvarchar(200),[create_date] nvarchar(50),[modify_date] nvarchar(50),[is_current] integer,[is_upload] integer,[school_id] nvarchar(100),[terminal_info_id] nvarchar(100),primary key(id) on conflict abort);");
                if (TableExists(sqliteHelper, conn, "UpdateRecord"))//存在旧表
                {
                    // UpdateRecord is dropped here without any of its rows being copied into
                    // cc_upgrade_record.
                    exec_sql.Append("drop table UpdateRecord;");
                }
            }
            else
            {
                if (!FieldExists(sqliteHelper, conn, "cc_upgrade_record", "terminal_info_id"))//如果不存在字段
                {
                    exec_sql.Append("create table cc_upgrade_record_new([id] integer,[current_version] nvarchar(50),[status] integer,[message] nvarchar(200),[create_date] nvarchar(50),[modify_date] nvarchar(50),[is_current] integer,[is_upload] integer,[school_id] nvarchar(100),[terminal_info_id] nvarchar(100),primary key(id) on conflict abort);");
                    // Copies the eight columns named in the list. terminal_info_id, whose absence
                    // triggers this rebuild, starts as NULL, and school_id, which is not in the
                    // list, is NULL as well.
                    exec_sql.Append("insert into cc_upgrade_record_new(id,current_version,status,message,create_date,modify_date,is_current,is_upload) select id,current_version,status,message,create_date,modify_date,is_current,is_upload from cc_upgrade_record;drop table cc_upgrade_record;alter table cc_upgrade_record_new rename to cc_upgrade_record;");
                }
            }
            //表cc_instruction
            if (!TableExists(sqliteHelper, conn, "cc_instruction"))
            {
                // Created only when absent; no column check follows for this table.
                exec_sql.Append("create table cc_instruction([id] integer,[instruction_id] nvarchar(100),[instruction_type] int,[instruction_args] nvarchar(500),[is_exec] int,[result_status] int,[result_message] nvarchar(500),[create_date] nvarchar(50),[modify_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_course_change_record
            if (!TableExists(sqliteHelper, conn, "cc_course_change_record"))
            {
                exec_sql.Append("create table cc_course_change_record([id] integer,[terminal_info_id] nvarchar(100),[change_type] int,[before_course_id] nvarchar(100),[before_employee_id] nvarchar(100),[course_id] nvarchar(100),[employee_id] nvarchar(100),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_admin_info
            if (!TableExists(sqliteHelper, conn, "cc_admin_info"))
            {
                // Keyed by employee_id instead of an id column, so inserting a second row for the
                // same employee aborts that statement.
                exec_sql.Append("create table cc_admin_info([employee_id] nvarchar(100),[employee_name] nvarchar(50),[mobile] nvarchar(50),[user_name] nvarchar(50),[pass_word] nvarchar(200),[create_date] nvarchar(50), Primary Key(employee_id) ON CONFLICT Abort);");
            }
            //表cc_process_record
            if (!TableExists(sqliteHelper, conn, "cc_process_record"))
            {
                // Created with the process_name column already present, so the rebuild branch
                // below only runs for tables made before that column existed.
                exec_sql.Append("create table cc_process_record([id] nvarchar(100),[school_id] nvarchar(100),[course_record_id] nvarchar(100),[whitelist_id] nvarchar(100),[use_date] nvarchar(50),[start_date] nvarchar(50),[end_date] nvarchar(50),[process_name] nvarchar(100), Primary Key(id) ON CONFLICT Abort); ");
            }
            else
            {
                if (!FieldExists(sqliteHelper, conn, "cc_process_record", "process_name"))//如果不存在字段
                {
                    exec_sql.Append("create table cc_process_record_new([id] nvarchar(100),[school_id] nvarchar(100),[course_record_id] nvarchar(100),[whitelist_id] nvarchar(100),[use_date] nvarchar(50),[start_date] nvarchar(50),[end_date] nvarchar(50),[process_name] nvarchar(100), Primary Key(id) ON CONFLICT Abort);");
                    // process_name is left out of the column list, so every copied row has NULL
                    // there. The drop and rename appended next run only after this copy, in string
                    // order.
                    exec_sql.Append("insert into cc_process_record_new(id,school_id,course_record_id,whitelist_id,use_date,start_date,end_date) select id,school_id,course_record_id,whitelist_id,use_date,start_date,end_date from cc_process_record;");
                    exec_sql.Append("drop table cc_process_record;alter table cc_process_record_new rename to cc_process_record;");
                }
            }
            //表cc_process_whitelist
            if (!TableExists(sqliteHelper, conn, "cc_process_whitelist"))
            {
                // The whitelist and blacklist tables have the same three columns and are created
                // only when absent.
                exec_sql.Append("create table cc_process_whitelist([id] nvarchar(100),[process_name] nvarchar(50),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_terminal_heartbeat
            if (!TableExists(sqliteHelper, conn, "cc_terminal_heartbeat"))
            {
                // Created only when absent; int_date is stored as an integer, while start_time and
                // end_time are text.
                exec_sql.Append("create table cc_terminal_heartbeat([id] nvarchar(100),[int_date] int,[start_time] nvarchar(50),[end_time] nvarchar(50),[heartbeat_num] int,[enabled] int,[is_used] int,[is_upload] int, Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_process_blacklist
            if (!TableExists(sqliteHelper, conn, "cc_process_blacklist"))
            {
                exec_sql.Append("create table cc_process_blacklist([id] nvarchar(100),[process_name] nvarchar(50),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_office_record
            if (!TableExists(sqliteHelper, conn, "cc_office_record"))
            {
                // Created only when absent, with int_date as an integer column next to the text
                // use_date.
                exec_sql.Append("create table cc_office_record([id] nvarchar(100),[school_id] nvarchar(100),[annual_id] nvarchar(100),[computer_id] nvarchar(100),[employee_id] nvarchar(100),[week_index] int,[use_date] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[status] int,[int_date] int,[boot_time] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_office_process_record
            if (!TableExists(sqliteHelper, conn, "cc_office_process_record"))
            {
                // Same columns as cc_process_record plus use_count and use_hours; created only
                // when absent.
                exec_sql.Append("CREATE TABLE cc_office_process_record([id] nvarchar(100) NOT NULL,[school_id] nvarchar(100),[course_record_id] nvarchar(100),[whitelist_id] nvarchar(100),[use_date] nvarchar(50),[start_date] nvarchar(50),[end_date] nvarchar(50),[process_name] nvarchar(100),[use_count] int,[use_hours] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_employee
            if (!TableExists(sqliteHelper, conn, "cc_employee"))
            {
                // The employee and public course tables are plain id-to-name lookups, created only
                // when absent.
                exec_sql.Append("create table [cc_employee]([id] nvarchar(100),[name] nvarchar(50),[mobile] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_public_course
            if (!TableExists(sqliteHelper, conn, "cc_public_course"))
            {
                exec_sql.Append("create table [cc_public_course]([id] nvarchar(100),[course_name] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_file_use_record
            if (!TableExists(sqliteHelper, conn, "cc_file_use_record"))
            {
                // use_date is an int column here, unlike the text use_date columns in the other
                // record tables.
                exec_sql.Append("create table [cc_file_use_record]([id] nvarchar(50),[file_name] nvarchar(100),[file_type] nvarchar(50),[file_suffix] nvarchar(50),[file_size] int,[file_path] nvarchar(200),[employee_id] nvarchar(50),[employee_name] nvarchar(50),[school_id] nvarchar(50),[annual_id] nvarchar(50),[grade_id] nvarchar(50),[class_adjust_id] nvarchar(50),[class_room_id] nvarchar(50),[terminal_id] nvarchar(50),[course_id] nvarchar(50),[course_name] nvarchar(50),[course_index] int,[week_index] int,[use_date] int,[hash_code] nvarchar(50),[create_date] nvarchar(50),[modify_date] nvarchar(50),[course_record_id] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表eas_school_schedule
            if (!TableExists(sqliteHelper, conn, "eas_school_schedule"))
            {
                // Uses ID, schoolId and gradeId instead of the snake_case names of the cc_ tables,
                // so queries against it must spell them this way. The brackets around end let
                // SQLite accept that keyword as a column name.
                exec_sql.Append("create table [eas_school_schedule]([ID] nvarchar(50),[schoolId] nvarchar(50),[gradeId] nvarchar(50),[start] nvarchar(20),[start_half] int,[end] nvarchar(20),[end_half] int,[change_course] nvarchar(50),[change_date] nvarchar(20),[change_half] int,[remark] nvarchar(50), Primary Key(ID) ON CONFLICT Abort);");
            }
            //表cc_multiroom_apply
            if (!TableExists(sqliteHelper, conn, "cc_multiroom_apply"))
            {
                // Created only when absent; appointment_date is held as text.
                exec_sql.Append("create table cc_multiroom_apply([id] nvarchar(100) NOT NULL,[employee_id] nvarchar(100),[employee_name] nvarchar(50),[week_index] int,[course_index] int,[public_course_id] nvarchar(100),[course_name] nvarchar(50),[class_adjust_id] nvarchar(100),[class_name] nvarchar(50),[class_room_id] nvarchar(100),[class_room_name] nvarchar(50),[appointment_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            //表cc_client_info
            if (!TableExists(sqliteHelper, conn, "cc_client_info"))
            {
                // cpu_load and the two temperatures get REAL affinity from float, while
                // memory_load and both speeds get NUMERIC affinity, which stores whole-number
                // values as integers.
                exec_sql.Append("create table cc_client_info([id] integer not null,[cpu_load] float, [memory_load] numeric, [cpu_temperature] float, [harddisk_temperature] float, [upload_speed] numeric, [download_speed] numeric,[harddisk_info] nvarchar(500),[create_date] nvarchar(50),primary key(id) on conflict abort);");
            }
            // On a database that already matches, exec_sql is empty here, so no transaction is
            // opened.
            if (exec_sql.Length > 0)
            {
                SQLiteTransaction trans = null;
                try
                {
                    // The whole string goes to ExecuteSql in one call inside this transaction, so
                    // on a failure the rollback below returns the schema to its state before the
                    // batch.
                    trans = conn.BeginTransaction();
                    sqliteHelper.ExecuteSql(conn, exec_sql.ToString());
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // trans is still null only if BeginTransaction itself threw. Only the
                    // exception message is logged and nothing is rethrown, so the caller receives
                    // no signal that the batch failed.
                    if (trans != null) { trans.Rollback(); }
                    CommonMethod.WriteLogErr(ex.Message);
                }
                finally
                {
                    // Runs whether the batch committed or rolled back.
                    if (trans != null) { trans.Dispose(); };
                }
            }
        }
        /// <summary>
        /// 检测表是否已存在
        /// </summary>
        /// <param name="sqliteHelper">数据库Helper</param>
        /// <param name="conn">连接串</param>
        /// <param name="paramTableName">表名</param>
        /// <returns>true存在,false不存在</returns>
        public bool TableExists(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramTableName)
        {
            bool value_flag = false;
            if (sqliteHelper == null) { sqliteHelper = new SQLiteHelper(); }
            // Counts sqlite_master rows of type 'table' with this name, so views or indexes with
            // the same name do not count. The = comparison is case-sensitive, so BootRun and
            // bootrun are different names.
            string readSQL = "select COUNT(*) from sqlite_master where type='table' and name='" + EscapeSqlLiteral(paramTableName) + "'";
            // Any count above zero means the table exists; a table that does not exist returns 0
            // and leaves the flag false.
            if (sqliteHelper.ExecValue(conn, readSQL) > 0) { value_flag = true; }//存在
            return value_flag;
        }
        /// <summary>
        /// 检测字段是否存在
        /// </summary>
        /// <param name="sqliteHelper">数据库Helper</param>
        /// <param name="conn">连接串</param>
        /// <param name="paramTableName">表名</param>
        /// <param name="paramField">字段名</param>
        /// <returns>true存在,false不存在</returns>
        public bool FieldExists(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramTableName, string paramField)
        {
            bool value_flag = false;
            if (sqliteHelper == null) { sqliteHelper = new SQLiteHelper(); }
            // Reads the table's sqlite_master row so the stored CREATE statement in its sql column
            // can be searched.
            string readSQL = "SELECT *  FROM sqlite_master where type='table' and name='" + EscapeSqlLiteral(paramTableName) + "'";
            DataSet ds = sqliteHelper.ExecDataSet(conn, readSQL);
            // The Rows.Count test makes a missing table return false instead of indexing an empty
            // result. The match is a lowercase substring test: for paramField Grade_ID it searches
            // for [grade_id], so only columns written in square brackets in the CREATE text are
            // found.
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["sql"].ToString().ToLower().IndexOf("[" + paramField.ToLower() + "]") > -1)
            {
                value_flag = true;
            }
            return value_flag;
        }
        /// <summary>
        /// 获取表所有数据
        /// </summary>
        /// <param name="sqliteHelper">数据库Helper</param>
        /// <param name="conn">连接串</param>
        /// <param name="paramTableName">表名</param>
        /// <returns></returns>
        public DataSet GetAllDataByTableName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramTableName)
        {
            if (sqliteHelper == null) { sqliteHelper = new SQLiteHelper(); }
            // Returns every row of the named table through the helper's DataSet query.
            return sqliteHelper.ExecDataSet(conn, "select * from " + paramTableName + ";");
        }
        /// <summary>
        /// 获取表创建语句
        /// </summary>
        /// <param name="sqliteHelper">数据库Helper</param>
        /// <param name="conn">连接串</param>
        /// <param name="paramTableName">表名</param>
        /// <returns></returns>
        public string GetCreateSql(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramTableName)
        {
            string value_sql = string.Empty;
            // Reads only the sql column, which holds the CREATE statement text as stored by
            // SQLite.
            string readSQL = "select sql from sqlite_master where type='table' and name='" + EscapeSqlLiteral(paramTableName) + "'";
            DataSet ds = sqliteHelper.ExecDataSet(conn, readSQL);
            // A table that does not exist returns no row, and the method then returns
            // string.Empty.
            if (ds.Tables[0].Rows.Count > 0)
            {
                value_sql = ds.Tables[0].Rows[0]["sql"].ToString();
            }
            return value_sql;
        }
        /// <summary>
        /// 是否已安装终端
        /// </summary>
        /// <param name="sqliteHelper">数据库Helper</param>
        /// <param name="conn">连接串</param>
        /// <returns></returns>
        public bool IsTerminalInstall(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            bool value_flag = false;
            // Returns false when cc_terminal_info is missing, without calling the terminal
            // service.
            if (TableExists(sqliteHelper, conn, "cc_terminal_info"))
            {
                ITerminalInfoService terminalInfoService = new TerminalInfoService();
                TerminalInfo terminalInfo = terminalInfoService.GetTerminalInfo(sqliteHelper, conn);
                // A terminal counts as installed only when the loaded record has a non-null,
                // non-empty ID.
                if (terminalInfo.ID != null && terminalInfo.ID.Length > 0)
                {
                    value_flag = true;//已安装终端
                }
            }
            return value_flag;
        }
        /// <summary>
        /// 自动升级插件配置是否与安装时相同
        /// </summary>
        /// <param name="sqliteHelper">数据库Helper</param>
        /// <param name="conn">连接串</param>
        /// <param name="install_version">安装时配置的自动升级地址</param>
        /// <returns></returns>
        public bool IsUpgradeConfig(SQLiteHelper sqliteHelper, SQLiteConnection conn, string install_version)
        {
            // Starts true, so a missing cc_param_set table also yields true.
            bool value_flag = true;
            if (TableExists(sqliteHelper, conn, "cc_param_set"))
            {
                IParamSetService ParamSetService = new ParamSetService();
                // Reads the value stored under the parameter name SYSAFEN_Install from
                // cc_param_set.
                string sqlite_setup_url = ParamSetService.GetParamValueByName(sqliteHelper, conn, "SYSAFEN_Install");
                // string.Equals compares ordinally and with case, so the result turns false only
                // when the stored value and install_version are identical.
                if (sqlite_setup_url.Equals(install_version))
                {
                    value_flag = false;//相同
                }
            }
            return value_flag;
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example it's becomes it''s; a null value becomes string.Empty.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
