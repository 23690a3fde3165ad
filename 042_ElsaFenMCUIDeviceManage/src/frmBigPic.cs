/*
 * Shows a caller-supplied control enlarged in a form, and hands it back to the caller when the
 * form closes. The control is docked into a fill panel, and its option number and reference are
 * kept. On closing, both are passed to OnAVCallBack, which lets the caller put the control back
 * where it was.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElsaFen.MC.Controlor.DeviceManage;
using ElsaFen.Common.Model.Enum;
using ElsaFen.Common.Entities;
using Framework.Delegate;
using ElsaFen.Common.Image;

namespace ElsaFen.MC.UI.DeviceManage
{
    public class frmBigPic : BelviFen.UI.Base.FrmBase
    {
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        public frmBigPic(int avopsion,Control k)
        {
            InitializeComponent();

            // A WinForms control can have only one parent, so adding k here takes it out of its
            // previous container until the callback returns it.
            this.panel1.Controls.Add(k);
            k.Dock = DockStyle.Fill;
            this.avControl = k;
            this.avOpsion_ = avopsion;
        }

        Control avControl = new Control();
        int avOpsion_ = 0;
        private bool closing_ = false;

        public event TwoParamsHandler<int, object> OnAVCallBack;

        /// <summary>
        /// The handler calls Close itself, so closing_ keeps OnAVCallBack from firing more than
        /// once for a single close.
        /// </summary>
        private void frmBigPic_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (closing_)
                return;
            closing_ = true;

            if (this.OnAVCallBack != null)
                OnAVCallBack(avOpsion_, avControl);

            this.Close();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(920, 620);
            this.panel1.TabIndex = 11;
            // 
            // frmBigPic
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 654);
            this.Controls.Add(this.panel1);
            this.Name = "frmBigPic";
            this.Text = "frmBigPic";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBigPic_FormClosing);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.ResumeLayout(false);
        }
    }
}
