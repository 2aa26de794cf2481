/*
 * Records five attributes of a terminal's device. For each one the user picks a server code or
 * types a value. On load it fetches any saved record for this terminal by MAC and terminal id and
 * turns each stored value into a selection state. It then queues five binders that fill their list
 * boxes and mark the saved entry. Row clicks update the shared id fields and toggle the matching
 * text box. The save button checks all five in order, builds a record with the terminal's
 * identifiers and sends it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LayeredSkin;
using LayeredSkin.Controls;
using System.Drawing.Drawing2D;
using LayeredSkin.Forms;
using LayeredSkin.DirectUI;
using System.Threading;
using System.Collections.Generic;
using VelnoRo.Model.Server;
using VelnoRo.ServerDB.Services;
using VelnoRo.Model;
using VelnoRo.LocalDB;
using VelnoRo;

namespace SYSAFEN.Forms
{
    /// <summary>
    /// A skinned form. All selection state lives in the id and list field pairs below and in the
    /// five text boxes, and every handler that touches it runs on the UI thread.
    /// </summary>
    public class frmInfo : LayeredForm
    {
        /// <summary>
        /// Each of the five ids encodes one selection. Null means nothing is picked yet. Guid.Empty
        /// means the appended "other" entry, whose value is typed in the paired text box. Any other
        /// value is a server code id. Each list holds the codes its binder loaded plus that "other"
        /// entry.
        /// </summary>
        private Guid? categoryId = null;
        private List<vPublicCode> categoryList = null;
        private Guid? brandId = null;
        private List<vPublicCode> brandList = null;
        private Guid? sourceId = null;
        private List<vPublicCode> sourceList = null;
        private Guid? yearId = null;
        private List<vPublicCode> yearList = null;
        private Guid? projectId = null;
        private List<vPublicCode> projectList = null;

        private System.ComponentModel.IContainer components = null;
        private LayeredPanel lpnlAutoUp;
        private LayeredButton lbtnMin;
        private LayeredButton lbtnClose;
        private LayeredListBox llboxCategory;
        private LayeredListBox llboxBrand;
        private LayeredButton btnSave;
        private LayeredBaseControl layeredBaseControl3;
        private LayeredLabel layeredLabel2;
        private LayeredLabel layeredLabel1;
        private LayeredListBox llboxSource;
        private LayeredListBox llboxYear;
        private PictureBox picWarning;
        private LayeredLabel layeredLabel3;
        private PictureBox pictureBox1;
        private LayeredListBox llboxProject;
        private LayeredLabel layeredLabel4;
        private PictureBox pictureBox2;
        private LayeredLabel layeredLabel5;
        private PictureBox pictureBox3;
        private LayeredLabel layeredLabel6;
        private PictureBox pictureBox4;
        private LayeredTextBox txtCategory;
        private LayeredTextBox txtBrand;
        private LayeredTextBox txtSource;
        private LayeredTextBox txtYear;
        private LayeredTextBox txtProject;

        public frmInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the saved ids are set before the binders are queued, so each list
        /// can mark the stored entry. The binders reach their list boxes only through BeginInvoke,
        /// so they run after this handler returns.
        /// </summary>
        private void frmInfo_Load(object sender, EventArgs e)
        {
            lbtnClose.Cursor = Cursors.Hand;
            lbtnMin.Cursor = Cursors.Hand;

            ICcRegisterInfoService registerInfoService = new CcRegisterInfoService();
            BaseResult<vCcRegisterInfo> ret = registerInfoService.GetInfo(CurrentTerminalInfo.Mac, CurrentTerminalInfo.TerminalInfoID);
            // A null result means the fetch failed outright. The form is closed and the show date
            // still recorded, and no lists are bound.
            if (ret == null)
            {
                Tools.StandardErrorMessage("获取数据失败!", "错误");
                this.Close();
                saveShowDate();
                return;
            }

            // Data is null when the terminal has no saved record. All five ids then stay null, and
            // the user must pick each one before saving.
            if (ret.Data != null)
            {
                vCcRegisterInfo registerInfo = ret.Data;
                // Maps stored values back to selection state. A missing code id with non-empty
                // text was an "other" entry, so it becomes Guid.Empty; e.g. category_id null and
                // category "Projector" give Guid.Empty, which enables the text box later. A null
                // id with empty text stays null. The (Guid?) cast gives both branches of the
                // conditional the same type.
                categoryId = (registerInfo.category_id == null && registerInfo.category.Length > 0) ? (Guid?)Guid.Empty : registerInfo.category_id;
                txtCategory.Text = registerInfo.category;
                brandId = (registerInfo.brand_id == null && registerInfo.brand.Length > 0) ? (Guid?)Guid.Empty : registerInfo.brand_id;
                txtBrand.Text = registerInfo.brand;
                sourceId = (registerInfo.source_id == null && registerInfo.source.Length > 0) ? (Guid?)Guid.Empty : registerInfo.source_id;
                txtSource.Text = registerInfo.source;
                yearId = (registerInfo.year_id == null && registerInfo.year.Length > 0) ? (Guid?)Guid.Empty : registerInfo.year_id;
                txtYear.Text = registerInfo.year;
                projectId = (registerInfo.project_id == null && registerInfo.project.Length > 0) ? (Guid?)Guid.Empty : registerInfo.project_id;
                txtProject.Text = registerInfo.project;
            }

            // Each binder is queued on the thread pool but immediately re-posts itself to the UI
            // thread, so fetching and row building happen there once the message loop resumes. The
            // five can finish in any order because each fills only its own list box.
            ThreadPool.QueueUserWorkItem(BindTeacherView);
            ThreadPool.QueueUserWorkItem(BindBrandView);
            ThreadPool.QueueUserWorkItem(BindSourceView);
            ThreadPool.QueueUserWorkItem(BindYearView);
            ThreadPool.QueueUserWorkItem(BindProjectView);

            // Recorded on every successful open, whether or not the user later saves.
            saveShowDate();
        }

        /// <summary>
        /// Stores today's short date under the key "formInfo_ShowDate" in the local parameter
        /// store. Any exception is logged and swallowed, so a local storage failure never
        /// interrupts opening or closing the form.
        /// </summary>
        private void saveShowDate()
        {
            try
            {
                string currentDate = DateConvert.ShortDate();
                ParamSetService localDB = new ParamSetService();
                localDB.Save(null, null, "formInfo_ShowDate", currentDate);
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }
        }


        /// <summary>
        /// 设置数据绑定的回调函数
        /// </summary>
        /// <param name="param">数据集合</param>
        private delegate void LoadControlDataCallBack(object param);

        /// <summary>
        /// Fills the category list. The first call comes from a pool thread, where InvokeRequired
        /// is true, so the method re-posts itself with the same argument and returns; the second
        /// call, on the UI thread, does the work. Every binder checks llboxCategory, which gives
        /// the same answer because all controls share the form's thread.
        /// </summary>
        private void BindTeacherView(object param)
        {
            if (llboxCategory.InvokeRequired)//不是相同的线程
            {
                LoadControlDataCallBack load = new LoadControlDataCallBack(BindTeacherView);
                this.BeginInvoke(load, param);
            }
            else
            {
                DuiLabel label = null;
                DuiPictureBox pic = null;
                DuiBaseControl item = null;


                llboxCategory.Tag = "";
                int rows = 0;
                ICcClientInfoService clientInfoService = new CcClientInfoService();
                // Server code list for "EquipmentCategory". An "other" entry with id Guid.Empty is
                // appended last, so it sits at the bottom and matches categoryId when a typed
                // value was loaded.
                categoryList = clientInfoService.GetPublicCodeList("EquipmentCategory");
                categoryList.Add(new vPublicCode
                {
                    id = Guid.Empty,
                    name = "其他"
                });
                foreach (vPublicCode teacher in categoryList)
                {
                    // Each row is a 36 px container whose Tag carries the whole code, which the
                    // click handler reads back. The marker picture must be added before the label,
                    // because the click handlers find it as Controls[0].
                    item = new DuiBaseControl();
                    item.Size = new Size(llboxCategory.Width, 36);
                    item.MouseClick += RoomItem_MouseClick;
                    item.MouseEnter += RoomItem_MouseEnter;
                    item.MouseLeave += RoomItem_MouseLeave;
                    item.Tag = teacher;

                    pic = new DuiPictureBox();
                    pic.Size = new Size(14, 14);
                    // This is a nullable comparison, so a null categoryId matches no row and every
                    // marker starts unselected. n_b11 is the selected marker image and n_b12 the
                    // unselected one, as the click handlers use them.
                    if (teacher.id == categoryId)
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
                    }
                    else
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                    }

                    // A 14 px marker at y 12 in a 36 px row sits close to the middle, since (36 -
                    // 14) / 2 = 11. The label at x 18 starts where the marker ends (5 + 14 = 19).
                    pic.Location = new Point(5, 12);
                    item.Controls.Add(pic);

                    label = new DuiLabel();
                    label.Size = new Size(180, 28);
                    label.Text = teacher.name;
                    label.Tag = teacher.id;
                    label.Location = new Point(18, 5);
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Font = new Font("微软雅黑", 10);
                    label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item.Controls.Add(label);
                    llboxCategory.Items.Add(item);
                    rows++;
                }

                // The text box starts disabled from the designer. It is enabled here only when the
                // loaded record was an "other" entry, so the restored text can be edited.
                if (categoryId == Guid.Empty)
                {
                    txtCategory.Enabled = true;
                }

                // All rows are added first, and the list is refreshed once at the end.
                llboxCategory.RefreshList();
            }

        }

        /// <summary>
        /// Same two-step marshalling and row building as the category binder, applied to the
        /// "Brand" code list, brandId and txtBrand. Rows use Brand_MouseClick so clicks update
        /// brandId.
        /// </summary>
        private void BindBrandView(object param)
        {
            if (llboxCategory.InvokeRequired)//不是相同的线程
            {
                LoadControlDataCallBack load = new LoadControlDataCallBack(BindBrandView);
                this.BeginInvoke(load, param);
            }
            else
            {
                DuiLabel label = null;
                DuiPictureBox pic = null;
                DuiBaseControl item = null;


                llboxCategory.Tag = "";
                int rows = 0;
                ICcClientInfoService clientInfoService = new CcClientInfoService();
                brandList = clientInfoService.GetPublicCodeList("Brand");
                brandList.Add(new vPublicCode
                {
                    id = Guid.Empty,
                    name = "其他"
                });
                foreach (vPublicCode brand in brandList)
                {
                    item = new DuiBaseControl();
                    item.Size = new Size(llboxBrand.Width, 36);
                    item.MouseClick += Brand_MouseClick;
                    item.MouseEnter += RoomItem_MouseEnter;
                    item.MouseLeave += RoomItem_MouseLeave;
                    item.Tag = brand;

                    pic = new DuiPictureBox();
                    pic.Size = new Size(14, 14);
                    if (brand.id == brandId)
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
                    }
                    else
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                    }

                    pic.Location = new Point(5, 12);
                    item.Controls.Add(pic);

                    label = new DuiLabel();
                    label.Size = new Size(180, 28);
                    label.Text = brand.name;
                    label.Tag = brand.id;
                    label.Location = new Point(18, 5);
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Font = new Font("微软雅黑", 10);
                    label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item.Controls.Add(label);
                    llboxBrand.Items.Add(item);
                    rows++;
                }

                // Re-enables txtBrand only for a loaded "other" brand.
                if (brandId == Guid.Empty)
                {
                    txtBrand.Enabled = true;
                }

                llboxBrand.RefreshList();
            }
        }


        /// <summary>
        /// Hover highlight shared by rows of all five lists. The sender is always a row container,
        /// since only rows subscribe.
        /// </summary>
        private void RoomItem_MouseEnter(object sender, EventArgs e)
        {
            ((DuiBaseControl)sender).BackColor = Color.FromArgb(240, 240, 240);
        }

        /// <summary>
        /// Color.Empty clears the row's own colour, removing the hover highlight.
        /// </summary>
        private void RoomItem_MouseLeave(object sender, EventArgs e)
        {
            ((DuiBaseControl)sender).BackColor = Color.Empty;
        }

        /// <summary>
        /// Stores the clicked code's id, resets every category marker to unselected, then marks the
        /// clicked row. Picking "other" (Guid.Empty) enables and focuses txtCategory. Picking a
        /// listed code disables the box and clears its text, so no typed value is sent alongside a
        /// code id.
        /// </summary>
        private void RoomItem_MouseClick(object sender, EventArgs e)
        {
            vPublicCode pubData = (vPublicCode)((DuiBaseControl)sender).Tag;
            categoryId = pubData.id;
            for (int i = 0; i < llboxCategory.Items.Count; i++)
            {
                ((DuiPictureBox)llboxCategory.Items[i].Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                if (pubData.id == Guid.Empty)
                {
                    txtCategory.Enabled = true;
                    txtCategory.Focus();
                }
                else
                {
                    txtCategory.Enabled = false;
                    txtCategory.Clear();
                }
            }
            ((DuiPictureBox)((DuiBaseControl)sender).Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
        }

        /// <summary>
        /// Brand counterpart of the category click handler: updates brandId, moves the marker and
        /// toggles txtBrand the same way.
        /// </summary>
        private void Brand_MouseClick(object sender, EventArgs e)
        {
            vPublicCode pubData = (vPublicCode)((DuiBaseControl)sender).Tag;
            brandId = pubData.id;
            for (int i = 0; i < llboxBrand.Items.Count; i++)
            {
                ((DuiPictureBox)llboxBrand.Items[i].Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                if (pubData.id == Guid.Empty)
                {
                    txtBrand.Enabled = true;
                    txtBrand.Focus();
                }
                else
                {
                    txtBrand.Enabled = false;
                    txtBrand.Clear();
                }
            }
            ((DuiPictureBox)((DuiBaseControl)sender).Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
        }


        /// <summary>
        /// Same pattern for the "Source" code list, feeding sourceId, llboxSource and txtSource
        /// through Source_MouseClick.
        /// </summary>
        private void BindSourceView(object param)
        {
            if (llboxCategory.InvokeRequired)//不是相同的线程
            {
                LoadControlDataCallBack load = new LoadControlDataCallBack(BindSourceView);
                this.BeginInvoke(load, param);
            }
            else
            {
                DuiLabel label = null;
                DuiPictureBox pic = null;
                DuiBaseControl item = null;


                llboxCategory.Tag = "";
                int rows = 0;
                ICcClientInfoService clientInfoService = new CcClientInfoService();
                sourceList = clientInfoService.GetPublicCodeList("Source");
                sourceList.Add(new vPublicCode
                {
                    id = Guid.Empty,
                    name = "其他"
                });
                foreach (vPublicCode source in sourceList)
                {
                    item = new DuiBaseControl();
                    item.Size = new Size(llboxSource.Width, 36);
                    item.MouseClick += Source_MouseClick;
                    item.MouseEnter += RoomItem_MouseEnter;
                    item.MouseLeave += RoomItem_MouseLeave;
                    item.Tag = source;

                    pic = new DuiPictureBox();
                    pic.Size = new Size(14, 14);
                    if (source.id == sourceId)
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
                    }
                    else
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                    }

                    pic.Location = new Point(5, 12);
                    item.Controls.Add(pic);

                    label = new DuiLabel();
                    label.Size = new Size(180, 28);
                    label.Text = source.name;
                    label.Tag = source.id;
                    label.Location = new Point(18, 5);
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Font = new Font("微软雅黑", 10);
                    label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item.Controls.Add(label);
                    llboxSource.Items.Add(item);
                    rows++;
                }

                // Re-enables txtSource only for a loaded "other" source.
                if (sourceId == Guid.Empty)
                {
                    txtSource.Enabled = true;
                }

                llboxSource.RefreshList();
            }
        }
        /// <summary>
        /// Source counterpart of the category click handler: updates sourceId, moves the marker and
        /// toggles txtSource.
        /// </summary>
        private void Source_MouseClick(object sender, EventArgs e)
        {
            vPublicCode pubData = (vPublicCode)((DuiBaseControl)sender).Tag;
            sourceId = pubData.id;
            for (int i = 0; i < llboxSource.Items.Count; i++)
            {
                ((DuiPictureBox)llboxSource.Items[i].Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                if (pubData.id == Guid.Empty)
                {
                    txtSource.Enabled = true;
                    txtSource.Focus();
                }
                else
                {
                    txtSource.Enabled = false;
                    txtSource.Clear();
                }
            }
            ((DuiPictureBox)((DuiBaseControl)sender).Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
        }


        /// <summary>
        /// Same pattern for the "Year" code list. A year not in the list is entered as text under
        /// "other".
        /// </summary>
        private void BindYearView(object param)
        {
            if (llboxCategory.InvokeRequired)//不是相同的线程
            {
                LoadControlDataCallBack load = new LoadControlDataCallBack(BindYearView);
                this.BeginInvoke(load, param);
            }
            else
            {
                DuiLabel label = null;
                DuiPictureBox pic = null;
                DuiBaseControl item = null;


                llboxCategory.Tag = "";
                int rows = 0;
                ICcClientInfoService clientInfoService = new CcClientInfoService();
                yearList = clientInfoService.GetPublicCodeList("Year");
                yearList.Add(new vPublicCode
                {
                    id = Guid.Empty,
                    name = "其他"
                });
                foreach (vPublicCode year in yearList)
                {
                    item = new DuiBaseControl();
                    item.Size = new Size(llboxYear.Width, 36);
                    item.MouseClick += Year_MouseClick;
                    item.MouseEnter += RoomItem_MouseEnter;
                    item.MouseLeave += RoomItem_MouseLeave;
                    item.Tag = year;

                    pic = new DuiPictureBox();
                    pic.Size = new Size(14, 14);
                    if (year.id == yearId)
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
                    }
                    else
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                    }

                    pic.Location = new Point(5, 12);
                    item.Controls.Add(pic);

                    label = new DuiLabel();
                    label.Size = new Size(180, 28);
                    label.Text = year.name;
                    label.Tag = year.id;
                    label.Location = new Point(18, 5);
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Font = new Font("微软雅黑", 10);
                    label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item.Controls.Add(label);
                    llboxYear.Items.Add(item);
                    rows++;
                }

                // Re-enables txtYear only for a loaded "other" year.
                if (yearId == Guid.Empty)
                {
                    txtYear.Enabled = true;
                }

                llboxYear.RefreshList();
            }
        }

        /// <summary>
        /// Year counterpart of the category click handler: updates yearId, moves the marker and
        /// toggles txtYear.
        /// </summary>
        private void Year_MouseClick(object sender, EventArgs e)
        {
            vPublicCode pubData = (vPublicCode)((DuiBaseControl)sender).Tag;
            yearId = pubData.id;
            for (int i = 0; i < llboxYear.Items.Count; i++)
            {
                ((DuiPictureBox)llboxYear.Items[i].Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                if (pubData.id == Guid.Empty)
                {
                    txtYear.Enabled = true;
                    txtYear.Focus();
                }
                else
                {
                    txtYear.Enabled = false;
                    txtYear.Clear();
                }
            }
            ((DuiPictureBox)((DuiBaseControl)sender).Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
        }

        /// <summary>
        /// Same pattern for the "Project" code list, feeding projectId, llboxProject and txtProject
        /// through Project_MouseClick.
        /// </summary>
        private void BindProjectView(object param)
        {
            if (llboxCategory.InvokeRequired)//不是相同的线程
            {
                LoadControlDataCallBack load = new LoadControlDataCallBack(BindProjectView);
                this.BeginInvoke(load, param);
            }
            else
            {
                DuiLabel label = null;
                DuiPictureBox pic = null;
                DuiBaseControl item = null;


                llboxCategory.Tag = "";
                int rows = 0;
                ICcClientInfoService clientInfoService = new CcClientInfoService();
                projectList = clientInfoService.GetPublicCodeList("Project");
                projectList.Add(new vPublicCode
                {
                    id = Guid.Empty,
                    name = "其他"
                });
                foreach (vPublicCode project in projectList)
                {
                    item = new DuiBaseControl();
                    item.Size = new Size(llboxProject.Width, 36);
                    item.MouseClick += Project_MouseClick;
                    item.MouseEnter += RoomItem_MouseEnter;
                    item.MouseLeave += RoomItem_MouseLeave;
                    item.Tag = project;

                    pic = new DuiPictureBox();
                    pic.Size = new Size(14, 14);
                    if (project.id == projectId)
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
                    }
                    else
                    {
                        pic.BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                    }

                    pic.Location = new Point(5, 12);
                    item.Controls.Add(pic);

                    label = new DuiLabel();
                    label.Size = new Size(180, 28);
                    label.Text = project.name;
                    label.Tag = project.id;
                    label.Location = new Point(18, 5);
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Font = new Font("微软雅黑", 10);
                    label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item.Controls.Add(label);
                    llboxProject.Items.Add(item);
                    rows++;
                }

                // Re-enables txtProject only for a loaded "other" project.
                if (projectId == Guid.Empty)
                {
                    txtProject.Enabled = true;
                }

                llboxProject.RefreshList();
            }
        }
        /// <summary>
        /// Project counterpart of the category click handler: updates projectId, moves the marker
        /// and toggles txtProject.
        /// </summary>
        private void Project_MouseClick(object sender, EventArgs e)
        {
            vPublicCode pubData = (vPublicCode)((DuiBaseControl)sender).Tag;
            projectId = pubData.id;
            for (int i = 0; i < llboxProject.Items.Count; i++)
            {
                ((DuiPictureBox)llboxProject.Items[i].Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b12;
                if (pubData.id == Guid.Empty)
                {
                    txtProject.Enabled = true;
                    txtProject.Focus();
                }
                else
                {
                    txtProject.Enabled = false;
                    txtProject.Clear();
                }
            }
            ((DuiPictureBox)((DuiBaseControl)sender).Controls[0]).BackgroundImage = SYSAFEN.Properties.Resources.n_b11;
        }

        private void lbtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Closes without sending anything. The show date was already stored during load.
        /// </summary>
        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks the five selections in on-screen order and stops at the first problem with a
        /// message. A null id means nothing was picked. Guid.Empty with blank text means "other"
        /// was picked but not filled in. Only when all five pass is the record built and sent.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (!categoryId.HasValue)
            {
                Tools.StandardErrorMessage("请选择设备类型！", "错误");
                return;
            }

            // Trim makes whitespace count as empty. For example, "other" with text "   " fails
            // here, and focus moves to the text box so the user can type.
            if (categoryId == Guid.Empty && txtCategory.Text.Trim().Length == 0)
            {
                Tools.StandardErrorMessage("请填写设备类型！", "错误");
                txtCategory.Focus();
                return;
            }

            if (!brandId.HasValue)
            {
                Tools.StandardErrorMessage("请选择品牌！", "错误");
                return;
            }

            if (brandId == Guid.Empty && txtBrand.Text.Trim().Length == 0)
            {
                Tools.StandardErrorMessage("请填写品牌！", "错误");
                txtBrand.Focus();
                return;
            }

            if (!sourceId.HasValue)
            {
                Tools.StandardErrorMessage("请选择配备来源！", "错误");
                return;
            }

            if (sourceId == Guid.Empty && txtSource.Text.Trim().Length == 0)
            {
                Tools.StandardErrorMessage("请填写配备来源！", "错误");
                txtSource.Focus();
                return;
            }

            if (!yearId.HasValue)
            {
                Tools.StandardErrorMessage("请选择配备年份！", "错误");
                return;
            }

            if (yearId == Guid.Empty && txtYear.Text.Trim().Length == 0)
            {
                Tools.StandardErrorMessage("请填写配备年份！", "错误");
                txtYear.Focus();
                return;
            }

            if (!projectId.HasValue)
            {
                Tools.StandardErrorMessage("请选择配备项目！", "错误");
                return;
            }

            if (projectId == Guid.Empty && txtProject.Text.Trim().Length == 0)
            {
                Tools.StandardErrorMessage("请填写配备项目！", "错误");
                txtProject.Focus();
                return;
            }


            vCcRegisterInfo registerInfo = new vCcRegisterInfo();
            // Terminal identifiers arrive as strings. TryParse leaves Guid.Empty in the out value
            // when a string is not a valid GUID, so such a value is sent as the empty GUID instead
            // of throwing.
            Guid schoolId = Guid.Empty;
            Guid.TryParse(CurrentTerminalInfo.SchoolID, out schoolId);
            registerInfo.school_id = schoolId;

            Guid classRoomId = Guid.Empty;
            Guid.TryParse(CurrentTerminalInfo.ClassRoomID, out classRoomId);
            registerInfo.classroom_id = classRoomId;

            Guid classAdjustId = Guid.Empty;
            Guid.TryParse(CurrentTerminalInfo.AttendClassInfo.ClassAdjustID, out classAdjustId);
            registerInfo.classadjust_id = classAdjustId;

            Guid terminalId = Guid.Empty;
            Guid.TryParse(CurrentTerminalInfo.TerminalInfoID, out terminalId);
            registerInfo.terminal_id = terminalId;

            registerInfo.mac = CurrentTerminalInfo.Mac;
            // Reverses the load mapping: Guid.Empty becomes a null id, so "other" entries are
            // stored as text only. For example, brandId Guid.Empty and txtBrand "X100" give
            // brand_id null and brand "X100". For a code chosen by click, the box was cleared, so
            // the text sent is empty.
            registerInfo.category_id = (categoryId == Guid.Empty) ? null : categoryId;
            registerInfo.category = txtCategory.Text.Trim();
            registerInfo.brand_id = (brandId == Guid.Empty) ? null : brandId;
            registerInfo.brand = txtBrand.Text.Trim();
            registerInfo.year_id = (yearId == Guid.Empty) ? null : yearId;
            registerInfo.year = txtYear.Text.Trim();
            registerInfo.source_id = (sourceId == Guid.Empty) ? null : sourceId;
            registerInfo.source = txtSource.Text.Trim();
            registerInfo.project_id = (projectId == Guid.Empty) ? null : projectId;
            registerInfo.project = txtProject.Text.Trim();

            ICcRegisterInfoService registerInfoService = new CcRegisterInfoService();
            // On success the form closes. On failure it stays open with every selection and typed
            // value intact, so the user can retry.
            if (registerInfoService.Save(registerInfo).IsSuccess)
            {
                this.Close();
            }
            else
            {
                Tools.StandardErrorMessage("保存失败，本次操作无效！", "错误");
            }
        }

        /// <summary>
        /// Disposes the component container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out five columns 136 px apart, at x 22, 158, 294, 430 and 566. Each column has a
        /// 130×229 list at y 190 and its text box at y 425, just below the list's bottom edge (190
        /// + 229 = 419). Text boxes start disabled with a 50-character limit. Only Load, Save,
        /// Close and Minimize are wired to handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInfo));
            this.lpnlAutoUp = new LayeredPanel();
            this.lbtnMin = new LayeredButton();
            this.lbtnClose = new LayeredButton();
            this.llboxCategory = new LayeredListBox();
            this.llboxBrand = new LayeredListBox();
            this.btnSave = new LayeredButton();
            this.layeredBaseControl3 = new LayeredBaseControl();
            this.layeredLabel2 = new LayeredLabel();
            this.layeredLabel1 = new LayeredLabel();
            this.llboxSource = new LayeredListBox();
            this.llboxYear = new LayeredListBox();
            this.picWarning = new PictureBox();
            this.layeredLabel3 = new LayeredLabel();
            this.pictureBox1 = new PictureBox();
            this.llboxProject = new LayeredListBox();
            this.layeredLabel4 = new LayeredLabel();
            this.pictureBox2 = new PictureBox();
            this.layeredLabel5 = new LayeredLabel();
            this.pictureBox3 = new PictureBox();
            this.layeredLabel6 = new LayeredLabel();
            this.pictureBox4 = new PictureBox();
            this.txtCategory = new LayeredTextBox();
            this.txtBrand = new LayeredTextBox();
            this.txtSource = new LayeredTextBox();
            this.txtYear = new LayeredTextBox();
            this.txtProject = new LayeredTextBox();
            this.lpnlAutoUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // lpnlAutoUp
            // 
            this.lpnlAutoUp.BackgroundImageLayout = ImageLayout.None;
            this.lpnlAutoUp.Borders.BottomColor = Color.Empty;
            this.lpnlAutoUp.Borders.BottomWidth = 1;
            this.lpnlAutoUp.Borders.LeftColor = Color.Empty;
            this.lpnlAutoUp.Borders.LeftWidth = 1;
            this.lpnlAutoUp.Borders.RightColor = Color.Empty;
            this.lpnlAutoUp.Borders.RightWidth = 1;
            this.lpnlAutoUp.Borders.TopColor = Color.Empty;
            this.lpnlAutoUp.Borders.TopWidth = 1;
            this.lpnlAutoUp.Canvas = ((Bitmap)(resources.GetObject("lpnlAutoUp.Canvas")));
            this.lpnlAutoUp.Controls.Add(this.lbtnMin);
            this.lpnlAutoUp.Controls.Add(this.lbtnClose);
            this.lpnlAutoUp.Location = new Point(580, 55);
            this.lpnlAutoUp.Name = "lpnlAutoUp";
            this.lpnlAutoUp.Size = new Size(122, 35);
            this.lpnlAutoUp.TabIndex = 27;
            this.lpnlAutoUp.Tag = "1";
            // 
            // lbtnMin
            // 
            this.lbtnMin.AdaptImage = true;
            this.lbtnMin.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbtnMin.BackgroundImageLayout = ImageLayout.None;
            this.lbtnMin.BaseColor = Color.Transparent;
            this.lbtnMin.Borders.BottomColor = Color.Empty;
            this.lbtnMin.Borders.BottomWidth = 1;
            this.lbtnMin.Borders.LeftColor = Color.Empty;
            this.lbtnMin.Borders.LeftWidth = 1;
            this.lbtnMin.Borders.RightColor = Color.Empty;
            this.lbtnMin.Borders.RightWidth = 1;
            this.lbtnMin.Borders.TopColor = Color.Empty;
            this.lbtnMin.Borders.TopWidth = 1;
            this.lbtnMin.Canvas = ((Bitmap)(resources.GetObject("lbtnMin.Canvas")));
            this.lbtnMin.ControlState = ControlStates.Normal;
            this.lbtnMin.HaloColor = Color.White;
            this.lbtnMin.HaloSize = 5;
            this.lbtnMin.HoverImage = SYSAFEN.Properties.Resources.minMouse;
            this.lbtnMin.IsPureColor = false;
            this.lbtnMin.Location = new Point(41, 3);
            this.lbtnMin.Name = "lbtnMin";
            this.lbtnMin.NormalImage = SYSAFEN.Properties.Resources.min;
            this.lbtnMin.PressedImage = SYSAFEN.Properties.Resources.minMouse;
            this.lbtnMin.Radius = 10;
            this.lbtnMin.ShowBorder = true;
            this.lbtnMin.Size = new Size(24, 24);
            this.lbtnMin.TabIndex = 28;
            this.lbtnMin.TextLocationOffset = new Point(0, 0);
            this.lbtnMin.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lbtnMin.TextShowMode = TextShowModes.None;
            this.lbtnMin.Click += new EventHandler(this.lbtnMin_Click);
            // 
            // lbtnClose
            // 
            this.lbtnClose.AdaptImage = true;
            this.lbtnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbtnClose.BackgroundImageLayout = ImageLayout.None;
            this.lbtnClose.BaseColor = Color.Transparent;
            this.lbtnClose.Borders.BottomColor = Color.Empty;
            this.lbtnClose.Borders.BottomWidth = 1;
            this.lbtnClose.Borders.LeftColor = Color.Empty;
            this.lbtnClose.Borders.LeftWidth = 1;
            this.lbtnClose.Borders.RightColor = Color.Empty;
            this.lbtnClose.Borders.RightWidth = 1;
            this.lbtnClose.Borders.TopColor = Color.Empty;
            this.lbtnClose.Borders.TopWidth = 1;
            this.lbtnClose.Canvas = ((Bitmap)(resources.GetObject("lbtnClose.Canvas")));
            this.lbtnClose.ControlState = ControlStates.Normal;
            this.lbtnClose.HaloColor = Color.White;
            this.lbtnClose.HaloSize = 5;
            this.lbtnClose.HoverImage = SYSAFEN.Properties.Resources.closeMouse;
            this.lbtnClose.IsPureColor = false;
            this.lbtnClose.Location = new Point(82, 3);
            this.lbtnClose.Name = "lbtnClose";
            this.lbtnClose.NormalImage = SYSAFEN.Properties.Resources.close;
            this.lbtnClose.PressedImage = SYSAFEN.Properties.Resources.closeMouse;
            this.lbtnClose.Radius = 10;
            this.lbtnClose.ShowBorder = true;
            this.lbtnClose.Size = new Size(24, 24);
            this.lbtnClose.TabIndex = 27;
            this.lbtnClose.TextLocationOffset = new Point(0, 0);
            this.lbtnClose.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lbtnClose.TextShowMode = TextShowModes.None;
            this.lbtnClose.Click += new EventHandler(this.lbtnClose_Click);
            // 
            // llboxCategory
            // 
            this.llboxCategory.AutoFocus = false;
            this.llboxCategory.BackColor = Color.White;
            this.llboxCategory.BackgroundImageLayout = ImageLayout.Stretch;
            this.llboxCategory.Borders.BottomColor = Color.FromArgb(204, 204, 204);
            this.llboxCategory.Borders.BottomWidth = 1;
            this.llboxCategory.Borders.LeftColor = Color.FromArgb(204, 204, 204);
            this.llboxCategory.Borders.LeftWidth = 1;
            this.llboxCategory.Borders.RightColor = Color.FromArgb(204, 204, 204);
            this.llboxCategory.Borders.RightWidth = 1;
            this.llboxCategory.Borders.TopColor = Color.FromArgb(204, 204, 204);
            this.llboxCategory.Borders.TopWidth = 1;
            this.llboxCategory.Canvas = ((Bitmap)(resources.GetObject("llboxCategory.Canvas")));
            this.llboxCategory.EnabledMouseWheel = true;
            this.llboxCategory.ItemSize = new Size(100, 100);
            this.llboxCategory.ListTop = 0;
            this.llboxCategory.Location = new Point(22, 190);
            this.llboxCategory.Name = "llboxCategory";
            this.llboxCategory.Orientation = ListOrientation.Vertical;
            this.llboxCategory.RollSize = 30;
            this.llboxCategory.ScrollBarBackColor = Color.FromArgb(242, 242, 242);
            this.llboxCategory.ScrollBarColor = Color.FromArgb(209, 226, 242);
            this.llboxCategory.ScrollBarHoverColor = Color.FromArgb(77, 161, 255);
            this.llboxCategory.ScrollBarWidth = 15;
            this.llboxCategory.ShowScrollBar = true;
            this.llboxCategory.Size = new Size(130, 229);
            this.llboxCategory.SmoothScroll = true;
            this.llboxCategory.TabIndex = 28;
            this.llboxCategory.Text = "layeredListBox1";
            this.llboxCategory.Ulmul = false;
            this.llboxCategory.Value = 0D;
            // 
            // llboxBrand
            // 
            this.llboxBrand.AutoFocus = false;
            this.llboxBrand.BackColor = Color.White;
            this.llboxBrand.BackgroundImageLayout = ImageLayout.Stretch;
            this.llboxBrand.Borders.BottomColor = Color.FromArgb(204, 204, 204);
            this.llboxBrand.Borders.BottomWidth = 1;
            this.llboxBrand.Borders.LeftColor = Color.FromArgb(204, 204, 204);
            this.llboxBrand.Borders.LeftWidth = 1;
            this.llboxBrand.Borders.RightColor = Color.FromArgb(204, 204, 204);
            this.llboxBrand.Borders.RightWidth = 1;
            this.llboxBrand.Borders.TopColor = Color.FromArgb(204, 204, 204);
            this.llboxBrand.Borders.TopWidth = 1;
            this.llboxBrand.Canvas = ((Bitmap)(resources.GetObject("llboxBrand.Canvas")));
            this.llboxBrand.EnabledMouseWheel = true;
            this.llboxBrand.ItemSize = new Size(100, 100);
            this.llboxBrand.ListTop = 0;
            this.llboxBrand.Location = new Point(158, 190);
            this.llboxBrand.Name = "llboxBrand";
            this.llboxBrand.Orientation = ListOrientation.Vertical;
            this.llboxBrand.RollSize = 30;
            this.llboxBrand.ScrollBarBackColor = Color.FromArgb(242, 242, 242);
            this.llboxBrand.ScrollBarColor = Color.FromArgb(209, 226, 242);
            this.llboxBrand.ScrollBarHoverColor = Color.FromArgb(77, 161, 255);
            this.llboxBrand.ScrollBarWidth = 15;
            this.llboxBrand.ShowScrollBar = true;
            this.llboxBrand.Size = new Size(130, 229);
            this.llboxBrand.SmoothScroll = true;
            this.llboxBrand.TabIndex = 29;
            this.llboxBrand.Text = "layeredListBox1";
            this.llboxBrand.Ulmul = false;
            this.llboxBrand.Value = 0D;
            // 
            // btnSave
            // 
            this.btnSave.AdaptImage = true;
            this.btnSave.BackgroundImage = SYSAFEN.Properties.Resources.n_b13;
            this.btnSave.BackgroundImageLayout = ImageLayout.None;
            this.btnSave.BaseColor = Color.Transparent;
            this.btnSave.Borders.BottomColor = Color.Empty;
            this.btnSave.Borders.BottomWidth = 1;
            this.btnSave.Borders.LeftColor = Color.Empty;
            this.btnSave.Borders.LeftWidth = 1;
            this.btnSave.Borders.RightColor = Color.Empty;
            this.btnSave.Borders.RightWidth = 1;
            this.btnSave.Borders.TopColor = Color.Empty;
            this.btnSave.Borders.TopWidth = 1;
            this.btnSave.Canvas = ((Bitmap)(resources.GetObject("btnSave.Canvas")));
            this.btnSave.ControlState = ControlStates.Normal;
            this.btnSave.Font = new Font("微软雅黑", 13F);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.HaloColor = Color.White;
            this.btnSave.HaloSize = 5;
            this.btnSave.HoverImage = SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.IsPureColor = true;
            this.btnSave.Location = new Point(300, 464);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = SYSAFEN.Properties.Resources.n_b13;
            this.btnSave.PressedImage = SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.Radius = 0;
            this.btnSave.ShowBorder = false;
            this.btnSave.Size = new Size(120, 40);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "完成";
            this.btnSave.TextLocationOffset = new Point(0, 0);
            this.btnSave.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnSave.TextShowMode = TextShowModes.Ordinary;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // layeredBaseControl3
            // 
            this.layeredBaseControl3.BackgroundImage = SYSAFEN.Properties.Resources.n_b10;
            this.layeredBaseControl3.BackgroundImageLayout = ImageLayout.Stretch;
            this.layeredBaseControl3.Borders.BottomColor = Color.Empty;
            this.layeredBaseControl3.Borders.BottomWidth = 1;
            this.layeredBaseControl3.Borders.LeftColor = Color.Empty;
            this.layeredBaseControl3.Borders.LeftWidth = 1;
            this.layeredBaseControl3.Borders.RightColor = Color.Empty;
            this.layeredBaseControl3.Borders.RightWidth = 1;
            this.layeredBaseControl3.Borders.TopColor = Color.Empty;
            this.layeredBaseControl3.Borders.TopWidth = 1;
            this.layeredBaseControl3.Canvas = ((Bitmap)(resources.GetObject("layeredBaseControl3.Canvas")));
            this.layeredBaseControl3.Location = new Point(12, 141);
            this.layeredBaseControl3.Name = "layeredBaseControl3";
            this.layeredBaseControl3.Size = new Size(690, 334);
            this.layeredBaseControl3.TabIndex = 36;
            this.layeredBaseControl3.Text = "报修原因";
            // 
            // layeredLabel2
            // 
            this.layeredLabel2.AutoSize = true;
            this.layeredLabel2.BackgroundImageLayout = ImageLayout.None;
            this.layeredLabel2.Borders.BottomColor = Color.Empty;
            this.layeredLabel2.Borders.BottomWidth = 1;
            this.layeredLabel2.Borders.LeftColor = Color.Empty;
            this.layeredLabel2.Borders.LeftWidth = 1;
            this.layeredLabel2.Borders.RightColor = Color.Empty;
            this.layeredLabel2.Borders.RightWidth = 1;
            this.layeredLabel2.Borders.TopColor = Color.Empty;
            this.layeredLabel2.Borders.TopWidth = 1;
            this.layeredLabel2.Canvas = ((Bitmap)(resources.GetObject("layeredLabel2.Canvas")));
            this.layeredLabel2.Font = new Font("微软雅黑", 11F);
            this.layeredLabel2.ForeColor = Color.White;
            this.layeredLabel2.HaloSize = 5;
            this.layeredLabel2.Location = new Point(16, 104);
            this.layeredLabel2.Name = "layeredLabel2";
            this.layeredLabel2.Size = new Size(105, 21);
            this.layeredLabel2.TabIndex = 41;
            this.layeredLabel2.Text = "登记设备信息";
            this.layeredLabel2.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.layeredLabel2.TextShowMode = TextShowModes.Ordinary;
            // 
            // layeredLabel1
            // 
            this.layeredLabel1.AutoSize = true;
            this.layeredLabel1.BackgroundImageLayout = ImageLayout.None;
            this.layeredLabel1.Borders.BottomColor = Color.Empty;
            this.layeredLabel1.Borders.BottomWidth = 1;
            this.layeredLabel1.Borders.LeftColor = Color.Empty;
            this.layeredLabel1.Borders.LeftWidth = 1;
            this.layeredLabel1.Borders.RightColor = Color.Empty;
            this.layeredLabel1.Borders.RightWidth = 1;
            this.layeredLabel1.Borders.TopColor = Color.Empty;
            this.layeredLabel1.Borders.TopWidth = 1;
            this.layeredLabel1.Canvas = ((Bitmap)(resources.GetObject("layeredLabel1.Canvas")));
            this.layeredLabel1.Font = new Font("微软雅黑", 10F);
            this.layeredLabel1.ForeColor = Color.Silver;
            this.layeredLabel1.HaloSize = 5;
            this.layeredLabel1.Location = new Point(49, 163);
            this.layeredLabel1.Name = "layeredLabel1";
            this.layeredLabel1.Size = new Size(71, 21);
            this.layeredLabel1.TabIndex = 42;
            this.layeredLabel1.Text = "设备类型";
            this.layeredLabel1.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.layeredLabel1.TextShowMode = TextShowModes.Ordinary;
            // 
            // llboxSource
            // 
            this.llboxSource.AutoFocus = false;
            this.llboxSource.BackColor = Color.White;
            this.llboxSource.BackgroundImageLayout = ImageLayout.Stretch;
            this.llboxSource.Borders.BottomColor = Color.FromArgb(204, 204, 204);
            this.llboxSource.Borders.BottomWidth = 1;
            this.llboxSource.Borders.LeftColor = Color.FromArgb(204, 204, 204);
            this.llboxSource.Borders.LeftWidth = 1;
            this.llboxSource.Borders.RightColor = Color.FromArgb(204, 204, 204);
            this.llboxSource.Borders.RightWidth = 1;
            this.llboxSource.Borders.TopColor = Color.FromArgb(204, 204, 204);
            this.llboxSource.Borders.TopWidth = 1;
            this.llboxSource.Canvas = ((Bitmap)(resources.GetObject("llboxSource.Canvas")));
            this.llboxSource.EnabledMouseWheel = true;
            this.llboxSource.ItemSize = new Size(100, 100);
            this.llboxSource.ListTop = 0;
            this.llboxSource.Location = new Point(294, 190);
            this.llboxSource.Name = "llboxSource";
            this.llboxSource.Orientation = ListOrientation.Vertical;
            this.llboxSource.RollSize = 30;
            this.llboxSource.ScrollBarBackColor = Color.FromArgb(242, 242, 242);
            this.llboxSource.ScrollBarColor = Color.FromArgb(209, 226, 242);
            this.llboxSource.ScrollBarHoverColor = Color.FromArgb(77, 161, 255);
            this.llboxSource.ScrollBarWidth = 15;
            this.llboxSource.ShowScrollBar = true;
            this.llboxSource.Size = new Size(130, 229);
            this.llboxSource.SmoothScroll = true;
            this.llboxSource.TabIndex = 29;
            this.llboxSource.Text = "layeredListBox1";
            this.llboxSource.Ulmul = false;
            this.llboxSource.Value = 0D;
            // 
            // llboxYear
            // 
            this.llboxYear.AutoFocus = false;
            this.llboxYear.BackColor = Color.White;
            this.llboxYear.BackgroundImageLayout = ImageLayout.Stretch;
            this.llboxYear.Borders.BottomColor = Color.FromArgb(204, 204, 204);
            this.llboxYear.Borders.BottomWidth = 1;
            this.llboxYear.Borders.LeftColor = Color.FromArgb(204, 204, 204);
            this.llboxYear.Borders.LeftWidth = 1;
            this.llboxYear.Borders.RightColor = Color.FromArgb(204, 204, 204);
            this.llboxYear.Borders.RightWidth = 1;
            this.llboxYear.Borders.TopColor = Color.FromArgb(204, 204, 204);
            this.llboxYear.Borders.TopWidth = 1;
            this.llboxYear.Canvas = ((Bitmap)(resources.GetObject("llboxYear.Canvas")));
            this.llboxYear.EnabledMouseWheel = true;
            this.llboxYear.ItemSize = new Size(100, 100);
            this.llboxYear.ListTop = 0;
            this.llboxYear.Location = new Point(430, 190);
            this.llboxYear.Name = "llboxYear";
            this.llboxYear.Orientation = ListOrientation.Vertical;
            this.llboxYear.RollSize = 30;
            this.llboxYear.ScrollBarBackColor = Color.FromArgb(242, 242, 242);
            this.llboxYear.ScrollBarColor = Color.FromArgb(209, 226, 242);
            this.llboxYear.ScrollBarHoverColor = Color.FromArgb(77, 161, 255);
            this.llboxYear.ScrollBarWidth = 15;
            this.llboxYear.ShowScrollBar = true;
            this.llboxYear.Size = new Size(130, 229);
            this.llboxYear.SmoothScroll = true;
            this.llboxYear.TabIndex = 29;
            this.llboxYear.Text = "layeredListBox1";
            this.llboxYear.Ulmul = false;
            this.llboxYear.Value = 0D;
            // 
            // picWarning
            // 
            this.picWarning.BackColor = Color.White;
            this.picWarning.Image = ((Image)(resources.GetObject("picWarning.Image")));
            this.picWarning.Location = new Point(23, 163);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new Size(20, 20);
            this.picWarning.TabIndex = 43;
            this.picWarning.TabStop = false;
            // 
            // layeredLabel3
            // 
            this.layeredLabel3.AutoSize = true;
            this.layeredLabel3.BackgroundImageLayout = ImageLayout.None;
            this.layeredLabel3.Borders.BottomColor = Color.Empty;
            this.layeredLabel3.Borders.BottomWidth = 1;
            this.layeredLabel3.Borders.LeftColor = Color.Empty;
            this.layeredLabel3.Borders.LeftWidth = 1;
            this.layeredLabel3.Borders.RightColor = Color.Empty;
            this.layeredLabel3.Borders.RightWidth = 1;
            this.layeredLabel3.Borders.TopColor = Color.Empty;
            this.layeredLabel3.Borders.TopWidth = 1;
            this.layeredLabel3.Canvas = ((Bitmap)(resources.GetObject("layeredLabel3.Canvas")));
            this.layeredLabel3.Font = new Font("微软雅黑", 10F);
            this.layeredLabel3.ForeColor = Color.Silver;
            this.layeredLabel3.HaloSize = 5;
            this.layeredLabel3.Location = new Point(184, 162);
            this.layeredLabel3.Name = "layeredLabel3";
            this.layeredLabel3.Size = new Size(43, 21);
            this.layeredLabel3.TabIndex = 42;
            this.layeredLabel3.Text = "品牌";
            this.layeredLabel3.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.layeredLabel3.TextShowMode = TextShowModes.Ordinary;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(158, 162);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(20, 20);
            this.pictureBox1.TabIndex = 43;
            this.pictureBox1.TabStop = false;
            // 
            // llboxProject
            // 
            this.llboxProject.AutoFocus = false;
            this.llboxProject.BackColor = Color.White;
            this.llboxProject.BackgroundImageLayout = ImageLayout.Stretch;
            this.llboxProject.Borders.BottomColor = Color.FromArgb(204, 204, 204);
            this.llboxProject.Borders.BottomWidth = 1;
            this.llboxProject.Borders.LeftColor = Color.FromArgb(204, 204, 204);
            this.llboxProject.Borders.LeftWidth = 1;
            this.llboxProject.Borders.RightColor = Color.FromArgb(204, 204, 204);
            this.llboxProject.Borders.RightWidth = 1;
            this.llboxProject.Borders.TopColor = Color.FromArgb(204, 204, 204);
            this.llboxProject.Borders.TopWidth = 1;
            this.llboxProject.Canvas = ((Bitmap)(resources.GetObject("llboxProject.Canvas")));
            this.llboxProject.EnabledMouseWheel = true;
            this.llboxProject.ItemSize = new Size(100, 100);
            this.llboxProject.ListTop = 0;
            this.llboxProject.Location = new Point(566, 190);
            this.llboxProject.Name = "llboxProject";
            this.llboxProject.Orientation = ListOrientation.Vertical;
            this.llboxProject.RollSize = 30;
            this.llboxProject.ScrollBarBackColor = Color.FromArgb(242, 242, 242);
            this.llboxProject.ScrollBarColor = Color.FromArgb(209, 226, 242);
            this.llboxProject.ScrollBarHoverColor = Color.FromArgb(77, 161, 255);
            this.llboxProject.ScrollBarWidth = 15;
            this.llboxProject.ShowScrollBar = true;
            this.llboxProject.Size = new Size(130, 229);
            this.llboxProject.SmoothScroll = true;
            this.llboxProject.TabIndex = 29;
            this.llboxProject.Text = "layeredListBox1";
            this.llboxProject.Ulmul = false;
            this.llboxProject.Value = 0D;
            // 
            // layeredLabel4
            // 
            this.layeredLabel4.AutoSize = true;
            this.layeredLabel4.BackgroundImageLayout = ImageLayout.None;
            this.layeredLabel4.Borders.BottomColor = Color.Empty;
            this.layeredLabel4.Borders.BottomWidth = 1;
            this.layeredLabel4.Borders.LeftColor = Color.Empty;
            this.layeredLabel4.Borders.LeftWidth = 1;
            this.layeredLabel4.Borders.RightColor = Color.Empty;
            this.layeredLabel4.Borders.RightWidth = 1;
            this.layeredLabel4.Borders.TopColor = Color.Empty;
            this.layeredLabel4.Borders.TopWidth = 1;
            this.layeredLabel4.Canvas = ((Bitmap)(resources.GetObject("layeredLabel4.Canvas")));
            this.layeredLabel4.Font = new Font("微软雅黑", 10F);
            this.layeredLabel4.ForeColor = Color.Silver;
            this.layeredLabel4.HaloSize = 5;
            this.layeredLabel4.Location = new Point(321, 161);
            this.layeredLabel4.Name = "layeredLabel4";
            this.layeredLabel4.Size = new Size(71, 21);
            this.layeredLabel4.TabIndex = 42;
            this.layeredLabel4.Text = "配备来源";
            this.layeredLabel4.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.layeredLabel4.TextShowMode = TextShowModes.Ordinary;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.White;
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(295, 161);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(20, 20);
            this.pictureBox2.TabIndex = 43;
            this.pictureBox2.TabStop = false;
            // 
            // layeredLabel5
            // 
            this.layeredLabel5.AutoSize = true;
            this.layeredLabel5.BackgroundImageLayout = ImageLayout.None;
            this.layeredLabel5.Borders.BottomColor = Color.Empty;
            this.layeredLabel5.Borders.BottomWidth = 1;
            this.layeredLabel5.Borders.LeftColor = Color.Empty;
            this.layeredLabel5.Borders.LeftWidth = 1;
            this.layeredLabel5.Borders.RightColor = Color.Empty;
            this.layeredLabel5.Borders.RightWidth = 1;
            this.layeredLabel5.Borders.TopColor = Color.Empty;
            this.layeredLabel5.Borders.TopWidth = 1;
            this.layeredLabel5.Canvas = ((Bitmap)(resources.GetObject("layeredLabel5.Canvas")));
            this.layeredLabel5.Font = new Font("微软雅黑", 10F);
            this.layeredLabel5.ForeColor = Color.Silver;
            this.layeredLabel5.HaloSize = 5;
            this.layeredLabel5.Location = new Point(456, 162);
            this.layeredLabel5.Name = "layeredLabel5";
            this.layeredLabel5.Size = new Size(71, 21);
            this.layeredLabel5.TabIndex = 42;
            this.layeredLabel5.Text = "配备年份";
            this.layeredLabel5.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.layeredLabel5.TextShowMode = TextShowModes.Ordinary;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.White;
            this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new Point(430, 162);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(20, 20);
            this.pictureBox3.TabIndex = 43;
            this.pictureBox3.TabStop = false;
            // 
            // layeredLabel6
            // 
            this.layeredLabel6.AutoSize = true;
            this.layeredLabel6.BackgroundImageLayout = ImageLayout.None;
            this.layeredLabel6.Borders.BottomColor = Color.Empty;
            this.layeredLabel6.Borders.BottomWidth = 1;
            this.layeredLabel6.Borders.LeftColor = Color.Empty;
            this.layeredLabel6.Borders.LeftWidth = 1;
            this.layeredLabel6.Borders.RightColor = Color.Empty;
            this.layeredLabel6.Borders.RightWidth = 1;
            this.layeredLabel6.Borders.TopColor = Color.Empty;
            this.layeredLabel6.Borders.TopWidth = 1;
            this.layeredLabel6.Canvas = ((Bitmap)(resources.GetObject("layeredLabel6.Canvas")));
            this.layeredLabel6.Font = new Font("微软雅黑", 10F);
            this.layeredLabel6.ForeColor = Color.Silver;
            this.layeredLabel6.HaloSize = 5;
            this.layeredLabel6.Location = new Point(593, 161);
            this.layeredLabel6.Name = "layeredLabel6";
            this.layeredLabel6.Size = new Size(71, 21);
            this.layeredLabel6.TabIndex = 42;
            this.layeredLabel6.Text = "所属项目";
            this.layeredLabel6.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.layeredLabel6.TextShowMode = TextShowModes.Ordinary;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = Color.White;
            this.pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new Point(567, 161);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(20, 20);
            this.pictureBox4.TabIndex = 43;
            this.pictureBox4.TabStop = false;
            // 
            // txtCategory
            // 
            this.txtCategory.BackgroundImageLayout = ImageLayout.None;
            this.txtCategory.Borders.BottomColor = Color.Empty;
            this.txtCategory.Borders.BottomWidth = 1;
            this.txtCategory.Borders.LeftColor = Color.Empty;
            this.txtCategory.Borders.LeftWidth = 1;
            this.txtCategory.Borders.RightColor = Color.Empty;
            this.txtCategory.Borders.RightWidth = 1;
            this.txtCategory.Borders.TopColor = Color.Empty;
            this.txtCategory.Borders.TopWidth = 1;
            this.txtCategory.Canvas = ((Bitmap)(resources.GetObject("txtCategory.Canvas")));
            this.txtCategory.Enabled = false;
            this.txtCategory.Location = new Point(22, 425);
            this.txtCategory.MaxLength = 50;
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new Size(130, 21);
            this.txtCategory.TabIndex = 45;
            this.txtCategory.TransparencyKey = Color.Empty;
            this.txtCategory.WaterFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtCategory.WaterText = "";
            this.txtCategory.WaterTextOffset = new Point(0, 0);
            // 
            // txtBrand
            // 
            this.txtBrand.BackgroundImageLayout = ImageLayout.None;
            this.txtBrand.Borders.BottomColor = Color.Empty;
            this.txtBrand.Borders.BottomWidth = 1;
            this.txtBrand.Borders.LeftColor = Color.Empty;
            this.txtBrand.Borders.LeftWidth = 1;
            this.txtBrand.Borders.RightColor = Color.Empty;
            this.txtBrand.Borders.RightWidth = 1;
            this.txtBrand.Borders.TopColor = Color.Empty;
            this.txtBrand.Borders.TopWidth = 1;
            this.txtBrand.Canvas = ((Bitmap)(resources.GetObject("txtBrand.Canvas")));
            this.txtBrand.Enabled = false;
            this.txtBrand.Location = new Point(158, 425);
            this.txtBrand.MaxLength = 50;
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.Size = new Size(130, 21);
            this.txtBrand.TabIndex = 45;
            this.txtBrand.TransparencyKey = Color.Empty;
            this.txtBrand.WaterFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtBrand.WaterText = "";
            this.txtBrand.WaterTextOffset = new Point(0, 0);
            // 
            // txtSource
            // 
            this.txtSource.BackgroundImageLayout = ImageLayout.None;
            this.txtSource.Borders.BottomColor = Color.Empty;
            this.txtSource.Borders.BottomWidth = 1;
            this.txtSource.Borders.LeftColor = Color.Empty;
            this.txtSource.Borders.LeftWidth = 1;
            this.txtSource.Borders.RightColor = Color.Empty;
            this.txtSource.Borders.RightWidth = 1;
            this.txtSource.Borders.TopColor = Color.Empty;
            this.txtSource.Borders.TopWidth = 1;
            this.txtSource.Canvas = ((Bitmap)(resources.GetObject("txtSource.Canvas")));
            this.txtSource.Enabled = false;
            this.txtSource.Location = new Point(294, 425);
            this.txtSource.MaxLength = 50;
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new Size(130, 21);
            this.txtSource.TabIndex = 45;
            this.txtSource.TransparencyKey = Color.Empty;
            this.txtSource.WaterFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtSource.WaterText = "";
            this.txtSource.WaterTextOffset = new Point(0, 0);
            // 
            // txtYear
            // 
            this.txtYear.BackgroundImageLayout = ImageLayout.None;
            this.txtYear.Borders.BottomColor = Color.Empty;
            this.txtYear.Borders.BottomWidth = 1;
            this.txtYear.Borders.LeftColor = Color.Empty;
            this.txtYear.Borders.LeftWidth = 1;
            this.txtYear.Borders.RightColor = Color.Empty;
            this.txtYear.Borders.RightWidth = 1;
            this.txtYear.Borders.TopColor = Color.Empty;
            this.txtYear.Borders.TopWidth = 1;
            this.txtYear.Canvas = ((Bitmap)(resources.GetObject("txtYear.Canvas")));
            this.txtYear.Enabled = false;
            this.txtYear.Location = new Point(430, 425);
            this.txtYear.MaxLength = 50;
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new Size(130, 21);
            this.txtYear.TabIndex = 45;
            this.txtYear.TransparencyKey = Color.Empty;
            this.txtYear.WaterFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtYear.WaterText = "";
            this.txtYear.WaterTextOffset = new Point(0, 0);
            // 
            // txtProject
            // 
            this.txtProject.BackgroundImageLayout = ImageLayout.None;
            this.txtProject.Borders.BottomColor = Color.Empty;
            this.txtProject.Borders.BottomWidth = 1;
            this.txtProject.Borders.LeftColor = Color.Empty;
            this.txtProject.Borders.LeftWidth = 1;
            this.txtProject.Borders.RightColor = Color.Empty;
            this.txtProject.Borders.RightWidth = 1;
            this.txtProject.Borders.TopColor = Color.Empty;
            this.txtProject.Borders.TopWidth = 1;
            this.txtProject.Canvas = ((Bitmap)(resources.GetObject("txtProject.Canvas")));
            this.txtProject.Enabled = false;
            this.txtProject.Location = new Point(566, 425);
            this.txtProject.MaxLength = 50;
            this.txtProject.Name = "txtProject";
            this.txtProject.Size = new Size(130, 21);
            this.txtProject.TabIndex = 45;
            this.txtProject.TransparencyKey = Color.Empty;
            this.txtProject.WaterFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtProject.WaterText = "";
            this.txtProject.WaterTextOffset = new Point(0, 0);
            // 
            // frmInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = SYSAFEN.Properties.Resources.bg_03;
            this.CaptionShowMode = TextShowModes.Halo;
            this.ClientSize = new Size(714, 522);
            this.Controls.Add(this.txtProject);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.txtBrand);
            this.Controls.Add(this.txtCategory);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.layeredLabel6);
            this.Controls.Add(this.layeredLabel5);
            this.Controls.Add(this.layeredLabel4);
            this.Controls.Add(this.layeredLabel3);
            this.Controls.Add(this.layeredLabel1);
            this.Controls.Add(this.layeredLabel2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.llboxProject);
            this.Controls.Add(this.llboxYear);
            this.Controls.Add(this.llboxSource);
            this.Controls.Add(this.llboxBrand);
            this.Controls.Add(this.llboxCategory);
            this.Controls.Add(this.lpnlAutoUp);
            this.Controls.Add(this.layeredBaseControl3);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登记设备";
            this.Load += new EventHandler(this.frmInfo_Load);
            this.lpnlAutoUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
