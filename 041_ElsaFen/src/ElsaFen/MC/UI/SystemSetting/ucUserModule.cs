/*
 * Runs the user-maintenance panel. It loads a User into the name, password, email, remark and role
 * editors, checks the edits and writes them back, then creates, updates or deletes the account
 * through UserBLL and logs each change through EventLogBLL. It also shows ten finger labels whose
 * pictures reflect which fingerprint templates the user has, and lets an enrolled one be deleted.
 * The public LoadData, AppendNewData, ChangedData, SaveData and DeleteData methods share
 * currentUser, historyUser and cloneUser. Save must pass before SaveNewData stores anything, and
 * UserModel_Load has to run first so the role list and the error text are set up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElsaFen.UI.Interfaces;
using ElsaFen.MC.BLL.SystemSetting;
using DevExpress.XtraEditors.DXErrorProvider;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.Common.Entities;
using Framework.Global;
using Framework.Global.Utilities;
using Framework.ModelBase;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.UI.SystemSetting.Properties;
using Framework.Utility;
using System.Threading;
using System.Reflection;
using DevExpress.XtraEditors;
using ErrorCode = Framework.Global.Enviroment.ErrorCode;

namespace ElsaFen.MC.UI.SystemSetting
{
    /// <summary>
    /// UserModule
    /// </summary>
    public partial class ucUserModule : ElsaFen.UI.ControlBase.ModuleBase, IActionBase,ICheckData
    {
        /// <summary>
        /// Set by ReloadLanguage. It is the message shown when a required field is blank, both by
        /// the validation rules and by ValidateInputData.
        /// </summary>
        private string errorText = string.Empty;

        #region UserModel

        /// <summary>
        /// currentUser is the record being edited, and it can be replaced by the role-bearing copy
        /// from UserBLL. historyUser is the record DeleteData(cancel: true) reloads. cloneUser is
        /// the snapshot ChangedData compares against.
        /// </summary>
        private User currentUser;
        private User historyUser;
        private User cloneUser;

        #endregion

        #region 指纹

        TemplateBLL tempBLL = new TemplateBLL();
        private string FingerVer = "10";
        private static int EmEnrollCount = 3;
        private int DivisionFP = 10;
        private int curFinger = 0;
        private int EnrollMode = 1;
        private const string Finger10 = "10";
        private const string Finger9 = "9";
        private int fpcHandle = 0;
        /// <summary>
        /// EmEnrollCount is static, so it is initialised before this instance field, and the field
        /// starts at 3.
        /// </summary>
        private int EmEnrollIndex = EmEnrollCount;
        private bool SensorOK = false;
        /// <summary>
        /// Per-finger state indexed 0 to 9, the same numbers as the finger labels' Tag values. 0
        /// means no template and 2 means one is stored; the click handler starts enrolling on 0 and
        /// offers deletion on 2.
        /// </summary>
        private byte[] FingersStatus = new byte[10];
        private string template_type = Finger10;
        private string currentStaffCode = string.Empty;
        private int position_step = 0;

        #endregion

        #region Construct
        public ucUserModule()
        {
            InitializeComponent();
        }
        #endregion


        #region 初始化
        private void UserModel_Load(object sender, EventArgs e)
        {
            // Must come before InitValidationRules. The rule copies the current errorText string
            // when it is built, so a later reload does not update it.
            this.ReloadLanguage();
            InitValidationRules();
            // In manual mode the provider validates only when asked, so typing shows no automatic
            // error icons; ValidateInputData reports errors through dxErrorProvider1 instead.
            dxValidationProvider1.ValidationMode = ValidationMode.Manual;
            this.dxValidationProvider1.SetIconAlignment(this.txt_UserName, ErrorIconAlignment.MiddleRight);
            this.dxValidationProvider1.SetIconAlignment(this.txt_Password, ErrorIconAlignment.MiddleRight);
            this.dxValidationProvider1.SetIconAlignment(this.edtEmail, ErrorIconAlignment.MiddleRight);

            //绑定角色列表
            RoleBLL roleBll = new RoleBLL();
            // DisplayMember and ValueMember name columns of whatever GetMainFields returns.
            // SelectedRole compares the "id" value with Role.id.
            this.chkList_Role.DataSource = roleBll.GetMainFields();
            this.chkList_Role.DisplayMember = "role_name";
            this.chkList_Role.ValueMember = "id";

            // The bar's maximum equals the press count shown in the enrollment message, three by
            // default.
            this.progressBarControl1.Properties.Maximum = EmEnrollCount;

            try
            {
            }
            catch
            {
            }
        }

        private void LoadEnrollFP()
        {
            int n = 0;
            int day_pass = 0;

            if (currentUser.templateList != null)
            {
                // An entry with template_no 99 is counted in day_pass and skipped, so it never
                // marks a finger. Any other entry with non-empty template text sets that finger's
                // status to 2. no_index must lie between 0 and 9 to fit FingersStatus.
                for (int i = 0, j = currentUser.templateList.Count; i < j; i++)
                {
                    if (currentUser.templateList[i].template_no == 99)
                    {
                        day_pass++;
                        continue;
                    }
                    var no_index = currentUser.templateList[i].template_no_index;
                    var content = currentUser.templateList[i].template;
                    if (!string.IsNullOrEmpty(content))
                    {
                        FingersStatus[no_index] = 2;
                    }
                    n++;
                }
                // Redraws all ten labels from FingersStatus, including fingers still at 0 that
                // were reset by ResetData.
                LoadTemplatePic();
            }
        }

        #endregion

        #region CheckData Interface

        #region InitValidationRules
        /// <summary>
        /// 初始化验证规则
        /// </summary>
        private void InitValidationRules()
        {
            ConditionValidationRule notEmptyRule = new ConditionValidationRule();
            notEmptyRule.ConditionOperator = ConditionOperator.IsNotBlank;
            notEmptyRule.ErrorText = errorText;

            dxValidationProvider1.SetValidationRule(this.txt_UserName, notEmptyRule);
            dxValidationProvider1.SetValidationRule(this.txt_Password, notEmptyRule);
            dxValidationProvider1.SetValidationRule(this.edtEmail, notEmptyRule);
        }
        #endregion

        #region Reload Language
        public void ReloadLanguage()
        {
            // crm resolves the key to display text. ReloadLanguage only refreshes errorText; rules
            // built earlier keep their old message.
            this.errorText = crm.GetString("MsgShouldInput");
        }
        #endregion

        #region ResetData
        /// <summary>
        /// Clears every editor and all role ticks, sets every finger back to status 0, and hides
        /// the enrollment progress. LoadData, AppendNewData and DeleteData call it before changing
        /// currentUser.
        /// </summary>
        private void ResetData()
        {
            this.txtConfirmPwd.Text = string.Empty;
            this.txt_UserName.Text = string.Empty;
            this.txt_Password.Text = string.Empty;
            this.edtEmail.Text = string.Empty;
            this.mEdit_Remark.Text = string.Empty;
            // ResetData sets the user name to empty text, which raises
            // txt_UserName_EditValueChanged and re-enables the editor after "admin" has disabled
            // it.
            this.chkList_Role.UnCheckAll();
            this.InitialFingersStatus();
            this.CancelEnroll();
        }
        #endregion

        #region RemoveError
        /// <summary>
        /// 清除窗体中控件的错误提示信息
        /// </summary>
        private void RemoveError()
        {
            dxValidationProvider1.RemoveControlError(this.txt_UserName);
            dxValidationProvider1.RemoveControlError(this.txt_Password);
            dxValidationProvider1.RemoveControlError(this.edtEmail);
            dxErrorProvider1.ClearErrors();
        }
        #endregion

        #region LoadUserData
        /// <summary>
        /// 加载用户
        /// </summary>
        public bool LoadData(object model)
        {
            // The editors are filled from the passed model, but currentUser is then replaced by
            // the result of GetUserRole. Roles and templates therefore come from that reloaded
            // record, while historyUser keeps the model as passed.
            RemoveError();
            ResetData();

            historyUser = currentUser = model as User;
            if (currentUser != null)
            {
                this.txt_UserName.Text = currentUser.username;
                this.txt_Password.Text = currentUser.user_pwd;
                this.txtConfirmPwd.Text = currentUser.user_pwd;
                this.edtEmail.Text = currentUser.user_email;
                this.mEdit_Remark.Text = currentUser.remark;

                // 角色信息
                currentUser = new UserBLL().GetUserRole(currentUser.id);
                SelectedRole();
            }
            // Covers both a model that is not a User and a GetUserRole call that returns null. In
            // either case deleting is blocked and false is returned.
            if (currentUser == null)
            {
                CCurrentRecord.AllowDelete = false;
                return false;
            }
            LoadEnrollFP();
            this.txt_UserName.Focus();
            
            // Id 105 can never be deleted. The method returns false for it and for any user whose
            // trimmed name is "admin", even though the form has been filled.
            CCurrentRecord.AllowDelete = currentUser.id == 105 ? false : true;
            if (currentUser.id == 105 || currentUser.username.Trim() == "admin")
                return false;
            return true;
        }

        /// <summary>
        /// 选中角色
        /// </summary>
        private void SelectedRole()
        {
            // For each role the user has, the inner loop scans the items until GetItem returns
            // null. int.Equals(object) is true only when the item value is a boxed int with the
            // same number, so a value stored as another numeric type never matches.
            this.chkList_Role.UnCheckAll();
            if (currentUser != null && currentUser.roleList != null)
            {
                for (int i = 0, j = currentUser.roleList.Count; i < j; i++)
                {
                    for (int n = 0; chkList_Role.GetItem(n) != null; n++)
                    {
                        int id = currentUser.roleList[i].id;
                        object value = chkList_Role.GetItemValue(n);
                        if (id.Equals(value))
                        {
                            chkList_Role.SetItemCheckState(n, CheckState.Checked);
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region AppendNewData
        public bool AppendNewData()
        {
            ResetData();
            if (currentUser != null)
            {
                // Keeps the previously shown record so that a cancel through DeleteData can reload
                // it.
                historyUser = currentUser;
            }
            currentUser = new User();
            // Ticks the first role so a new user passes the "at least one role" check unless that
            // tick is removed.
            this.chkList_Role.SetItemCheckState(0, CheckState.Checked);
            RemoveError();
            this.txt_UserName.Focus();
            return true;
        }

        #endregion

        #region Save
        public bool Save()
        {
            if (currentUser == null)
            {
                currentUser = new User();
            }
            // The checks run in this order: password confirmation, email format, then
            // ValidateInputData. The first failure sets its error and stops, and currentUser is
            // changed only after all of them pass.
            if (this.txtConfirmPwd.Text != this.txt_Password.Text)
            {
                this.dxErrorProvider1.SetError(this.txtConfirmPwd, "确认密码不一致", ErrorType.Default);
                return false;
            }
            if(!IsEmail(this.edtEmail.Text))
            {
                this.dxErrorProvider1.SetError(this.edtEmail, "邮箱格式不正确", ErrorType.Default);
                return false;
            }
            if (ValidateInputData())
            {
                currentUser.username = this.txt_UserName.Text;
                currentUser.user_pwd = this.txt_Password.Text;
                currentUser.user_email = this.edtEmail.Text;
                currentUser.remark = this.mEdit_Remark.Text;

                // The role list is rebuilt from the ticked items each time, so roles unticked in
                // the form are dropped. Each ticked item is cast to Role before it is added.
                if (currentUser.roleList != null)
                {
                    currentUser.roleList.Clear();
                }
                else
                {
                    currentUser.roleList = new List<Role>();
                }
                for (int n = 0; chkList_Role.GetItem(n) != null; n++)
                {
                    if (CheckState.Checked.Equals(chkList_Role.GetItemCheckState(n)))
                    {
                        Role role = chkList_Role.GetItem(n) as Role;
                        currentUser.roleList.Add(role);
                    }
                }
                if (this.currentUser.roleList == null || this.currentUser.roleList.Count == 0)
                {
                    this.dxErrorProvider1.SetError(this.chkList_Role, "请选择角色", ErrorType.Default);
                    return false;
                }
                return true;
            }
            return false;
        }
        #endregion

        #region 保存数据
        /// <summary>
        /// Save only copies and checks the form. SaveNewData does the database write, and it is
        /// reached only when Save returns true.
        /// </summary>
        public object SaveData(out bool isNew)
        {
            isNew = false;
            if (this.Save())
            {
                return this.SaveNewData(out isNew);
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region Delete
        public bool DeleteData(bool cancel = false)
        {
            bool result = false;
            // The form is cleared first in both modes. With cancel, the kept historyUser is shown
            // again through LoadData, or all references are cleared when there is none. A cancel
            // never deletes, so result stays false.
            ResetData();
            if (cancel)
            {
                if (historyUser != null)
                {
                    LoadData(historyUser);
                }
                else
                {
                    CCurrentRecord.AllowDelete = false;
                    currentUser = null;
                    cloneUser = null;
                }
            }

            var bll = new UserBLL();
            // Without cancel the shown user is deleted, unless it was never stored or is the
            // protected admin that LoadData refuses.
            if (!cancel && currentUser != null && currentUser.id != 0 && CCurrentRecord.AllowDelete && currentUser.username.Trim() != "admin")
            {
                result = bll.DeleteUser(currentUser) == ErrorCode.Succeed;
                if (result)
                {
                    // Only a delete that returned Succeed is logged. The logged name is read
                    // before currentUser is nulled on the next lines.
                    EventLogBLL.CreateLog("User", "删除", string.Format(crm.GetString("logDeleteUser"), currentUser.username));
                    CCurrentRecord.AllowDelete = false;
                    historyUser = currentUser = cloneUser = null;
                }
            }
            return result;
        }
        #endregion

        #region CheckData
        /// <summary>
        /// 检查数据是否为空
        /// </summary>
        /// <returns>数据合法,返回true;数据验证不通过,返回false</returns>
        private bool ValidateInputData()
        {
            // Clearing first means only the first failing field shows an error after each call.
            dxErrorProvider1.ClearErrors();
            if (string.IsNullOrEmpty(this.txt_UserName.Text.Trim()))
            {
                dxErrorProvider1.SetError(this.txt_UserName, this.errorText, ErrorType.Default);
                return false;
            }
            else if (this.txt_UserName.Text.Trim().Length > 20)
            {
                dxErrorProvider1.SetError(this.txt_UserName, crm.GetString("UserNameLengthLessThanTwenty"), ErrorType.Default);
                return false;
            }
            if (string.IsNullOrEmpty(this.txt_Password.Text.Trim()))
            {
                dxErrorProvider1.SetError(this.txt_Password, this.errorText, ErrorType.Default);
                return false;
            }
            else if (this.txt_Password.Text.Trim().Length > 20)
            {
                dxErrorProvider1.SetError(this.txt_Password, crm.GetString("PasswordLessThanTwenty"), ErrorType.Default);
                return false;
            }
            else
            {
                // A missing role is reported in a message box rather than as an icon. Save repeats
                // the role check afterwards with an error on the list.
                int isRoleCount = 0;
                for (int n = 0; chkList_Role.GetItem(n) != null; n++)
                {
                    if (CheckState.Checked.Equals(this.chkList_Role.GetItemCheckState(n)))
                    {
                        isRoleCount++;
                    }
                }
                if (isRoleCount == 0)
                {
                    XtraMessageBoxHelper.Error(crm.GetString("NoRole", "Need select one role at least"));
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Change Data
        public bool ChangedData(out bool valid)
        {
            valid = true;
            if (currentUser == null)
            {
                return false;
            }
            // The deep copy is taken before Save writes the form into currentUser, so it holds the
            // state as last loaded or saved. The result is false when there is no user, or when
            // the form is valid and User.Equals finds no difference. It is true with valid set to
            // false when Save fails.
            cloneUser = SerializationHelper.DeepClone(currentUser) as User;

            if (Save())
            {
                if (cloneUser.Equals(currentUser))
                {
                    return false;
                }
            }
            else
            {
                valid = false;
            }
            return true;
        }
        #endregion

        #region SaveNewData
        public object SaveNewData(out bool isNew)
        {
            bool RunSucceed = false;
            isNew = false;
            UserBLL bll = new UserBLL();
            ErrorCode varErrorCode;
            // Id 0 means the record has not been stored yet, so it is created and isNew is
            // reported. Any other id is updated in place.
            if (currentUser.id.Equals(0))
            {
                isNew = true;
                varErrorCode = bll.CreateUser(currentUser);
                if (varErrorCode == ErrorCode.Succeed)
                {
                    EventLogBLL.CreateLog("User", "增加", string.Format(crm.GetString("logAddUser"), currentUser.username));
                }
            }
            else
            {
                varErrorCode = bll.UpdateUser(currentUser);
                if (varErrorCode == ErrorCode.Succeed)
                {
                    EventLogBLL.CreateLog("User", "修改", string.Format(crm.GetString("logUpdateUser"), currentUser.username));

                    //如果当前登录的账号资料被修改，需要重新赋值登录账号
                    if (currentUser.id == LoginManagement.loginUser.First().id)
                    {
                        var loginManagment = new LoginManagement(this.txt_UserName.Text, this.txt_Password.Text);
                    }

                }
            }
            // Only a duplicate name and code 404 get an error on the name field. Any other failure
            // code returns null with no message.
            if (varErrorCode == ErrorCode.RepeatUser)
            {
                this.dxErrorProvider1.SetError(txt_UserName, crm.GetString("UserModel_NameRepeat"), ErrorType.Default);
            }
            else if ((int)varErrorCode == 404)
            {
                this.dxErrorProvider1.SetError(txt_UserName, crm.GetString("DataNotExist"), ErrorType.Default);
            }
            else if (varErrorCode == ErrorCode.Succeed)
            {
                RunSucceed = true;
            }
            if (RunSucceed)
            {
                return currentUser;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #endregion

        #region Event

        private void chkList_Role_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            // Unticks everything before the new tick lands, so at most one role is ticked at a
            // time. The untick events carry Unchecked, so this branch does not run again for them.
            if (e.NewValue == CheckState.Checked)
            {
                this.chkList_Role.UnCheckAll();
            }
        }

        private void EmployeeModule_ParentChanged(object sender, EventArgs e)
        {
        }

        #region     指纹

        private void SetControlPosition(int pos)
        {
            // BeginInvoke queues the update on the control's UI thread and returns at once. It
            // needs the window handle to exist already.
            this.BeginInvoke(new ThreadStart(() =>
            {
                this.progressBarControl1.Position = pos;
                this.progressBarControl1.Refresh();
            }));
        }

        private void SetlblFPMessageStr(string msg)
        {
            this.BeginInvoke(new ThreadStart(() =>
            {
                this.lblFPMessage.Text = msg;
                this.lblFPMessage.Refresh();
            }));
        }

        /// <summary>
        /// The StaffCode argument is not read. Deletion goes to the first template whose
        /// template_no_index equals the finger number and whose DeleteTemplate call returns
        /// Succeed. That entry's status and picture are reset and it is removed from templateList,
        /// so the loop must stop there.
        /// </summary>
        private void DeleteEnrolledTmp(string StaffCode, int FingerID)
        {
            string tipsMessage = string.Empty;
            tipsMessage = crm.GetString("MsgSureToDeleteTmp");
            if (XtraMessageBoxHelper.ConfirmYesNo(tipsMessage) == DialogResult.Yes)
            {
                int FingerTmpID = 0;
                var count = currentUser.templateList.Count;
                for (int i = 0; i < count; i++)
                {
                    if (currentUser.templateList[i].template_no_index.Equals(FingerID))
                    {
                        ErrorCode errCode = tempBLL.DeleteTemplate(currentUser.templateList[i], true);
                        if (errCode == ErrorCode.Succeed)
                        {
                            FingersStatus[FingerID] = 0;
                            ChangeFingerPic(FingerID, 0);

                            FingerTmpID = currentUser.templateList[i].id;
                            currentUser.templateList.RemoveAt(i);
                            break;
                        }
                    }
                }
                if (fpcHandle > 0)
                {
                }
            }
        }

        private void SetFingerEnable(bool enable)
        {
        }

        private void InitialFingersStatus()
        {
            // Sets all ten fingers to status 0 and redraws each one, for example with resource
            // "Finger00" for finger 0.
            for (int i = 0; i < 10; i++)
            {
                FingersStatus[i] = 0;
                ChangeFingerPic(i, 0);
            }
        }

        private void LoadTemplatePic()
        {
            for (int i = 0; i < 10; i++)
            {
                ChangeFingerPic(i, FingersStatus[i]);
            }
        }

        private void ChangeFingerPic(int FingerID, byte StatusID)
        {
            // The resource name is "Finger", then the status, then the finger number; status 2 on
            // finger 7 gives "Finger27". The control search covers only the group box's direct
            // children, and the picture changes only when a control with that name is found there.
            var img_file = string.Format("{0}{1}{2}", "Finger", StatusID, FingerID);
            var controls = grpEnrollFinger.Controls.Find(string.Format("{0}{1}", "picEdtFinger", FingerID), false);
            if (controls.Length > 0)
            {
                var picedt = controls[0] as DevExpress.XtraEditors.LabelControl;
                BeginInvoke(new ThreadStart(() =>
                {
                    picedt.Appearance.Image = GetImage(img_file);
                }));
            }
        }

        /// <summary>
        /// Finds the resource by property name through reflection. It returns null when the name is
        /// null, no property has that name, or the value is not a Bitmap.
        /// </summary>
        public System.Drawing.Bitmap GetImage(string fileName)
        {
            var res = new Properties.Resources();
            Type t = res.GetType();
            if (fileName == null) return null;

            PropertyInfo pi = t.GetProperty(fileName);
            if (pi == null) return null;

            return pi.GetValue(res, null) as System.Drawing.Bitmap;
        }

        /// <summary>
        /// 指纹
        /// </summary>
        private void picEdtFinger0_Click(object sender, EventArgs e)
        {
            // One handler serves all ten labels, and the finger number is parsed from the label's
            // Tag text, "0" to "9".
            int FingerID = int.Parse((sender as DevExpress.XtraEditors.LabelControl).Tag.ToString());
            byte FingerStatus = FingersStatus[FingerID];
            curFinger = FingerID;
            currentStaffCode = "10001";

            // Redraws every finger first, which clears the status-1 picture left by any earlier
            // enrollment that was started.
            LoadTemplatePic();

            if (!SensorOK)
            {
                XtraMessageBoxHelper.Error(crm.GetString("MsgTerminalDisconnect"));
                return;
            }

            // Status 0 starts enrollment and status 2 asks to delete the stored template. Any
            // other status does nothing.
            switch (FingerStatus)
            {
                case 0:
                    if (currentUser == null)
                    {
                        currentUser = new User();
                    }
                    // Templates can only be enrolled for a stored user, so an unsaved record with
                    // id 0 is refused.
                    if (currentUser.id == 0)
                    {
                        XtraMessageBoxHelper.Error(crm.GetString("SaveEmployeeFirst"));
                        return;
                    }
                    if (SensorOK)
                    {
                        ChangeFingerPic(FingerID, 1);

                        position_step = 0;
                        SetControlPosition(0);

                        EmEnrollIndex = EmEnrollCount;
                        // The message shows EmEnrollIndex, which has just been reset to
                        // EmEnrollCount.
                        lblFPMessage.Text = string.Format(crm.GetString("MsgPressTimes"), EmEnrollIndex);
                        progressBarControl1.Visible = true;
                    }
                    break;
                case 2:
                    DeleteEnrolledTmp(currentStaffCode, FingerID);
                    break;
            }
        }

        /// <summary>
        /// 取消登记
        /// </summary>
        private void CancelEnroll()
        {
            // Does nothing unless SensorOK is true, so the progress bar and message stay as they
            // were.
            if (SensorOK)
            {
                this.progressBarControl1.Visible = false;
                position_step = 0;
                SetControlPosition(0);
                lblFPMessage.Text = crm.GetString("MsgSelectFinger");

                LoadTemplatePic();
            }
        }

        private void EmployeeModelCancelEnroll_Click(object sender, EventArgs e)
        {
            CancelEnroll();
        }

        private void txtConfirmPwd_EditValueChanged(object sender, EventArgs e)
        {
            // ClearErrors removes every error on the provider, including those on other fields,
            // before the mismatch is checked again.
            dxErrorProvider1.ClearErrors();
            if (this.txtConfirmPwd.Text != this.txt_Password.Text)
            {
                this.dxErrorProvider1.SetError(this.txtConfirmPwd, "确认密码不一致", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
            }
        }

        private bool IsEmail(string value)
        {
            if (string.IsNullOrEmpty(value))
                return true;
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
        }

      
        #endregion     



     
       


        private void edtEmail_EditValueChanged(object sender, EventArgs e)
        {
            // As with the password check, every error on the provider is cleared, not only the
            // email error.
            dxErrorProvider1.ClearErrors();
            if (!IsEmail(this.edtEmail.Text))
            {
                this.dxErrorProvider1.SetError(this.edtEmail, "邮箱格式不正确", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
            }
        }
        #endregion

        private void txt_UserName_EditValueChanged(object sender, EventArgs e)
        {
            // The comparison is exact, so " admin" or "Admin" keeps the editor enabled. Once
            // disabled it cannot be typed into, and it stays so until the text is set in code.
            if (txt_UserName.Text =="admin")
            {
                txt_UserName.Enabled = false;
            }else
            {
                txt_UserName.Enabled = true;
            }
        }

     
           
        
    }
}
