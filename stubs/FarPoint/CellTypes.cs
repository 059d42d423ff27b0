// A stand-in for the FarPoint.Win.Spread grid library, written from the callers in this repository.
// Cell types: how a cell's value is shown as text, read back from text and drawn.
using System;
using System.Drawing;
using System.Globalization;

namespace FarPoint.Win.Spread.CellType
{
    public enum EditorValue { String, Index, ItemData }
    public enum LeadingZero { No, Yes }

    /// <summary>What a cell type does: value to text and text to value.</summary>
    public interface ICellType
    {
        string Format(object value);
        object Parse(string text);
    }

    public abstract class BaseCellType : ICellType
    {
        /// <summary>A read-only type is never edited.</summary>
        public bool ReadOnly { get; set; }
        public Picture BackgroundImage { get; set; }

        public virtual string Format(object value)
        {
            return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public virtual object Parse(string text)
        {
            return text;
        }
    }

    public class TextCellType : BaseCellType
    {
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }
        public int MaxLength { get; set; } = 255;
    }

    public class RichTextCellType : TextCellType { }

    /// <summary>Shows nothing and cannot be edited.</summary>
    public class EmptyCellType : BaseCellType
    {
        public override string Format(object value) { return ""; }
    }

    /// <summary>A number with optional thousands separator and fixed decimals.</summary>
    public class NumberCellType : BaseCellType
    {
        public int DecimalPlaces { get; set; } = -1;
        public decimal MinimumValue { get; set; } = -99999999999999;
        public decimal MaximumValue { get; set; } = 99999999999999;
        public bool ShowSeparator { get; set; }
        public string Separator { get; set; } = ",";
        public bool SpinButton { get; set; }
        public LeadingZero LeadingZero { get; set; }

        public override string Format(object value)
        {
            if (value == null || value is string && ((string)value).Length == 0) return "";
            double d;
            if (!double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
            {
                return Convert.ToString(value);
            }
            string fmt = (ShowSeparator ? "#,##0" : "0") + (DecimalPlaces > 0 ? "." + new string('0', DecimalPlaces) : DecimalPlaces < 0 ? ".##########" : "");
            string s = d.ToString(fmt, CultureInfo.InvariantCulture);
            return ShowSeparator && Separator != "," ? s.Replace(",", Separator) : s;
        }

        public override object Parse(string text)
        {
            double d;
            string s = (text ?? "").Replace(Separator ?? ",", "").Trim();
            if (s.Length == 0 || !double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return null;
            return Math.Min((double)MaximumValue, Math.Max((double)MinimumValue, d));
        }
    }

    /// <summary>A money amount: a number with no decimals unless asked.</summary>
    public class CurrencyCellType : NumberCellType
    {
        public CurrencyCellType() { DecimalPlaces = 0; }

        public override object Parse(string text)
        {
            object d = base.Parse(text);
            return d == null ? null : Convert.ToDecimal(d);
        }
    }

    /// <summary>Draws the cell's Image value; a value that is no image shows as text.</summary>
    public class ImageCellType : BaseCellType
    {
        public RenderStyle Style { get; set; }
        public Color TransparencyColor { get; set; }
        public int TransparencyTolerance { get; set; }
        public override string Format(object value) { return value is Image ? "" : Convert.ToString(value); }
    }

    /// <summary>A push button showing the cell's text; it is never edited.</summary>
    public class ButtonCellType : BaseCellType { }

    /// <summary>A date: a DateTime value is shown as year/month/day.</summary>
    public class DateTimeCellType : BaseCellType
    {
        public override string Format(object value) { return value is DateTime ? ((DateTime)value).ToString("yyyy/MM/dd") : base.Format(value); }
    }

    /// <summary>A check box: the value is true or false.</summary>
    public class CheckBoxCellType : BaseCellType
    {
        public override string Format(object value) { return IsChecked(value) ? "True" : "False"; }
        public override object Parse(string text) { return IsChecked(text); }

        internal static bool IsChecked(object value)
        {
            if (value is bool) return (bool)value;
            if (value == null) return false;
            string s = value.ToString();
            return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>A drop-down list: the value is the item text, its index or its ItemData.</summary>
    public class ComboBoxCellType : BaseCellType
    {
        public string[] Items { get; set; } = new string[0];
        public string[] ItemData { get; set; } = new string[0];
        public EditorValue EditorValue { get; set; }

        public override string Format(object value)
        {
            if (value == null) return "";
            int i = -1;
            if (EditorValue == EditorValue.Index && value is int) i = (int)value;
            else if (EditorValue == EditorValue.ItemData) i = Array.IndexOf(ItemData ?? new string[0], value.ToString());
            return i >= 0 && Items != null && i < Items.Length ? Items[i] : value.ToString();
        }

        public override object Parse(string text)
        {
            int i = Array.IndexOf(Items ?? new string[0], text);
            if (EditorValue == EditorValue.Index) return i;
            if (EditorValue == EditorValue.ItemData) return i >= 0 && ItemData != null && i < ItemData.Length ? ItemData[i] : null;
            return text;
        }
    }
}
