/*
 * Shows a checkbox tree of device areas under one company root. An issue record is fetched in the
 * background and its areas are pre-checked, and saving writes the checked areas back as that
 * record. Load builds the tree from deviceBiz while a BackgroundWorker fetches the record through
 * issueBLL, and the record reaches SetModel on the UI thread via ProgressChanged. Every node goes
 * through AddNode into the nodes list, which getModel scans when saving. AfterCheck keeps parent
 * and child marks in step, and detaches itself while it changes other nodes.
 */
namespace ElsaFen.MC.Controls.IssueManage
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using Framework.Delegate;
    using Framework.IBIZBase;
    using Framework.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ElsaFen.Common.Entities;
    using ElsaFen.MC.BLL.SystemSetting;
    using ElsaFen.MC.IBIZ;
    using ElsaFen.UI.ControlBase;
    using ElsaFen.UI.ControlsBase;
    using ElsaFen.UI.ControlsHelp;

    public class ucTempIssue : ModuleBase
    {
        private string shouldInput;
        private string codeRepeat;
        private string invalidValue;
        private string addSuccess;
        private string updateSuccess;
        private string addFailed;
        private string updateFailed;
        private string ShoudBigthanEndTime;
        private PanelControl panelControl_right;
        /// <summary>
        /// Created from a type name and an assembly name by Framework.Utility.fun.CreateObj and
        /// cast to IIssueManage. Both the background fetch and the save go through it.
        /// </summary>
        private IIssueManage issueBLL = (IIssueManage)Framework.Utility.fun.CreateObj("ElsaFen.MC.BLL.IssueManage.Issue", "ElsaFen.MC.BLL.IssueManage");
        private DeviceAreaBLL deviceBiz = new DeviceAreaBLL();
        /// <summary>
        /// Filled in Load as the source of the area nodes, with each area becoming one child of the
        /// company root.
        /// </summary>
        private List<park_device_area> currentListDeviceArea = new List<park_device_area>();
        private PanelControl panelControl1;
        private TreeView tvDeviceArea;
        private ErrorProvider errorProvider;
        private ImageList imgs;
        private bool BathIssueFlag = false;
        private string oldPin = string.Empty;
        private System.ComponentModel.BackgroundWorker bgw = new BackgroundWorker();
        private Panel pnlEditDept;
        private LabelControl lblIssueTemp;
        private Panel panel1;
        private ElsaFen.UI.ControlsBase.SimpleButton btnSave;
        /// <summary>
        /// Shared state. DoWork replaces it on the worker thread, possibly with null. SetModel
        /// replaces it again, and getModel edits it in place before saving.
        /// </summary>
        private IssueManage currentIssueInfo = new IssueManage();
        private static Predicate<park_car_type> dw;
        /// <summary>
        /// A flat record of every node AddNode has attached, the root included. getModel reads
        /// check state from here rather than walking the tree.
        /// </summary>
        private List<TreeNode> nodes = new List<TreeNode>();
        private Panel panel2;
        private System.ComponentModel.IContainer components = null;

        public ucTempIssue()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// RunWorkerAsync starts before loadTreeView, but the worker's progress reports are posted
        /// to this UI thread. SetModel therefore cannot run until Load has returned and the tree
        /// exists.
        /// </summary>
        private void frmCardType_Load(object sender, EventArgs e)
        {
            this.shouldInput = crm.GetString("MsgShouldInput", "");
            this.codeRepeat = crm.GetString("MsgCodeRepeat", "");
            this.invalidValue = crm.GetString("MsgInvalidValue", "");
            this.addSuccess = crm.GetString("AddSuccessfully", "");
            this.addFailed = crm.GetString("AddFailed", "");
            this.updateSuccess = crm.GetString("UpdateSuccessfully", "");
            this.updateFailed = crm.GetString("UpdateFailed", "");
            this.ShoudBigthanEndTime = crm.GetString("ShoudBigthanEndTime", "");
            this.lblIssueTemp.Text = crm.GetString("TempIssue", "");
            this.currentListDeviceArea = this.deviceBiz.Get();
            this.bgw.DoWork += new DoWorkEventHandler(this.bgw_DoWork);
            this.bgw.ProgressChanged += new ProgressChangedEventHandler(this.bgw_ProgressChanged);
            this.bgw.WorkerSupportsCancellation = true;
            this.bgw.WorkerReportsProgress = true;
            this.bgw.RunWorkerAsync();
            this.loadTreeView(this.currentListDeviceArea);
        }

        public void ReloadLanguage()
        {
        }

        /// <summary>
        /// Runs on the UI thread. The IsDisposed check skips the update if the control was disposed
        /// while the worker was still fetching.
        /// </summary>
        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                switch (e.ProgressPercentage)
                {
                    case 1:
                        this.loadTreeView(this.currentListDeviceArea);
                        break;

                    case 2:
                        this.SetModel((IssueManage)e.UserState);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs off the UI thread. It hands the record to bgw_ProgressChanged with code 2 and
        /// reports nothing when the lookup returns null.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            this.currentIssueInfo = this.issueBLL.GetByCarNO("");
            if (this.currentIssueInfo != null)
                this.bgw.ReportProgress(2, this.currentIssueInfo);
        }

        /// <summary>
        /// Clears the tree and rebuilds it two levels deep. The root is named and captioned with
        /// the company name (Tag "company", image 1), and each area becomes a child (Tag the area,
        /// image 3). Children locate the root by name with Nodes.Find, so the root must be added
        /// first.
        /// </summary>
        private void loadTreeView(List<park_device_area> list)
        {
            this.tvDeviceArea.CheckBoxes = true;
            this.tvDeviceArea.Nodes.Clear();
            this.AddTreeNode(null, EnvironmentInfo.CurrentSystemInfo.CompanyName, EnvironmentInfo.CurrentSystemInfo.CompanyName, false, "company", 1);
            foreach (park_device_area area in list)
            {
                this.AddTreeNode(this.tvDeviceArea.Nodes.Find(EnvironmentInfo.CurrentSystemInfo.CompanyName, true)[0], area.name, area.name, false, area, 3);
            }
            this.tvDeviceArea.ExpandAll();
        }

        /// <summary>
        /// Starts from the current record. When there is none, it uses a new record with no car
        /// number, the card type whose code is "01", and start and end times of now. The area list
        /// is always rebuilt from the checked nodes whose Tag is an area, so the root never enters
        /// it.
        /// </summary>
        private IssueManage getModel()
        {
            IssueManage info = this.currentIssueInfo;
            if (this.currentIssueInfo == null)
            {
                info = new IssueManage
                {
                    ParkCarNO = null,
                    park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01"),
                    strat_time = DateTime.Now,
                    end_time = DateTime.Now
                };
            }
            info.park_device_areaList = new List<park_device_area>();
            info.register_time = DateTime.Now;
            foreach (TreeNode node in this.nodes)
            {
                if (node.Tag is park_device_area && node.Checked)
                {
                    info.park_device_areaList.Add((park_device_area)node.Tag);
                }
            }
            return info;
        }

        /// <summary>
        /// Checks every node below the root whose Name equals an area name, and each assignment
        /// raises tvDeviceArea_AfterCheck, which also updates the root's mark. Needs loadTreeView
        /// to have run so Nodes[0] exists.
        /// </summary>
        private void SetModel(IssueManage info)
        {
            this.currentIssueInfo = info;
            foreach (park_device_area area in info.park_device_areaList)
            {
                TreeNode[] sourceArray = this.tvDeviceArea.Nodes[0].Nodes.Find(area.name, true);
                foreach (TreeNode node2 in sourceArray)
                {
                    node2.Checked = true;
                }
            }
        }

        /// <summary>
        /// The node's Name is the key Nodes.Find uses in loadTreeView and SetModel, and its Tag
        /// carries the value getModel collects.
        /// </summary>
        public TreeNode AddTreeNode(TreeNode parentNode, string nodeName, string nodeText, bool isChecked, object nodeValue, int imageIndex)
        {
            TreeNode aNode = new TreeNode(nodeText);
            aNode.ImageIndex = imageIndex;
            aNode.SelectedImageIndex = imageIndex;
            aNode.Name = nodeName;
            aNode.Tag = nodeValue;
            aNode.Checked = isChecked;
            this.AddNode(parentNode, aNode);
            return aNode;
        }

        /// <summary>
        /// When called off the UI thread it re-invokes itself through Invoke, so the tree and the
        /// nodes list change only on the UI thread.
        /// </summary>
        private void AddNode(TreeNode parentNode, TreeNode aNode)
        {
            if (this.tvDeviceArea.InvokeRequired)
            {
                TwoParamsHandler<TreeNode, TreeNode> method = new TwoParamsHandler<TreeNode, TreeNode>(this.AddNode);
                this.Invoke(method, new object[] { parentNode, aNode });
            }
            else
            {
                this.nodes.Add(aNode);
                if (parentNode == null)
                {
                    this.tvDeviceArea.Nodes.Add(aNode);
                }
                else
                {
                    parentNode.Nodes.Add(aNode);
                }
            }
        }

        public void RefreshTree()
        {
            this.tvDeviceArea.ExpandAll();
        }

        /// <summary>
        /// Add's return value is treated as a count: above zero reports success, while zero or
        /// below reports failure.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.errorProvider.Clear();
            int num = this.issueBLL.Add(this.getModel());
            if (num > 0)
            {
                XtraMessageBoxHelper.Information(crm.GetString("SaveSuccuss", ""));
            }
            else
            {
                XtraMessageBoxHelper.Error(crm.GetString("SaveFailed", ""));
            }
        }

        /// <summary>
        /// Returns true only when every sibling of n, n included, is checked. n must have a parent.
        /// </summary>
        private bool nextCheck(TreeNode n)
        {
            foreach (TreeNode node in n.Parent.Nodes)
            {
                if (!node.Checked)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Each assignment raises AfterCheck unless that handler is detached, which
        /// tvDeviceArea_AfterCheck does before calling this.
        /// </summary>
        private void cycleChild(TreeNode tn, bool check)
        {
            if (tn.Nodes.Count != 0)
            {
                foreach (TreeNode node in tn.Nodes)
                {
                    node.Checked = check;
                    this.cycleChild(node, check);
                }
            }
        }
        /// <summary>
        /// Only the direct parent is updated, which covers the two-level tree. For example, with
        /// areas A and B, if A is checked and B is not, the root is unchecked. Once B is checked
        /// too, the root is checked.
        /// </summary>
        private void cycleParent(TreeNode tn, bool check)
        {
            if (tn.Parent != null)
            {
                if (this.nextCheck(tn))
                {
                    tn.Parent.Checked = true;
                }
                else
                {
                    tn.Parent.Checked = false;
                }
            }
        }

        /// <summary>
        /// Selecting any node that has a Tag checks it. The root's Tag is "company", so selecting
        /// the root checks it, and through AfterCheck every area.
        /// </summary>
        private void tvDeviceArea_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag == null)
                return;
            e.Node.Checked = true;
        }

        /// <summary>
        /// Detached during its own work so the changes made by cycleChild and cycleParent do not
        /// call it again, then reattached at the end.
        /// </summary>
        private void tvDeviceArea_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.tvDeviceArea.AfterCheck -= new TreeViewEventHandler(this.tvDeviceArea_AfterCheck);
            if (e.Node.Checked)
            {
                // AfterSelect is detached while the checked node becomes selected, so the
                // selection does not run tvDeviceArea_AfterSelect.
                this.tvDeviceArea.AfterSelect -= new TreeViewEventHandler(this.tvDeviceArea_AfterSelect);
                this.tvDeviceArea.SelectedNode = e.Node;
                this.tvDeviceArea.AfterSelect += new TreeViewEventHandler(this.tvDeviceArea_AfterSelect);
                this.cycleChild(e.Node, true);
                if (e.Node.Parent != null)
                {
                    if (this.nextCheck(e.Node))
                        this.cycleParent(e.Node, true);
                    else
                        this.cycleParent(e.Node, false);
                }
            }
            else if (!e.Node.Checked)
            {
                // Unchecking clears all descendants and the parent, while siblings keep their
                // marks.
                this.cycleChild(e.Node, false);
                this.cycleParent(e.Node, false);
            }
            this.tvDeviceArea.AfterCheck += new TreeViewEventHandler(this.tvDeviceArea_AfterCheck);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a header label on top, the area tree filling the middle and the save button at
        /// the bottom. The placeholder root node added here is removed when loadTreeView clears the
        /// tree.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode node = new TreeNode("ElsaFen");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTempIssue));
            this.panelControl_right = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.pnlEditDept = new System.Windows.Forms.Panel();
            this.lblIssueTemp = new DevExpress.XtraEditors.LabelControl();
            this.tvDeviceArea = new System.Windows.Forms.TreeView();
            this.imgs = new System.Windows.Forms.ImageList();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_right)).BeginInit();
            this.panelControl_right.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlEditDept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_right
            // 
            this.panelControl_right.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.panelControl_right.Appearance.Options.UseBackColor = true;
            this.panelControl_right.AutoSize = true;
            this.panelControl_right.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_right.Controls.Add(this.panel2);
            this.panelControl_right.Controls.Add(this.panel1);
            this.panelControl_right.Controls.Add(this.pnlEditDept);
            this.panelControl_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_right.Location = new System.Drawing.Point(0, 0);
            this.panelControl_right.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl_right.Name = "panelControl_right";
            this.panelControl_right.Size = new System.Drawing.Size(696, 504);
            this.panelControl_right.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 392);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 112);
            this.panel1.TabIndex = 16;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(390, 43);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(125, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlEditDept
            // 
            this.pnlEditDept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(224)))), ((int)(((byte)(229)))));
            this.pnlEditDept.Controls.Add(this.lblIssueTemp);
            this.pnlEditDept.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEditDept.Location = new System.Drawing.Point(0, 0);
            this.pnlEditDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlEditDept.Name = "pnlEditDept";
            this.pnlEditDept.Size = new System.Drawing.Size(696, 41);
            this.pnlEditDept.TabIndex = 15;
            // 
            // lblIssueTemp
            // 
            this.lblIssueTemp.Appearance.Font = new System.Drawing.Font("STSong", 11F, System.Drawing.FontStyle.Bold);
            this.lblIssueTemp.Location = new System.Drawing.Point(282, 9);
            this.lblIssueTemp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblIssueTemp.Name = "lblIssueTemp";
            this.lblIssueTemp.Size = new System.Drawing.Size(100, 21);
            this.lblIssueTemp.TabIndex = 12;
            this.lblIssueTemp.Text = "临时车授权";
            // 
            // tvDeviceArea
            // 
            this.tvDeviceArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.tvDeviceArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvDeviceArea.CheckBoxes = true;
            this.tvDeviceArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDeviceArea.FullRowSelect = true;
            this.tvDeviceArea.ImageIndex = 0;
            this.tvDeviceArea.ImageList = this.imgs;
            this.tvDeviceArea.ItemHeight = 25;
            this.tvDeviceArea.Location = new System.Drawing.Point(0, 0);
            this.tvDeviceArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tvDeviceArea.Name = "tvDeviceArea";
            node.Name = "ElsaFen";
            node.Text = "ElsaFen";
            this.tvDeviceArea.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            node});
            this.tvDeviceArea.SelectedImageIndex = 0;
            this.tvDeviceArea.Size = new System.Drawing.Size(696, 351);
            this.tvDeviceArea.TabIndex = 13;
            this.tvDeviceArea.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDeviceArea_AfterCheck);
            this.tvDeviceArea.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDeviceArea_AfterSelect);
            // 
            // imgs
            // 
            this.imgs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgs.ImageStream")));
            this.imgs.TransparentColor = System.Drawing.Color.Transparent;
            this.imgs.Images.SetKeyName(0, "server.ico");
            this.imgs.Images.SetKeyName(1, "park.png");
            this.imgs.Images.SetKeyName(2, "KONSOLE3.ico");
            this.imgs.Images.SetKeyName(3, "clients.ico");
            this.imgs.Images.SetKeyName(4, "workstation1.ico");
            this.imgs.Images.SetKeyName(5, "Default.ico");
            this.imgs.Images.SetKeyName(6, "bus.ico");
            this.imgs.Images.SetKeyName(7, "门禁产品.png");
            this.imgs.Images.SetKeyName(8, "收费产品.png");
            this.imgs.Images.SetKeyName(9, "考勤设备.png");
            this.imgs.Images.SetKeyName(10, "Removable Drive.ico");
            this.imgs.Images.SetKeyName(11, "EYE.ICO");
            this.imgs.Images.SetKeyName(12, "5.ico");
            this.imgs.Images.SetKeyName(13, "门禁设备组.png");
            this.imgs.Images.SetKeyName(14, "485.ico");
            this.imgs.Images.SetKeyName(15, "分控.ico");
            this.imgs.Images.SetKeyName(16, "SingleDoor.ico");
            this.imgs.Images.SetKeyName(17, "1 输入.ico");
            this.imgs.Images.SetKeyName(18, "2 输出.ico");
            this.imgs.Images.SetKeyName(19, "alarmIn.ico");
            this.imgs.Images.SetKeyName(20, "alarmOut.ico");
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelControl_right);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(696, 504);
            this.panelControl1.TabIndex = 21;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tvDeviceArea);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(696, 351);
            this.panel2.TabIndex = 17;
            // 
            // ucTempIssue
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "ucTempIssue";
            this.Size = new System.Drawing.Size(696, 504);
            this.Load += new System.EventHandler(this.frmCardType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_right)).EndInit();
            this.panelControl_right.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlEditDept.ResumeLayout(false);
            this.pnlEditDept.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
