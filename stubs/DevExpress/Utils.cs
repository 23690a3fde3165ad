// Stand-in for DevExpress's shared utilities (DevExpress.Utils, .LookAndFeel, .Skins, .Data), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime }
    public enum HorzAlignment { Default, Near, Center }
    public enum VertAlignment { Default, Top, Center }
    public enum WordWrap { Default, Wrap }
    public enum Locations { Default, Top }
    public enum EditorShowMode { Default, MouseDown }
    public enum GroupElementLocation { Default, AfterText }

    public struct PointFloat
    {
        public PointFloat(float x, float y) : this() { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>Display or edit format; Changed lets an editor follow it.</summary>
    public class FormatInfo
    {
        FormatType formatType;
        string formatString = "";
        internal event Action Changed;
        public FormatType FormatType { get { return formatType; } set { formatType = value; if (Changed != null) Changed(); } }
        public string FormatString { get { return formatString; } set { formatString = value ?? ""; if (Changed != null) Changed(); } }

        internal string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (formatString.Length == 0) return Convert.ToString(value);
            if (formatString.Contains("{0")) return string.Format(formatString, value);
            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(formatString, null) : Convert.ToString(value);
        }

        /// <summary>A one-letter standard pattern ("d", "f", "t") turned into the culture's full pattern.</summary>
        internal static string DatePattern(string mask)
        {
            if (string.IsNullOrEmpty(mask) || mask.Length != 1) return mask;
            try { return CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(mask[0])[0]; }
            catch (FormatException) { return mask; }
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>
    /// Colours, font and image of a control part. Where the part is a whole WinForms control, the settings that
    /// WinForms has (back and fore colour, font, a label's image) go straight onto it; a transparent colour keeps
    /// the control's own.
    /// </summary>
    public class AppearanceObject
    {
        readonly Control owner;
        Color backColor, foreColor;
        Font font;
        Image image;
        object imageList;
        int imageIndex = -1;

        public AppearanceObject() { }
        public AppearanceObject(Control owner) { this.owner = owner; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BorderColor { get; set; }
        public int FontSizeDelta { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public int HoverImageIndex { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; if (owner != null && value.A == 255) owner.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; if (owner != null && !value.IsEmpty) owner.ForeColor = value; }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; if (owner != null && value != null) owner.Font = value; }
        }

        public Image Image { get { return image; } set { image = value; ApplyImage(); } }
        public object ImageList { get { return imageList; } set { imageList = value; ApplyImage(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; ApplyImage(); } }

        void ApplyImage()
        {
            var label = owner as Label;
            if (label == null) return;
            var images = imageList as ImageCollection;
            if (image != null) label.Image = image;
            else if (images != null && imageIndex >= 0 && imageIndex < images.Images.Count) label.Image = images.Images[imageIndex];
        }
    }

    /// <summary>Serialized image strip of an ImageCollection.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public class ImageCollectionImages : List<Image>
    {
        readonly ImageCollection owner;
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        internal ImageCollectionImages(ImageCollection owner) { this.owner = owner; }

        /// <summary>Names an image; a missing image becomes a blank one of the collection's size.</summary>
        public void SetKeyName(int index, string name)
        {
            while (Count <= index) Add(new Bitmap(Math.Max(1, owner.ImageSize.Width), Math.Max(1, owner.ImageSize.Height)));
            keys[index] = name;
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        ImageCollectionStreamer stream;
        public ImageCollection() { Images = new ImageCollectionImages(this); ImageSize = new Size(16, 16); }
        public ImageCollection(IContainer container) : this() { container.Add(this); }

        public ImageCollectionImages Images { get; }
        public Size ImageSize { get; set; }

        public ImageCollectionStreamer ImageStream
        {
            get { return stream; }
            set
            {
                stream = value;
                Images.Clear();
                if (value != null) Images.AddRange(value.Images);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        /// <summary>
        /// Always returns this object itself, unlike DevExpress, where a look and feel that uses
        /// the default one hands back the default's settings.
        /// </summary>
        public UserLookAndFeel ActiveLookAndFeel { get { return this; } }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; }
        public Color SkinMaskColor { get; set; }
        public Color SkinMaskColor2 { get; set; }
        public float TouchScaleFactor { get; set; } = 1;
    }
}

namespace DevExpress.Skins
{
    public class SkinPaddingEdges
    {
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
    }

    public class SkinElement
    {
        public Hashtable Properties { get; } = new Hashtable();
        public SkinPaddingEdges ContentMargins { get; } = new SkinPaddingEdges();
    }

    /// <summary>Named elements of a skin; WinForms draws its own parts, so they are only kept.</summary>
    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public SkinElement this[string name]
        {
            get
            {
                SkinElement element;
                if (!elements.TryGetValue(name, out element)) elements[name] = element = new SkinElement();
                return element;
            }
        }
    }

    public static class TabSkins
    {
        public const string SkinTabHeaderButton = "TabHeaderButton";
        static readonly Skin skin = new Skin();
        /// <summary>
        /// The look and feel is ignored and every call gets one shared skin, unlike DevExpress,
        /// where the skin follows the look and feel's active skin name.
        /// </summary>
        public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) { return skin; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, String, Decimal }

    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>Reading bound data: the rows of a data source and a field (a dotted path) of a row.</summary>
    internal static class DataAccess
    {
        /// <summary>The list behind a data source (a DataTable gives its rows), or null.</summary>
        internal static IEnumerable ListOf(object source)
        {
            if (source is IListSource) source = ((IListSource)source).GetList();
            return source is string ? null : source as IEnumerable;
        }

        internal static object GetValue(object item, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return null;
            foreach (string part in fieldName.Split('.'))
            {
                if (item == null || item == DBNull.Value) return null;
                if (item is DataRowView) item = ((DataRowView)item).Row;
                var dataRow = item as DataRow;
                if (dataRow != null)
                {
                    item = dataRow.Table.Columns.Contains(part) ? dataRow[part] : null;
                    continue;
                }
                var property = TypeDescriptor.GetProperties(item).Find(part, true);
                item = property == null ? null : property.GetValue(item);
            }
            return item;
        }
    }
}

namespace DevExpress.OutlookInspiredApp.Win
{
    public static class ColorHelper
    {
        /// <summary>Colour of captions that are shown but not editable.</summary>
        public static Color DisabledTextColor { get { return SystemColors.GrayText; } }
    }
}
