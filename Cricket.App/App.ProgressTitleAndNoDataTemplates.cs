/*
 * Builds three Xamarin.Forms data templates for list states: a progress bar bound to Progress, a
 * bold header label bound to Title, and a centred empty-list message. Each template makes fresh
 * views every time it is used and reads its padding, colour and converter from application
 * resources at that moment.
 */
using System;
using Cricket.App.Templates;
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App
{
    public partial class App : Application
    {
		private DataTemplate LoadProgressTemplate()
		{
			// The lambda runs each time the template is realised, so resource lookups happen then,
			// and a missing key throws at display time rather than here.
			return new DataTemplate(() =>
			{
				Grid grid = new Grid { Padding = (Thickness)Application.Current.Resources["ContentPadding"] };
				ProgressBar progress = new ProgressBar
				{
					Margin = 0,
					BackgroundColor = Color.Transparent
				};
				progress.SetBinding(ProgressBar.ProgressProperty, "Progress");
				progress.ProgressColor = (Color)Application.Current.Resources["PrimaryColor"];
				grid.Children.Add(progress);
				return grid;
			});

		}

	    private DataTemplate LoadTitleHeaderTemplate()
	    {
			return new DataTemplate(() =>
			{
				Grid grid = new Grid();
				Label label = new Label()
				{
					Padding = (Thickness)Application.Current.Resources["HeaderPadding"],
					FontAttributes = FontAttributes.Bold,
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
				};
				label.SetBinding(Label.TextProperty, "Title");
				grid.Children.Add(label);
				return grid;
			});
		}

	    private DataTemplate LoadNoContentFoundTemplate()
	    {
			return new DataTemplate(() =>
			{
				Grid grid = new Grid();
				Label label = new Label
				{
					Text = "No data available.",
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
				};
				// The inverting converter hides the message while the parent's binding context
				// reports IsRefreshing as true, so it doesn't show during loading.
				label.SetBinding(
					VisualElement.IsVisibleProperty, 
					new TemplateBinding(
						"Parent.BindingContext.IsRefreshing",
						converter: (IValueConverter)Application.Current.Resources["BoolToInverseBoolConverter"]));
				grid.Children.Add(label);
				return grid;
			});
		}
	}
}
