/*
 * Shows a hosted video control and, on request, a snapshot image over it for a limited time, with
 * an optional caption along the bottom edge. The control is a PictureBox that holds an inner
 * PictureBox for snapshots and, after AddAV, a caller-supplied video control, both kept at full
 * size. A status of stop, preview or image decides through setCurrentStatus which child is
 * visible. SetImage switches to image, records the state it interrupted and starts the timer,
 * whose tick restores that state. Temporary snapshot files are deleted when a later image replaces
 * them or preview resumes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElsaFen.Common.Model.Enum;
using System.Data.OleDb;
using Framework.Utility;


namespace ElsaFen.MC.Controls.DeviceManage
{
    public partial class AVCapture : PictureBox
    {
        public AVCapture()
        {
            InitializeComponent();
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            pic = new PictureBox();
            pic.Location = new Point(0, 0);
            pic.Size = this.Size;
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Controls.Add(pic);
            // Index 0 is the front of the z-order, so the snapshot box sits ahead of the other
            // children, including a video control that AddAV appends later.
            this.Controls.SetChildIndex(pic, 0);
            // With the designer's 207 x 211 size and 55 x 15 label, this gives Left (207 - 55) / 2
            // = 76 and Top 211 - 15 = 196.
            label1.Left = (this.Width - label1.Width) / 2;
            label1.Top = this.Height - label1.Height;
            label1.Text = "";
            setCurrentStatus();
            // A snapshot lasts Dealy, 5000 ms until it is set.
            timer1.Interval = timeInterval;
            pic.MouseDoubleClick += new MouseEventHandler(pic_MouseDoubleClick);
        }

        void pic_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 双击抓拍图放大查看：PictureContrastFullScreenFlag 时全屏，点击关闭。
            if (pic.Image == null)
                return;
            // The window title is the path last loaded by SetImage, and the window opens at 960 x
            // 640 in the screen centre unless the full-screen flag is set.
            Form frm = new Form();
            frm.Text = Imagepath;
            frm.Size = new Size(960, 640);
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (PictureContrastFullScreenFlag)
            {
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.WindowState = FormWindowState.Maximized;
            }
            PictureBox big = new PictureBox();
            big.Dock = DockStyle.Fill;
            big.SizeMode = PictureBoxSizeMode.Zoom;
            big.Image = pic.Image;
            big.Click += (s, k) => frm.Close();
            frm.Controls.Add(big);
            frm.Show();
        }

        string Imagepath = "";
        public bool PictureContrastFullScreenFlag = false;
        #region 属性

        /// <summary>
        /// 图片切换间隔（单位：毫秒） 默认5秒
        /// </summary>
        private int timeInterval = 5000;
        public int Dealy
        {
            set
            {
                // Zero or negative delays fall back to the default, so Dealy = 0 or -100 yields
                // 5000 ms.
                if (value <= 0)
                    value = 5000;
                timeInterval = value;
                timer1.Interval = timeInterval;
                
            }
            get
            {
                return timeInterval;
            }
        }

        public string CarNO
        {
            set
            {
                label1.Text = value ;
            }
            get
            {
                return label1.Text ;
            }
        }

        public bool ShowCarNO
        {
            set
            {
                 label1.Visible =value ;
            }
            get
            {
                return label1.Visible;
            }
        }
        /// <summary>
        /// 程序控制视频显示控件对象
        /// </summary>
        private Control av = null;
        /// <summary>
        /// 程序控制图片显示控件对象
        /// </summary>
        private PictureBox pic = null;

        private enumAVStatus currentStatus = enumAVStatus.stop; 
        /// <summary>
        /// This is the state the timer tick restores. SetImage records it only when it leaves a
        /// non-image state.
        /// </summary>
        private enumAVStatus lastStatus = enumAVStatus.stop;
        /// <summary>
        /// This is the state SetDefaultStatus applies. It stays stop until AddAV sets preview.
        /// </summary>
        private enumAVStatus defaultStatus = enumAVStatus.stop;
        #endregion

        #region 方法

        /// <summary>
        /// 添加视频显示控件
        /// </summary>
        /// <param name="o"></param>
        public void AddAV(Control o)
        {
            if (o != null)
            {
                av = o;
                av.Size = this.Size;
                av.Location = new Point(0, 0);
                this.Controls.Add(o);
            }

            // Even when o is null, the control still moves to preview, and preview becomes the
            // default state.
            currentStatus = enumAVStatus.preview;
            setCurrentStatus();

            defaultStatus = enumAVStatus.preview;
        }

        private string lastImagePath = "";
        /// <summary>
        /// Disposes the displayed image, then deletes the previously shown file only if its path
        /// contains the case-sensitive text Tmp. Delete errors are swallowed.
        /// </summary>
        private void deleteTmpFile()
        {
            if (pic.Image != null)
                pic.Image.Dispose();
            if (lastImagePath.Trim().Length > 0 && lastImagePath.IndexOf("Tmp") != -1)
            {
                if (fun.FileExist(lastImagePath))
                {
                    try
                    {
                        System.IO.File.Delete(lastImagePath);
                    }
                    catch (Exception)
                    {
                    }
                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// 在图片显示控件上显示图片
        /// </summary>
        /// <param name="ImagePath">图片地址(绝对路径)</param>
        public void SetImage(string ImagePath)
        {
            if (ImagePath.Trim().Length == 0)
            {
                Reset();
            }
            else
            {
                pic.Size = this.Size;

                try
                {
                    var img = ElsaFen.Common.Image.fun.getImg(ImagePath);
                    // When the loader returns null, the call ends here, and the old image, status
                    // and timer stay as they were.
                    if (img == null)
                    {
                        return;
                    }
                    // The old image and its temporary file are released only after the new image
                    // has loaded.
                    deleteTmpFile();
                    pic.Image = null;
                    pic.Image = img;
                    Imagepath = ImagePath;
                    this.lastImagePath = ImagePath;
                }
                catch (Exception e)
                {
                    pic.Image = null;
                    Framework.Utility.WriteException.Write(e);
                }

                // Repeated snapshots keep the first interrupted state. Going preview, then image
                // A, then image B leaves lastStatus at preview, so the tick returns to preview.
                if (currentStatus != enumAVStatus.image)
                    lastStatus = currentStatus;

                currentStatus = enumAVStatus.image;
                setCurrentStatus();

                // Turning the timer off and on restarts the countdown, so each new snapshot gets a
                // full Dealy.
                if (timer1.Enabled)
                    timer1.Enabled = false;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 复位显示控件
        /// </summary>
        public void Reset()
        {
            // Stopping the timer first keeps a pending tick from replacing the preview set here.
            timer1.Enabled = false;
            lastStatus = currentStatus;
            currentStatus = enumAVStatus.preview;
            setCurrentStatus();
        }
        /// <summary>
        /// The timer is left running, so a pending snapshot countdown can still switch to
        /// lastStatus afterwards.
        /// </summary>
        public void SetDefaultStatus()
        {
            currentStatus = defaultStatus;
            setCurrentStatus();
        }

        /// <summary>
        /// Only the preview case in setCurrentStatus reads this, so a change takes effect at the
        /// next state change.
        /// </summary>
        public bool CanShow = true;

        /// <summary>
        /// 时间控件，将显示控件设置为延时结束时的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            currentStatus = lastStatus;
            setCurrentStatus();
        }

        /// <summary>
        /// 根据状态设置显示控件
        /// </summary>
        private void setCurrentStatus()
        {
            switch (currentStatus)
            {
                case enumAVStatus.stop:
                    if (av != null)
                        av.Visible = false;
                    if (pic != null)
                        pic.Visible = false;
                    break;
                case enumAVStatus.preview:
                    if (av != null && CanShow)
                        av.Visible = true;
                    if (pic != null)
                    {
                        // Without CanShow, the video control keeps its previous visibility and the
                        // placeholder image is shown in front of it.
                        if (!CanShow)
                        {
                            pic.Image = Properties.Resources.bg_notExist;
                            pic.Visible = true;
                        }
                        else
                        {
                            deleteTmpFile();
                            pic.Visible = false;
                        }
                    }
                    break;
                case enumAVStatus.image:
                    if (av != null)
                        av.Visible = false;
                    if (pic != null)
                    {
                        pic.Visible = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Keeps both children filling the control and re-centres the caption 2 px above the bottom
        /// edge. For example, a width of 300 with a 55 px label gives Left 122.
        /// </summary>
        private void UserControl1_SizeChanged(object sender, EventArgs e)
        {
            if (av != null)
                av.Size = this.Size;
            if (pic != null)
                pic.Size = this.Size;

            label1.Left = (this.Width - label1.Width) / 2;
            label1.Top = this.Height - label1.Height-2;
        }


        #endregion
    }
}
