using System;
using System.Globalization;
using Xamarin.Forms;

namespace Cricket.App.Converters
{
    /// <summary>
    /// True when the text is not empty, so a label shows only when it has something to say.
    /// </summary>
    public class InverseStringToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
