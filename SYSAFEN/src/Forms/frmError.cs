/*
 * Closes a fixed warning dialog about disabled features; the close button and the acknowledge
 * button both just close it.
 */
using System;
using System.Windows.Forms;
using LayeredSkin.Forms;
using SYSAFEN.Properties;
using VelnoRo;

namespace SYSAFEN.Forms
{
    public partial class frmError : LayeredForm
    {
        public frmError()
        {
            InitializeComponent();

            lbtnClose.Cursor = Cursors.Hand;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblSave1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
