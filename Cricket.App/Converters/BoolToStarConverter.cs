/*
 * Turns a boolean binding value into a display marker: true gives an asterisk and false gives an
 * empty string, and converting back is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Cricket.App.Converters
{
    public class BoolToStarConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws unless the binding target type is string.
            if (targetType != typeof(string))
            {
                throw new InvalidOperationException("targetType");
            }

            // A null or non-boolean value throws at this cast rather than being treated as false.
            return (bool)value ? "*" : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
