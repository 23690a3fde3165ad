// Stand-in for DevExpress's tab control (DevExpress.XtraTab, .ViewInfo), written for this project.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab.ViewInfo
{
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InAllTabPageHeaders }
    public enum TabOrientation { Default, Horizontal }

    public class XtraTabPage : TabPage { }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>
    /// A TabControl. With close buttons shown, each header is drawn with a "×" whose click raises
    /// CloseButtonClick; the page under the mouse is reported through HotTrackedPageChanged.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        ClosePageButtonShowMode closeMode;
        XtraTabPage hotPage;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// Appearance, AppearancePage and LookAndFeel are only held here: headers are drawn with
        /// the control's Font and ForeColor, whereas in DevExpress these appearance settings change
        /// how the control paints.
        /// </summary>
        public TabOrientation HeaderOrientation { get; set; }
        public event EventHandler CloseButtonClick;
        public event TabPageChangedEventHandler HotTrackedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get { return closeMode; }
            set
            {
                closeMode = value;
                DrawMode = value == ClosePageButtonShowMode.Default ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
                if (value != ClosePageButtonShowMode.Default) Padding = new Point(16, 3);
            }
        }

        public void LayoutChanged() { PerformLayout(); Invalidate(); }

        /// <summary>Mono leaves the page that becomes selected hidden when an earlier page is removed.</summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (IsHandleCreated) BeginInvoke(new Action(ShowSelectedPage));
        }

        void ShowSelectedPage()
        {
            var page = SelectedTab;
            if (page == null || page.Visible) return;
            SelectedTab = null;
            SelectedTab = page;
        }

        static Rectangle CloseBox(Rectangle header) { return new Rectangle(header.Right - 16, header.Top, 14, header.Height); }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (DrawMode != TabDrawMode.OwnerDrawFixed || e.Index < 0 || e.Index >= TabCount) return;
            Rectangle header = GetTabRect(e.Index);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, new Rectangle(header.X + 4, header.Y, header.Width - 20, header.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, "×", Font, CloseBox(header), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (DrawMode != TabDrawMode.OwnerDrawFixed || CloseButtonClick == null) return;
            for (int i = 0; i < TabCount; i++)
                if (CloseBox(GetTabRect(i)).Contains(e.Location))
                {
                    CloseButtonClick(this, new ClosePageButtonEventArgs(TabPages[i] as XtraTabPage));
                    return;
                }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            XtraTabPage page = null;
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(e.Location)) page = TabPages[i] as XtraTabPage;
            SetHotPage(page);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHotPage(null);
        }

        void SetHotPage(XtraTabPage page)
        {
            if (page == hotPage) return;
            var previous = hotPage;
            hotPage = page;
            if (HotTrackedPageChanged != null) HotTrackedPageChanged(this, new TabPageChangedEventArgs(previous, page));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
