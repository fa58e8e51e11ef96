/*
 * Renders a date as a relative day name for one-way bindings: yesterday, today or tomorrow by
 * local calendar day, otherwise the full weekday name.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Cricket.App.Converters
{
    public class DateTimeToDayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a DateTime target is rejected; any other target type, string included, goes on
            // to the conversion.
            if (targetType == typeof(DateTime))
            {
                throw new InvalidOperationException("targetType");
            }

            var datetime = (DateTime)value;

            // Both sides are whole local dates, so calendar days are compared, not elapsed hours;
            // an event late yesterday gives -1 even if under a day ago.
            switch ((datetime.ToLocalTime().Date - DateTime.Today).Days)
            {
                case -1:
                    return "Yesterday";
                case 0:
                    return "Today";
                case 1:
                    return "Tomorrow";
                default:
                    // The weekday name uses the current thread culture, not the culture argument.
                    return datetime.ToLocalTime().ToString("dddd");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
