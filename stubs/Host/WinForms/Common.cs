// Stand-in for the host program's WinForms common helpers (value formatters, hardware categories), written from the add-in's calls.
using System;
using System.Globalization;

namespace BrariVan.Application.Framework.WinForms
{
    /// Hardware categories of an audit snapshot (their names are the category names).
    public enum Category
    {
        Computer,
        Drive,
        HotFix,
        Interface,
        IPAddress,
        MACAddress,
        MemoryDevice,
        Monitor,
        Network,
        NIC,
        Other,
        PhysicalDrive,
        Port,
        Printer,
        USB,
        BaseOSTCPConnectionInformation,
        HostInformationComputerSystem,
        WindowsInterface
    }
}

namespace BrariVan.Application.Framework.WinForms.Common
{
    /// Shows a stored boolean ("1", "0", "true", "yes", ...) as the given yes/no texts.
    public class BooleanFormatter : IFormatProvider, ICustomFormatter
    {
        private readonly string _trueText;
        private readonly string _falseText;

        public BooleanFormatter(string trueText, string falseText)
        {
            _trueText = trueText;
            _falseText = falseText;
        }

        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return string.Empty;
            }
            if (arg is bool)
            {
                return (bool)arg ? _trueText : _falseText;
            }
            string text = Convert.ToString(arg, CultureInfo.InvariantCulture).Trim();
            switch (text.ToLowerInvariant())
            {
                case "1":
                case "-1":
                case "true":
                case "yes":
                case "y":
                    return _trueText;
                case "0":
                case "false":
                case "no":
                case "n":
                    return _falseText;
                default:
                    return text;
            }
        }
    }

    /// Turns the raw numbers of an audit into values with units; text that is not a number is
    /// returned unchanged.
    public static class NumericValueFormatter
    {
        private static readonly string[] SizeUnits = { "bytes", "KB", "MB", "GB", "TB", "PB" };

        /// A size in bytes, e.g. "1073741824" gives "1.00 GB".
        public static string SizeWithUnits(string value)
        {
            double number;
            if (!TryParse(value, out number))
            {
                return value;
            }
            int unit = 0;
            while (Math.Abs(number) >= 1024 && unit < SizeUnits.Length - 1)
            {
                number /= 1024;
                unit++;
            }
            return unit == 0
                ? string.Format(CultureInfo.CurrentCulture, "{0:0} {1}", number, SizeUnits[unit])
                : string.Format(CultureInfo.CurrentCulture, "{0:0.00} {1}", number, SizeUnits[unit]);
        }

        /// A processor speed in MHz, e.g. "2400" gives "2.40 GHz".
        public static string SpeedWithUnits(string value)
        {
            double number;
            if (!TryParse(value, out number))
            {
                return value;
            }
            return number >= 1000
                ? string.Format(CultureInfo.CurrentCulture, "{0:0.00} GHz", number / 1000)
                : string.Format(CultureInfo.CurrentCulture, "{0:0} MHz", number);
        }

        /// A network speed in bits per second, e.g. "100000000" gives "100 Mbps".
        public static string NetworkSpeedWithUnits(string value)
        {
            double number;
            if (!TryParse(value, out number))
            {
                return value;
            }
            string[] units = { "bps", "Kbps", "Mbps", "Gbps", "Tbps" };
            int unit = 0;
            while (Math.Abs(number) >= 1000 && unit < units.Length - 1)
            {
                number /= 1000;
                unit++;
            }
            return string.Format(CultureInfo.CurrentCulture, "{0:0.##} {1}", number, units[unit]);
        }

        /// A printer speed in pages per minute.
        public static string PrinterSpeedWithUnits(string value)
        {
            double number;
            return TryParse(value, out number)
                ? string.Format(CultureInfo.CurrentCulture, "{0:0.##} ppm", number)
                : value;
        }

        /// A printer resolution in dots per inch.
        public static string PrinterResolutionWithUnits(string value)
        {
            double number;
            return TryParse(value, out number)
                ? string.Format(CultureInfo.CurrentCulture, "{0:0} dpi", number)
                : value;
        }

        private static bool TryParse(string value, out double number)
        {
            number = 0;
            return !string.IsNullOrEmpty(value) &&
                (double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ||
                 double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out number));
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
    }

    /// The kind of a button editor's button (the glyph it shows).
    public enum ButtonPredefines
    {
        Combo,
        DropDown
    }

    /// What a tree list does with a node that failed validation.
    public enum ExceptionMode
    {
        DisplayError,
        Ignore
    }
}
