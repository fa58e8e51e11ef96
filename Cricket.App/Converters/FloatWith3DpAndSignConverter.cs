using System;
using System.Globalization;
using Xamarin.Forms;

namespace Cricket.App.Converters
{
    /// <summary>
    /// Shows a number with three decimal places and its sign, e.g. a net run rate as +0.125; null shows nothing.
    /// </summary>
    public class FloatWith3DpAndSignConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : System.Convert.ToSingle(value).ToString("+0.000;-0.000;0.000", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
