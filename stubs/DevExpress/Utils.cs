// Stand-in for DevExpress.Utils and DevExpress.Data: the appearance, image and format types that the Designer sets.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, BarItemLink, Object, Cursor }

    public class AppearanceObject
    {
        public Color ForeColor { get; set; } = Color.Empty;
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        /// <summary>Formats a value as the field shows it: FormatString as a composite format ("{0:c2}") or a plain one ("N0").</summary>
        public string Format(object value)
        {
            if (value == null || string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None) return System.Convert.ToString(value);
            return FormatString.Contains("{") ? string.Format(FormatString, value) : string.Format("{0:" + FormatString + "}", value);
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>The serialized images of an ImageCollection; a missing resource is none.</summary>
    public class ImageCollectionStreamer { }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageKeys Images { get; } = new ImageKeys();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The images' keys by index; no image data is held.</summary>
    public class ImageKeys : System.Collections.Generic.Dictionary<int, string>
    {
        public void SetKeyName(int index, string name) { this[index] = name; }
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage { }
}

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Sum, Count, Min, Max, Average }
}
