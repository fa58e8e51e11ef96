/*
 * Builds a template for series header rows: each item becomes a padded stack holding one bold
 * medium label that shows the header's date as month and year, formatted through a converter from
 * the app resources.
 */
using Xamarin.Forms;

using Cricket.App.ViewModels.Items;

namespace Cricket.App
{
	public partial class App
	{
		private DataTemplate CreateSeriesHeaderTemplate ()
		{
			return new DataTemplate(() =>
			{
				// The HeaderPadding and DateTimeToStringConverter resources are looked up each
				// time the template creates a view, so both must already be in Resources by then.
				var stackLayout = new StackLayout
				{
					Padding = (Thickness)Resources["HeaderPadding"],
					Spacing = 0
				};

				var label = new Label
				{
					FontAttributes = FontAttributes.Bold,
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
				};
				label.SetBinding(Label.TextProperty, new Binding(
					nameof(SeriesHeaderViewModel.DateTime),
					converter: (IValueConverter)Resources["DateTimeToStringConverter"],
					converterParameter: "MMMM yyyy"));

				stackLayout.Children.Add(label);
				return stackLayout;
			});
		}
	}
}
