/*
 * Chooses, while the form is being built, which setup screen a terminal sees next: class selection
 * for a recognised school, or school selection otherwise. The constructor checks whether the
 * server is reachable, takes the school ID from saved terminal info or the LAN, and matches it
 * against the school list fetched for the company code. The chosen form gets this form as owner
 * and is loaded at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelnoRo;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.IServices;
using LayeredSkin.Forms;
using SYSAFEN.Business;
using VelnoRo.ServerDB.Services;

namespace SYSAFEN.Forms
{
    public class frmSet3: LayeredForm
    {
        /// <summary>
        /// Set in the constructor; GetSchoolList queries with this field, not with its own
        /// parameter.
        /// </summary>
        String CompanyCode;//单位代码

        private IContainer components = null;

        /// <summary>
        /// 默认构造
        /// </summary>
        public frmSet3(String code)
        {
            // 初始化。
            InitializeComponent();

            this.CompanyCode = code;
            String sid = CurrentTerminalInfo.SchoolID;

            // With no server, the saved school ID is still passed on, while the later
            // school-selection paths pass an empty string.
            if (!new MainHttpClient().IsConn())
            {
                new schoolForm(this, code, sid).Load();
                return;
            }

            if (String.IsNullOrEmpty(sid)){
                sid = LANMonitor.getSchoolIdByLAN();
            }
            if (!String.IsNullOrEmpty(sid))
            {
                List<vSchoolInfo> listSchool = GetSchoolList(code).Where(p => p.ID.Equals(sid)).ToList();
                if (listSchool.Count > 0)
                {
                    new classForm(this, code, listSchool[0]).Load();
                    return;
                }
                else
                {
                    // Reached when the ID is not in the list, including when the fetch failed and
                    // gave an empty list.
                    new schoolForm(this, code, "").Load();
                    return;
                }
            }
            new schoolForm(this, code, "").Load();
        }

        /// <summary>
        /// 获取学校列表
        /// </summary>
        /// <param name="code">单位代码</param>
        private List<vSchoolInfo> GetSchoolList(String code)
        {
            List<vSchoolInfo> listSchool = new List<vSchoolInfo>();

            ICcCompanyService csc = new CcCompanyService(null);
            try
            {
                listSchool = csc.CompanySchoolList(this.CompanyCode);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("获取学校失败：" + ex.Message);
                // Errors are logged and not rethrown, so callers get an empty list instead of an
                // exception.
                return listSchool;
            }

            return listSchool;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSet3));
            this.SuspendLayout();
            // 
            // frmSet3
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_04;
            this.CaptionShowMode = LayeredSkin.TextShowModes.None;
            this.ClientSize = new Size(715, 611);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSet3";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择学校";
            this.ResumeLayout(false);
        }
    }
}
