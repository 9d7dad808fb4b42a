// Replacement for DevExpress Utils and Data (enums, appearance, formats, selection events), written from the add-in's calls.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    // Colours, font and text alignment of a painted element; empty values mean "use the default".
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Font _font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; Options.UseBackColor = true; }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; Options.UseForeColor = true; }
        }

        public Font Font
        {
            get { return _font ?? System.Windows.Forms.Control.DefaultFont; }
            set { _font = value; Options.UseFont = value != null; }
        }

        internal bool HasFont
        {
            get { return _font != null; }
        }
    }

    // How a column's values are turned into display text.
    public class FormatInfo
    {
        public IFormatProvider Format { get; set; }
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }

        internal string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            if (Format == null && string.IsNullOrEmpty(FormatString))
            {
                return Convert.ToString(value);
            }
            string pattern = string.IsNullOrEmpty(FormatString) ? "{0}" : "{0:" + FormatString + "}";
            return string.Format(Format, pattern, value);
        }
    }

    internal static class CellValues
    {
        // Whether an edit changes nothing: equal values, null against DBNull or "", or the same text.
        public static bool Same(object x, object y)
        {
            bool xEmpty = x == null || x == DBNull.Value || (x is string && ((string)x).Length == 0);
            bool yEmpty = y == null || y == DBNull.Value || (y is string && ((string)y).Length == 0);
            if (xEmpty || yEmpty)
            {
                return xEmpty == yEmpty;
            }
            if (Equals(x, y) || x.GetType() == y.GetType())
            {
                return Equals(x, y);
            }
            if (IsNumber(x) && IsNumber(y))
            {
                return Convert.ToDouble(x) == Convert.ToDouble(y);
            }
            return Convert.ToString(x) == Convert.ToString(y);
        }

        private static bool IsNumber(object value)
        {
            return value is Enum || value is byte || value is short || value is int || value is long
                || value is decimal || value is double || value is float;
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
