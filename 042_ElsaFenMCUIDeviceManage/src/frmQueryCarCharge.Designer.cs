namespace ElsaFen.MC.UI.DeviceManage
{
    partial class frmQueryCarCharge
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pContentEx = new System.Windows.Forms.Panel();
            this.labelRecordCount = new System.Windows.Forms.Label();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblCarInTime = new DevExpress.XtraEditors.LabelControl();
            this.btnSerch = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.txtCarNO1 = new ElsaFen.UI.ControlBase.txtCarNO();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.layoutView = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colPhoto = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colPhoto1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gcCarNO = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colFullNameBindable1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gcChannelState = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colAddress2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gcEventType = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colEmail2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.dcCarTypeName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colMobilePhone1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gcOutDeviceName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gcOutTime = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gcCharge4 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gcCharge3 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1_2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.Item1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pContentEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPhoto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFullNameBindable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEmail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMobilePhone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Item1)).BeginInit();
            this.SuspendLayout();
            // 
            // pContentEx
            // 
            this.pContentEx.Controls.Add(this.labelRecordCount);
            this.pContentEx.Controls.Add(this.panelControl2);
            this.pContentEx.Controls.Add(this.gridControl1);
            this.pContentEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pContentEx.Location = new System.Drawing.Point(4, 41);
            this.pContentEx.Margin = new System.Windows.Forms.Padding(4);
            this.pContentEx.Name = "pContentEx";
            this.pContentEx.Size = new System.Drawing.Size(1382, 611);
            this.pContentEx.TabIndex = 11;
            // 
            // labelRecordCount
            // 
            this.labelRecordCount.AutoSize = true;
            this.labelRecordCount.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelRecordCount.Location = new System.Drawing.Point(578, 562);
            this.labelRecordCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRecordCount.Name = "labelRecordCount";
            this.labelRecordCount.Size = new System.Drawing.Size(68, 17);
            this.labelRecordCount.TabIndex = 3;
            this.labelRecordCount.Text = "记录数：";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblCarInTime);
            this.panelControl2.Controls.Add(this.btnSerch);
            this.panelControl2.Controls.Add(this.txtCarNO1);
            this.panelControl2.Controls.Add(this.dateEdit2);
            this.panelControl2.Controls.Add(this.dateEdit1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1382, 63);
            this.panelControl2.TabIndex = 2;
            // 
            // lblCarInTime
            // 
            this.lblCarInTime.Location = new System.Drawing.Point(482, 21);
            this.lblCarInTime.Margin = new System.Windows.Forms.Padding(4);
            this.lblCarInTime.Name = "lblCarInTime";
            this.lblCarInTime.Size = new System.Drawing.Size(60, 18);
            this.lblCarInTime.TabIndex = 3;
            this.lblCarInTime.Text = "入场时间";
            // 
            // btnSerch
            // 
            this.btnSerch.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSerch.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSerch.Appearance.Options.UseBackColor = true;
            this.btnSerch.Appearance.Options.UseForeColor = true;
            this.btnSerch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSerch.Location = new System.Drawing.Point(1037, 11);
            this.btnSerch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSerch.Name = "btnSerch";
            this.btnSerch.Size = new System.Drawing.Size(161, 30);
            this.btnSerch.TabIndex = 2;
            this.btnSerch.Click += new System.EventHandler(this.btnSerch_Click);
            // 
            // txtCarNO1
            // 
            this.txtCarNO1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.txtCarNO1.Appearance.Options.UseFont = true;
            this.txtCarNO1.Location = new System.Drawing.Point(281, 11);
            this.txtCarNO1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCarNO1.Name = "txtCarNO1";
            this.txtCarNO1.Size = new System.Drawing.Size(184, 30);
            this.txtCarNO1.TabIndex = 1;
            // 
            // dateEdit2
            // 
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Location = new System.Drawing.Point(796, 17);
            this.dateEdit2.Margin = new System.Windows.Forms.Padding(4);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.Mask.EditMask = "f";
            this.dateEdit2.Size = new System.Drawing.Size(195, 24);
            this.dateEdit2.TabIndex = 0;
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(564, 17);
            this.dateEdit1.Margin = new System.Windows.Forms.Padding(4);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.Mask.EditMask = "f";
            this.dateEdit1.Size = new System.Drawing.Size(195, 24);
            this.dateEdit1.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl1.Location = new System.Drawing.Point(0, 62);
            this.gridControl1.MainView = this.layoutView;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1382, 549);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutView});
            // 
            // layoutView
            // 
            this.layoutView.CardCaptionFormat = "{3}";
            this.layoutView.CardMinSize = new System.Drawing.Size(574, 399);
            this.layoutView.CardVertInterval = 3;
            this.layoutView.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colPhoto,
            this.gcCarNO,
            this.gcChannelState,
            this.gcEventType,
            this.dcCarTypeName,
            this.gcOutDeviceName,
            this.gcOutTime,
            this.gcCharge4,
            this.gcCharge3});
            this.layoutView.FieldCaptionFormat = "{0}";
            this.layoutView.GridControl = this.gridControl1;
            this.layoutView.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colFullNameBindable1});
            this.layoutView.Name = "layoutView";
            this.layoutView.OptionsBehavior.AllowExpandCollapse = false;
            this.layoutView.OptionsBehavior.AllowRuntimeCustomization = false;
            this.layoutView.OptionsBehavior.Editable = false;
            this.layoutView.OptionsBehavior.ReadOnly = true;
            this.layoutView.OptionsFind.AllowFindPanel = false;
            this.layoutView.OptionsFind.FindNullPrompt = "Search CarNO (Ctrl + F)";
            this.layoutView.OptionsFind.ShowClearButton = false;
            this.layoutView.OptionsFind.ShowCloseButton = false;
            this.layoutView.OptionsFind.ShowFindButton = false;
            this.layoutView.OptionsItemText.TextToControlDistance = 2;
            this.layoutView.OptionsMultiRecordMode.MultiRowScrollBarOrientation = DevExpress.XtraGrid.Views.Layout.ScrollBarOrientation.Vertical;
            this.layoutView.OptionsView.AllowHotTrackFields = false;
            this.layoutView.OptionsView.FocusRectStyle = DevExpress.XtraGrid.Views.Layout.FocusRectStyle.None;
            this.layoutView.OptionsView.ShowCardLines = false;
            this.layoutView.OptionsView.ShowHeaderPanel = false;
            this.layoutView.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiRow;
            this.layoutView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcOutTime, DevExpress.Data.ColumnSortOrder.Descending)});
            this.layoutView.TemplateCard = this.layoutViewCard1;
            this.layoutView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.layoutView_CustomColumnDisplayText);
            // 
            // colPhoto
            // 
            this.colPhoto.AppearanceCell.Options.UseTextOptions = true;
            this.colPhoto.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colPhoto.CustomizationCaption = "Photo";
            this.colPhoto.FieldName = "BytePhoto";
            this.colPhoto.LayoutViewField = this.layoutViewField_colPhoto1;
            this.colPhoto.Name = "colPhoto";
            this.colPhoto.OptionsColumn.AllowEdit = false;
            this.colPhoto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPhoto.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_colPhoto1
            // 
            this.layoutViewField_colPhoto1.EditorPreferredWidth = 436;
            this.layoutViewField_colPhoto1.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colPhoto1.MaxSize = new System.Drawing.Size(450, 353);
            this.layoutViewField_colPhoto1.MinSize = new System.Drawing.Size(450, 353);
            this.layoutViewField_colPhoto1.Name = "layoutViewField_colPhoto1";
            this.layoutViewField_colPhoto1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 12, 2, 2);
            this.layoutViewField_colPhoto1.Size = new System.Drawing.Size(450, 353);
            this.layoutViewField_colPhoto1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutViewField_colPhoto1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colPhoto1.TextToControlDistance = 0;
            this.layoutViewField_colPhoto1.TextVisible = false;
            // 
            // gcCarNO
            // 
            this.gcCarNO.Caption = "车牌号码";
            this.gcCarNO.CustomizationCaption = "车牌号码";
            this.gcCarNO.FieldName = "car_number";
            this.gcCarNO.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gcCarNO.LayoutViewField = this.layoutViewField_colFullNameBindable1;
            this.gcCarNO.Name = "gcCarNO";
            this.gcCarNO.OptionsColumn.AllowFocus = false;
            // 
            // layoutViewField_colFullNameBindable1
            // 
            this.layoutViewField_colFullNameBindable1.EditorPreferredWidth = 20;
            this.layoutViewField_colFullNameBindable1.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colFullNameBindable1.Name = "layoutViewField_colFullNameBindable1";
            this.layoutViewField_colFullNameBindable1.Size = new System.Drawing.Size(554, 359);
            this.layoutViewField_colFullNameBindable1.TextSize = new System.Drawing.Size(67, 13);
            this.layoutViewField_colFullNameBindable1.TextToControlDistance = 5;
            // 
            // gcChannelState
            // 
            this.gcChannelState.Caption = "通道类型";
            this.gcChannelState.CustomizationCaption = "通道类型";
            this.gcChannelState.FieldName = "channel_state";
            this.gcChannelState.LayoutViewField = this.layoutViewField_colAddress2;
            this.gcChannelState.Name = "gcChannelState";
            this.gcChannelState.OptionsColumn.AllowFocus = false;
            this.gcChannelState.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcChannelState.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_colAddress2
            // 
            this.layoutViewField_colAddress2.EditorPreferredWidth = 100;
            this.layoutViewField_colAddress2.Location = new System.Drawing.Point(450, 0);
            this.layoutViewField_colAddress2.Name = "layoutViewField_colAddress2";
            this.layoutViewField_colAddress2.Size = new System.Drawing.Size(104, 40);
            this.layoutViewField_colAddress2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField_colAddress2.TextSize = new System.Drawing.Size(60, 18);
            // 
            // gcEventType
            // 
            this.gcEventType.Caption = "事件类型";
            this.gcEventType.CustomizationCaption = "事件类型";
            this.gcEventType.FieldName = "event_type";
            this.gcEventType.LayoutViewField = this.layoutViewField_colEmail2;
            this.gcEventType.Name = "gcEventType";
            this.gcEventType.OptionsColumn.AllowFocus = false;
            this.gcEventType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcEventType.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_colEmail2
            // 
            this.layoutViewField_colEmail2.EditorPreferredWidth = 100;
            this.layoutViewField_colEmail2.Location = new System.Drawing.Point(450, 40);
            this.layoutViewField_colEmail2.Name = "layoutViewField_colEmail2";
            this.layoutViewField_colEmail2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 8, 2);
            this.layoutViewField_colEmail2.Size = new System.Drawing.Size(104, 46);
            this.layoutViewField_colEmail2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField_colEmail2.TextSize = new System.Drawing.Size(60, 18);
            // 
            // dcCarTypeName
            // 
            this.dcCarTypeName.Caption = "车型";
            this.dcCarTypeName.CustomizationCaption = "车型";
            this.dcCarTypeName.FieldName = "CarTypeName";
            this.dcCarTypeName.LayoutViewField = this.layoutViewField_colMobilePhone1;
            this.dcCarTypeName.Name = "dcCarTypeName";
            this.dcCarTypeName.OptionsColumn.AllowFocus = false;
            this.dcCarTypeName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.dcCarTypeName.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_colMobilePhone1
            // 
            this.layoutViewField_colMobilePhone1.EditorPreferredWidth = 100;
            this.layoutViewField_colMobilePhone1.Location = new System.Drawing.Point(450, 86);
            this.layoutViewField_colMobilePhone1.Name = "layoutViewField_colMobilePhone1";
            this.layoutViewField_colMobilePhone1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 8, 2);
            this.layoutViewField_colMobilePhone1.Size = new System.Drawing.Size(104, 46);
            this.layoutViewField_colMobilePhone1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField_colMobilePhone1.TextSize = new System.Drawing.Size(60, 18);
            // 
            // gcOutDeviceName
            // 
            this.gcOutDeviceName.Caption = "出场地点";
            this.gcOutDeviceName.FieldName = "channel_out_name";
            this.gcOutDeviceName.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.gcOutDeviceName.Name = "gcOutDeviceName";
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 100;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(450, 132);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 8, 2);
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(104, 46);
            this.layoutViewField_layoutViewColumn1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(60, 18);
            this.layoutViewField_layoutViewColumn1.TextToControlDistance = 2;
            // 
            // gcOutTime
            // 
            this.gcOutTime.Caption = "出场时间";
            this.gcOutTime.FieldName = "check_out_time";
            this.gcOutTime.LayoutViewField = this.layoutViewField_layoutViewColumn2;
            this.gcOutTime.Name = "gcOutTime";
            this.gcOutTime.OptionsColumn.AllowFocus = false;
            this.gcOutTime.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_layoutViewColumn2
            // 
            this.layoutViewField_layoutViewColumn2.EditorPreferredWidth = 100;
            this.layoutViewField_layoutViewColumn2.Location = new System.Drawing.Point(450, 178);
            this.layoutViewField_layoutViewColumn2.Name = "layoutViewField_layoutViewColumn2";
            this.layoutViewField_layoutViewColumn2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 8, 2);
            this.layoutViewField_layoutViewColumn2.Size = new System.Drawing.Size(104, 46);
            this.layoutViewField_layoutViewColumn2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField_layoutViewColumn2.TextSize = new System.Drawing.Size(60, 18);
            this.layoutViewField_layoutViewColumn2.TextToControlDistance = 2;
            // 
            // gcCharge4
            // 
            this.gcCharge4.Caption = "实收金额";
            this.gcCharge4.FieldName = "receive_amount";
            this.gcCharge4.LayoutViewField = this.layoutViewField_layoutViewColumn1_1;
            this.gcCharge4.Name = "gcCharge4";
            // 
            // layoutViewField_layoutViewColumn1_1
            // 
            this.layoutViewField_layoutViewColumn1_1.EditorPreferredWidth = 100;
            this.layoutViewField_layoutViewColumn1_1.Location = new System.Drawing.Point(450, 270);
            this.layoutViewField_layoutViewColumn1_1.Name = "layoutViewField_layoutViewColumn1_1";
            this.layoutViewField_layoutViewColumn1_1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 8, 2);
            this.layoutViewField_layoutViewColumn1_1.Size = new System.Drawing.Size(104, 46);
            this.layoutViewField_layoutViewColumn1_1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField_layoutViewColumn1_1.TextSize = new System.Drawing.Size(60, 18);
            this.layoutViewField_layoutViewColumn1_1.TextToControlDistance = 2;
            // 
            // gcCharge3
            // 
            this.gcCharge3.Caption = "优惠金额";
            this.gcCharge3.FieldName = "discount_amount";
            this.gcCharge3.LayoutViewField = this.layoutViewField_layoutViewColumn1_2;
            this.gcCharge3.Name = "gcCharge3";
            // 
            // layoutViewField_layoutViewColumn1_2
            // 
            this.layoutViewField_layoutViewColumn1_2.EditorPreferredWidth = 100;
            this.layoutViewField_layoutViewColumn1_2.Location = new System.Drawing.Point(450, 224);
            this.layoutViewField_layoutViewColumn1_2.Name = "layoutViewField_layoutViewColumn1_2";
            this.layoutViewField_layoutViewColumn1_2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 8, 2);
            this.layoutViewField_layoutViewColumn1_2.Size = new System.Drawing.Size(104, 46);
            this.layoutViewField_layoutViewColumn1_2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField_layoutViewColumn1_2.TextSize = new System.Drawing.Size(60, 18);
            this.layoutViewField_layoutViewColumn1_2.TextToControlDistance = 2;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colAddress2,
            this.layoutViewField_colEmail2,
            this.layoutViewField_colPhoto1,
            this.layoutViewField_colMobilePhone1,
            this.Item1,
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_layoutViewColumn2,
            this.layoutViewField_layoutViewColumn1_2,
            this.layoutViewField_layoutViewColumn1_1});
            this.layoutViewCard1.Name = "layoutViewTemplateCard";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 2;
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // Item1
            // 
            this.Item1.AllowHotTrack = false;
            this.Item1.CustomizationFormText = "Item1";
            this.Item1.Location = new System.Drawing.Point(450, 316);
            this.Item1.Name = "Item1";
            this.Item1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Item1.Size = new System.Drawing.Size(104, 37);
            this.Item1.Text = "Item1";
            this.Item1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmQueryCarCharge
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1390, 656);
            this.Controls.Add(this.pContentEx);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmQueryCarCharge";
            this.Text = "人工放行";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpenGateVisitTC_FormClosing);
            this.Load += new System.EventHandler(this.frmOpenGateVisitTC_Load);
            this.Controls.SetChildIndex(this.pContentEx, 0);
            this.pContentEx.ResumeLayout(false);
            this.pContentEx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPhoto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFullNameBindable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEmail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMobilePhone1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Item1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pContentEx;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPhoto;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPhoto1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcCarNO;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colFullNameBindable1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colAddress2;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcChannelState;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcEventType;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colEmail2;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn dcCarTypeName;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colMobilePhone1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcOutDeviceName;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcOutTime;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn2;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcCharge4;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcCharge3;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_2;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraLayout.EmptySpaceItem Item1;
        private System.Windows.Forms.Label labelRecordCount;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblCarInTime;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnSerch;
        private ElsaFen.UI.ControlBase.txtCarNO txtCarNO1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
    }
}
