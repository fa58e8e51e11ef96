using System;
using System.Globalization;
using Xamarin.Forms;

namespace Cricket.App.Converters
{
    /// <summary>
    /// Shows a number with two decimal places, e.g. a strike rate as 135.14; null shows nothing.
    /// </summary>
    public class FloatWith2DpConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : System.Convert.ToSingle(value).ToString("0.00", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
