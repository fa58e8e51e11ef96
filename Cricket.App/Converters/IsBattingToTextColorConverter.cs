using System;
using System.Globalization;
using Xamarin.Forms;

namespace Cricket.App.Converters
{
    /// <summary>
    /// Colours a row in the primary colour while the batter bats or the bowler bowls (bool or bool?), black otherwise.
    /// </summary>
    public class IsBattingToTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value as bool? == true ? (Color)Application.Current.Resources["PrimaryColor"] : Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
