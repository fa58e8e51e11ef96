using System;
using System.Globalization;
using Xamarin.Forms;

namespace Cricket.App.Converters
{
    /// <summary>
    /// True when the number is zero or null.
    /// </summary>
    public class NumberToInverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and 0 give true, and 3 gives false. A string that is not numeric throws
            // FormatException.
            return value == null || System.Convert.ToDouble(value) == 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
