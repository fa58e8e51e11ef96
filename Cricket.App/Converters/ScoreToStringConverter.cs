/*
 * Turns a sequence of innings scores into one markup string for display, joining innings with " &
 * "; converting back is not supported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;

namespace Cricket.App.Converters
{
    public class ScoreToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value yields an empty string instead of failing.
            if (value == null)
            {
                return string.Empty;
            }

            // A value that is not a sequence of ScoreViewModel throws here. With ten wickets the
            // count is dropped: 250 runs in 48.2 overs gives "250 <small>(48.2)</small>", and with
            // 3 wickets it gives "250-3 <small>(48.2)</small>".
            var output = ((IEnumerable<ScoreViewModel>) value).Select(s =>
                s.Wickets == 10
                    ? $"{s.Runs} <small>({s.Overs})</small>"
                    : $"{s.Runs}-{s.Wickets} <small>({s.Overs})</small>");

            return string.Join(" & ", output);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
