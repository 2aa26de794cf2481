using System;
using Microsoft.Win32;

namespace VelnoRo
{
    public class RegistryHelper
    {
        #region 禁用、开启USB
        /// <summary>
        /// 禁用U盘 返回1代表成功禁用或开启 0为失败
        /// </summary>
        /// <returns></returns>
        public static int SetUsbStor(bool flag)
        {
            int result = 0;
            try
            {
                RegistryKey LicenseRegKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\USBSTOR", true);
                if (LicenseRegKey != null)
                {
                    int oidLicenseData = 0;
                    if (flag == false)
                    {
                        //禁用
                        oidLicenseData = Convert.ToInt32("4", 16);
                        LicenseRegKey.SetValue("Start", oidLicenseData);//3 开启 4 禁用
                    }
                    else
                    {
                        //开启
                        oidLicenseData = Convert.ToInt32("3", 16);
                        LicenseRegKey.SetValue("Start", oidLicenseData);
                    }
                    LicenseRegKey.Close();
                    result = 1;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 获取U盘拨插状态
        /// </summary>
        /// <returns></returns>
        public static int GetUsbStorStatus()
        {
            int result = 0;
            try
            {
                RegistryKey LicenseRegKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\USBSTOR");

                if (LicenseRegKey != null)
                {
                    if (LicenseRegKey.GetValue("Start").ToString() == "3")
                    {
                        result = 0;
                    }
                    else
                    {
                        result = 1;
                    }
                    LicenseRegKey.Close();
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return result;
        }
        #endregion

        //检查读权限
        public static bool CheckReadAccess()
        {
            try
            {
                if (CheckExists(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 获取注册表的某个键的值
        /// </summary>
        /// <param name="path"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetKeyValue(string path, string key)
        {
            string strResult = string.Empty;
            if (CheckExists(path, key))
            {
                RegistryKey LicenseRegKey = GetRegistryKey(path, false);
                object LicenseData = LicenseRegKey.GetValue(key);
                if (LicenseData != null)
                {
                    strResult = LicenseData.ToString();
                }
                LicenseRegKey.Close();
            }
            return strResult;
        }

        public static Microsoft.Win32.RegistryKey GetRegistryKey(string path, bool lastWritable)
        {
            if (path.IndexOf(@"//") > -1)
            {
                path = path.Replace(@"//", @"\");
            }
            int index = 0;
            RegistryKey myRegeditKey = Microsoft.Win32.Registry.LocalMachine;
            string[] arrPaths = path.Split('\\');

            foreach (string item in path.Split('\\'))
            {
                if (lastWritable && index + 1 == arrPaths.Length)
                {
                    myRegeditKey = myRegeditKey.OpenSubKey(item, true);
                }
                else
                {
                    myRegeditKey = myRegeditKey.OpenSubKey(item);//如果键值不正确,或没有写操作的权限可导致错误.
                    if (myRegeditKey == null)
                    {
                        break;
                    }
                }
                index++;
            }

            return myRegeditKey;
        }
        /// <summary>
        /// 设置注册表键值
        /// </summary>
        /// <param name="path"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SetKeyValue(string path, string key, string value)
        {
            bool isBool = false;
            if (path.IndexOf(@"//") > -1)
            {
                path = path.Replace(@"//", @"\");
            }
            RegistryKey childRegeditKey = null;
            RegistryKey myRegeditKey = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                foreach (string item in path.Split('\\'))
                {
                    childRegeditKey = myRegeditKey.OpenSubKey(item, true);
                    //当前项不存在则进行创建
                    if (childRegeditKey == null)
                    {
                        myRegeditKey = myRegeditKey.CreateSubKey(item);
                    }
                    else
                    {
                        myRegeditKey = childRegeditKey;
                    }
                }
                myRegeditKey.SetValue(key, value);
                myRegeditKey.Close();
                myRegeditKey = null;
                if (childRegeditKey != null)
                {
                    childRegeditKey.Close();
                    childRegeditKey = null;
                }
                isBool = true;
            }
            catch (Exception ex)
            {
                if (myRegeditKey != null)
                {
                    myRegeditKey.Close();
                    myRegeditKey = null;
                }
                if (childRegeditKey != null)
                {
                    childRegeditKey.Close();
                    childRegeditKey = null;
                }
                CommonMethod.WriteLogErr(ex.Message);
            }
            return isBool;
        }
        /// <summary>
        /// 注册表键值删除
        /// </summary>
        /// <param name="path"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool DeleteKeyValue(string path, string key)
        {
            RegistryKey myRegeditKey = null;
            try
            {
                myRegeditKey = GetRegistryKey(path, true);
                if (myRegeditKey == null)
                {
                    return false;
                }
                myRegeditKey.DeleteValue(key, false);
                myRegeditKey.Close();
                myRegeditKey = null;
                return true;
            }
            catch (Exception ex)
            {
                if (myRegeditKey != null)
                {
                    myRegeditKey.Close();
                    myRegeditKey = null;
                }
                CommonMethod.WriteLogErr(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// check registry path exists.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool CheckExists(string path)
        {
            if (path.IndexOf(@"//") > -1)
            {
                path = path.Replace(@"//", @"\");
            }
            RegistryKey myRegeditKey = Microsoft.Win32.Registry.LocalMachine;
            foreach (string item in path.Split('\\'))
            {
                myRegeditKey = myRegeditKey.OpenSubKey(item);
                if (myRegeditKey == null)
                {
                    return false;
                }
            }
            myRegeditKey.Close();
            myRegeditKey = null;
            return true;
        }

        /// <summary>
        /// check registry key exists.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool CheckExists(string path, string key)
        {
            bool isbool = true;
            if (path.IndexOf(@"//") > -1)
            {
                path = path.Replace(@"//", @"\");
            }
            key = key.ToUpper();
            RegistryKey myRegeditKey = Microsoft.Win32.Registry.LocalMachine;
            foreach (string item in path.Split('\\'))
            {
                myRegeditKey = myRegeditKey.OpenSubKey(item);
                if (myRegeditKey == null)
                {
                    isbool = false;
                    break;
                }
            }
            if (isbool)
            {
                isbool = false;
                //获取本级的子项目名称
                foreach (string item in myRegeditKey.GetValueNames())
                {
                    if (item.ToUpper().Equals(key))
                    {
                        //子项目包含指定名称
                        isbool = true;
                        break;
                    }
                }
            }
            if (myRegeditKey != null)
            {
                myRegeditKey.Close();
                myRegeditKey = null;
            }
            return isbool;
        }
    }
}
