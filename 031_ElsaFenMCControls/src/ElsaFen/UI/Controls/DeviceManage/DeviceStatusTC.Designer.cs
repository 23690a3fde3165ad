namespace ElsaFen.UI.Controls.DeviceManage
{
    partial class DeviceStatusTC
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceStatusTC));
            this.imgDeviceStatus = new System.Windows.Forms.ImageList();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.imgDGStatus = new System.Windows.Forms.ImageList();
            this.imgTicketPrinter = new System.Windows.Forms.ImageList();
            this.imgCardMachine = new System.Windows.Forms.ImageList();
            this.imgGateStatus = new System.Windows.Forms.ImageList();
            this.lblName = new System.Windows.Forms.Label();
            this.imgAssist = new System.Windows.Forms.ImageList();
            this.picAssist = new System.Windows.Forms.PictureBox();
            this.lblDG = new System.Windows.Forms.PictureBox();
            this.lblCardMachine = new System.Windows.Forms.PictureBox();
            this.lblGates = new System.Windows.Forms.PictureBox();
            this.lblTicketPrinter = new System.Windows.Forms.PictureBox();
            this.lblDevice = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picAssist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCardMachine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTicketPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // imgDeviceStatus
            // 
            this.imgDeviceStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDeviceStatus.ImageStream")));
            this.imgDeviceStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imgDeviceStatus.Images.SetKeyName(0, "TCNormal.png");
            this.imgDeviceStatus.Images.SetKeyName(1, "TCUnKnown.png");
            this.imgDeviceStatus.Images.SetKeyName(2, "TCBrushCard.png");
            this.imgDeviceStatus.Images.SetKeyName(3, "TCInvalidCard.png");
            this.imgDeviceStatus.Images.SetKeyName(4, "TCWarn.png");
            this.imgDeviceStatus.Images.SetKeyName(5, "TCError.png");
            // 
            // imgDGStatus
            // 
            this.imgDGStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDGStatus.ImageStream")));
            this.imgDGStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imgDGStatus.Images.SetKeyName(0, "CarCome.jpg");
            // 
            // imgTicketPrinter
            // 
            this.imgTicketPrinter.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTicketPrinter.ImageStream")));
            this.imgTicketPrinter.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTicketPrinter.Images.SetKeyName(0, "TicketNormal.png");
            this.imgTicketPrinter.Images.SetKeyName(1, "TicketWarn.png");
            this.imgTicketPrinter.Images.SetKeyName(2, "TicketError.png");
            // 
            // imgCardMachine
            // 
            this.imgCardMachine.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCardMachine.ImageStream")));
            this.imgCardMachine.TransparentColor = System.Drawing.Color.Transparent;
            this.imgCardMachine.Images.SetKeyName(0, "CardNormal.png");
            this.imgCardMachine.Images.SetKeyName(1, "CardLittle.png");
            this.imgCardMachine.Images.SetKeyName(2, "CardWarn.png");
            this.imgCardMachine.Images.SetKeyName(3, "CardError.png");
            // 
            // imgGateStatus
            // 
            this.imgGateStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgGateStatus.ImageStream")));
            this.imgGateStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imgGateStatus.Images.SetKeyName(0, "GateOpen.png");
            this.imgGateStatus.Images.SetKeyName(1, "GateStop.png");
            this.imgGateStatus.Images.SetKeyName(2, "GateUnKnown.png");
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(4, 89);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(103, 18);
            this.lblName.TabIndex = 7;
            this.lblName.Text = "IPC127";
            this.lblName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseDown);
            this.lblName.MouseEnter += new System.EventHandler(this.lblImg_MouseEnter);
            this.lblName.MouseLeave += new System.EventHandler(this.lblImg_MouseLeave);
            this.lblName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseMove);
            this.lblName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseUp);
            // 
            // imgAssist
            // 
            this.imgAssist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgAssist.ImageStream")));
            this.imgAssist.TransparentColor = System.Drawing.Color.Transparent;
            this.imgAssist.Images.SetKeyName(0, "cameraLogin.png");
            this.imgAssist.Images.SetKeyName(1, "cameraLoginOut.png");
            // 
            // picAssist
            // 
            this.picAssist.Image = global::ElsaFen.MC.Controls.Properties.Resources.cameraLogin;
            this.picAssist.Location = new System.Drawing.Point(3, 0);
            this.picAssist.Margin = new System.Windows.Forms.Padding(4);
            this.picAssist.Name = "picAssist";
            this.picAssist.Size = new System.Drawing.Size(32, 19);
            this.picAssist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAssist.TabIndex = 5;
            this.picAssist.TabStop = false;
            this.picAssist.Visible = false;
            this.picAssist.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseDown);
            this.picAssist.MouseEnter += new System.EventHandler(this.lblImg_MouseEnter);
            this.picAssist.MouseLeave += new System.EventHandler(this.lblImg_MouseLeave);
            this.picAssist.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseMove);
            this.picAssist.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseUp);
            // 
            // lblDG
            // 
            this.lblDG.Image = global::ElsaFen.MC.Controls.Properties.Resources.TCCarCome;
            this.lblDG.Location = new System.Drawing.Point(3, 55);
            this.lblDG.Margin = new System.Windows.Forms.Padding(4);
            this.lblDG.Name = "lblDG";
            this.lblDG.Size = new System.Drawing.Size(33, 28);
            this.lblDG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lblDG.TabIndex = 5;
            this.lblDG.TabStop = false;
            this.lblDG.Visible = false;
            this.lblDG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseDown);
            this.lblDG.MouseEnter += new System.EventHandler(this.lblImg_MouseEnter);
            this.lblDG.MouseLeave += new System.EventHandler(this.lblImg_MouseLeave);
            this.lblDG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseMove);
            this.lblDG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseUp);
            // 
            // lblCardMachine
            // 
            this.lblCardMachine.Image = global::ElsaFen.MC.Controls.Properties.Resources.TCCardNormal;
            this.lblCardMachine.Location = new System.Drawing.Point(41, 41);
            this.lblCardMachine.Margin = new System.Windows.Forms.Padding(4);
            this.lblCardMachine.Name = "lblCardMachine";
            this.lblCardMachine.Size = new System.Drawing.Size(51, 40);
            this.lblCardMachine.TabIndex = 5;
            this.lblCardMachine.TabStop = false;
            this.lblCardMachine.Visible = false;
            this.lblCardMachine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseDown);
            this.lblCardMachine.MouseEnter += new System.EventHandler(this.lblImg_MouseEnter);
            this.lblCardMachine.MouseLeave += new System.EventHandler(this.lblImg_MouseLeave);
            this.lblCardMachine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseMove);
            this.lblCardMachine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseUp);
            // 
            // lblGates
            // 
            this.lblGates.Image = global::ElsaFen.MC.Controls.Properties.Resources.TCGateOpen;
            this.lblGates.Location = new System.Drawing.Point(43, 1);
            this.lblGates.Margin = new System.Windows.Forms.Padding(4);
            this.lblGates.Name = "lblGates";
            this.lblGates.Size = new System.Drawing.Size(51, 40);
            this.lblGates.TabIndex = 5;
            this.lblGates.TabStop = false;
            this.lblGates.Visible = false;
            this.lblGates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseDown);
            this.lblGates.MouseEnter += new System.EventHandler(this.lblImg_MouseEnter);
            this.lblGates.MouseLeave += new System.EventHandler(this.lblImg_MouseLeave);
            this.lblGates.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseMove);
            this.lblGates.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseUp);
            // 
            // lblTicketPrinter
            // 
            this.lblTicketPrinter.Image = global::ElsaFen.MC.Controls.Properties.Resources.TCPrinterNormal;
            this.lblTicketPrinter.Location = new System.Drawing.Point(41, 41);
            this.lblTicketPrinter.Margin = new System.Windows.Forms.Padding(4);
            this.lblTicketPrinter.Name = "lblTicketPrinter";
            this.lblTicketPrinter.Size = new System.Drawing.Size(53, 42);
            this.lblTicketPrinter.TabIndex = 5;
            this.lblTicketPrinter.TabStop = false;
            this.lblTicketPrinter.Visible = false;
            this.lblTicketPrinter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseDown);
            this.lblTicketPrinter.MouseEnter += new System.EventHandler(this.lblImg_MouseEnter);
            this.lblTicketPrinter.MouseLeave += new System.EventHandler(this.lblImg_MouseLeave);
            this.lblTicketPrinter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseMove);
            this.lblTicketPrinter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseUp);
            // 
            // lblDevice
            // 
            this.lblDevice.Image = global::ElsaFen.MC.Controls.Properties.Resources.TCDeviceNormal;
            this.lblDevice.Location = new System.Drawing.Point(1, 0);
            this.lblDevice.Margin = new System.Windows.Forms.Padding(4);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(44, 84);
            this.lblDevice.TabIndex = 6;
            this.lblDevice.TabStop = false;
            this.lblDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseDown);
            this.lblDevice.MouseEnter += new System.EventHandler(this.lblImg_MouseEnter);
            this.lblDevice.MouseLeave += new System.EventHandler(this.lblImg_MouseLeave);
            this.lblDevice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseMove);
            this.lblDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblImg_MouseUp);
            // 
            // DeviceStatusTC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picAssist);
            this.Controls.Add(this.lblDG);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblCardMachine);
            this.Controls.Add(this.lblGates);
            this.Controls.Add(this.lblTicketPrinter);
            this.Controls.Add(this.lblDevice);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DeviceStatusTC";
            this.Size = new System.Drawing.Size(109, 110);
            ((System.ComponentModel.ISupportInitialize)(this.picAssist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCardMachine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTicketPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDevice)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imgTicketPrinter;
        private System.Windows.Forms.ImageList imgDGStatus;
        private System.Windows.Forms.ImageList imgCardMachine;
        private System.Windows.Forms.ImageList imgGateStatus;
        private System.Windows.Forms.ImageList imgDeviceStatus;
        private System.Windows.Forms.PictureBox lblCardMachine;
        private System.Windows.Forms.PictureBox lblTicketPrinter;
        private System.Windows.Forms.PictureBox lblDG;
        private System.Windows.Forms.PictureBox lblDevice;
        private System.Windows.Forms.Label lblName;
        protected internal System.Windows.Forms.PictureBox lblGates;
        private System.Windows.Forms.ImageList imgAssist;
        private System.Windows.Forms.PictureBox picAssist;
    }
}
