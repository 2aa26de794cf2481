using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using VelnoRo.ServerDB.IServices;

namespace VelnoRo.ServerDB.Services
{
    public class CustomMenService : VelnoRo.ServerDB.IServices.ICustomMenService
    {
        private MainHttpClient _MainClient;
        public CustomMenService(MainHttpClient mainClient)
        {
            if (mainClient == null)
            {
                _MainClient = new MainHttpClient();
            }
            else
            {
                _MainClient = mainClient;
            }

        }
        public DataTable GetCustomMenuBySchoolID(string schoolID)
        {
            DataTable dtResult = new DataTable();
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("schoolid", schoolID);

                string strResult = _MainClient.HttpPost("cc_custom_menu/GetClientParamBySchoolID", parameters);
                BaseResultList<vCustomMenu> result = strResult.FromJSON<BaseResultList<vCustomMenu>>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteLogErr(strResult);
                }
                if (result.Data != null)
                {
                    dtResult.Columns.Add("id", typeof(string));
                    dtResult.Columns.Add("name", typeof(string));
                    dtResult.Columns.Add("menu_type", typeof(int));
                    dtResult.Columns.Add("icon_url", typeof(string));
                    dtResult.Columns.Add("sort_code", typeof(int));
                    dtResult.Columns.Add("start_file", typeof(string));
                    dtResult.Columns.Add("icon_path", typeof(string));
                    string resourceIconDir = AppConfigHelper.Location + "Images\\ResourceIcon\\";
                    if (!Directory.Exists(resourceIconDir))
                    {
                        Directory.CreateDirectory(resourceIconDir);
                    }
                    DataRow dr = null;
                    Stream inputStream = null;
                    string iconPicName = "";
                    foreach (var item in result.Data)
                    {
                        dr = dtResult.NewRow();
                        dr["id"] = string.IsNullOrEmpty(item.id) ? "" : item.id;
                        dr["menu_type"] = item.menu_type;
                        dr["name"] = string.IsNullOrEmpty(item.name) ? "" : item.name;
                        dr["icon_url"] = string.IsNullOrEmpty(item.icon_url) ? "" : item.icon_url;
                        dr["sort_code"] = item.sort_code;
                        dr["start_file"] = string.IsNullOrEmpty(item.start_file) ? "" : item.start_file;
                        try
                        {
                            iconPicName = Path.GetFileName(dr["icon_url"].ToString());
                            inputStream = System.Net.WebRequest.Create(dr["icon_url"].ToString()).GetResponse().GetResponseStream();
                            System.Drawing.Image img = System.Drawing.Image.FromStream(inputStream);
                            img.Save(resourceIconDir + iconPicName); //要把图片拷贝到的路径  
                            inputStream.Close();
                            img.Dispose();
                            dr["icon_path"] = "Images/ResourceIcon/" + iconPicName;
                        }
                        catch (Exception ex)
                        {
                            CommonMethod.WriteLogErr(ex.Message);
                        }
                        dtResult.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dtResult;
        }
    }
}
