using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model.Local;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 自定义菜单（cc_custom_menu），按 sort_code 排序
    /// </summary>
    public class CustomMenuService : ICustomMenuService
    {
        public void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            sqliteHelper.ExecuteSql(conn, "cc_custom_menu", "delete from cc_custom_menu;");
        }

        public List<CustomMenu> GetCustomMenuList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            List<CustomMenu> list = new List<CustomMenu>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, "cc_custom_menu", "select * from cc_custom_menu order by sort_code;");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int menuType, sortCode;
                int.TryParse(dr["menu_type"].ToString(), out menuType);
                int.TryParse(dr["sort_code"].ToString(), out sortCode);
                list.Add(new CustomMenu
                {
                    id = dr["id"].ToString(),
                    name = dr["name"].ToString(),
                    menu_type = menuType,
                    icon_url = dr["icon_url"].ToString(),
                    sort_code = sortCode,
                    start_file = dr["start_file"].ToString(),
                    icon_path = dr["icon_path"].ToString()
                });
            }
            return list;
        }
    }
}
