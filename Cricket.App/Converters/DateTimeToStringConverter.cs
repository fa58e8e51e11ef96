/*
 * Formats a DateTime binding value as local time, using the converter parameter as the format
 * string and the binding's culture.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Cricket.App.Converters
{
    public class DateTimeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(DateTime))
            {
                throw new InvalidOperationException("targetType");
            }

            // The format comes only from the parameter, so a binding without one fails here
            // instead of falling back to a default format.
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            var datetime = (DateTime)value;

            // For example a parameter of "HH:mm" turns a value at 14:30 local time into "14:30".
            return datetime.ToLocalTime().ToString(parameter.ToString(), culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
