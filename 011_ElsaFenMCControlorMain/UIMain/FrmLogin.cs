/*
 * Builds a fixed-size login dialog in code and checks the entered credentials when OK is pressed.
 * The constructor lays out two fields and two buttons with localized captions. btnOK_Click passes
 * the trimmed user name and the raw password to LoginManagement. On success it sets DialogResult
 * to OK, so a caller using ShowDialog gets OK back; otherwise it shows an error and the dialog
 * stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.UI.ControlsHelp;

namespace ElsaFen.UI.Main
{
    /// <summary>
    /// 登录窗体：用户名和密码经LoginManagement校验
    /// </summary>
    public class FrmLogin : BelviFen.UI.Base.FrmBase
    {
        private Label lblUserName = new Label();
        private TextBox txtUserName = new TextBox();
        private Label lblPassword = new Label();
        private TextBox txtPassword = new TextBox();
        private ElsaFen.UI.ControlBase.SimpleButton btnOK = new ElsaFen.UI.ControlBase.SimpleButton();
        private ElsaFen.UI.ControlBase.SimpleButton btnCancel = new ElsaFen.UI.ControlBase.SimpleButton();

        public FrmLogin()
        {
            // Each caption is looked up by key, with an English default passed as the second
            // argument.
            FormCaption = crm.GetString("frmLogin", "Login");
            ClientSize = new Size(320, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            lblUserName.Name = "lblUserName";
            lblUserName.Text = crm.GetString("lblUserName.Text", "User name");
            lblUserName.SetBounds(16, 20, 90, 20);
            txtUserName.Name = "txtUserName";
            txtUserName.SetBounds(110, 18, 190, 20);
            lblPassword.Name = "lblPassword";
            lblPassword.Text = crm.GetString("lblPassword.Text", "Password");
            lblPassword.SetBounds(16, 52, 90, 20);
            txtPassword.Name = "txtPassword";
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.SetBounds(110, 50, 190, 20);
            btnOK.Name = "btnOK";
            btnOK.Text = crm.GetString("btnOK.Text", "OK");
            btnOK.Location = new Point(110, 88);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = crm.GetString("btnCancel.Text", "Cancel");
            btnCancel.Location = new Point(210, 88);
            // Giving Cancel a DialogResult lets WinForms close a modally shown dialog with no
            // Click handler, and because CancelButton is set below, Esc does the same.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblUserName, txtUserName, lblPassword, txtPassword, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the user name is trimmed, so leading or trailing spaces in the password are
            // kept and sent as typed.
            LoginManagement login = new LoginManagement(txtUserName.Text.Trim(), txtPassword.Text);
            if (login.LoginStatus == enumLoginType.SUCCESS)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // PWDERROR gets the wrong-password message, and any other non-success status is
            // reported as an unknown user.
            XtraMessageBoxHelper.Error(login.LoginStatus == enumLoginType.PWDERROR ? crm.GetString("MsgPasswordError", "Wrong password.") : crm.GetString("MsgUserNotExists", "The user does not exist."));
            // Selecting the whole password lets the user retype it at once while the dialog stays
            // open.
            txtPassword.Focus();
            txtPassword.SelectAll();
        }
    }
}
