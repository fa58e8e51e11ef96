/*
 * Builds one bowler's scorecard row as a six-column grid of labels, each bound to a stat on the
 * row's binding context. Padding, colours and converters are looked up by key, first in the page's
 * resources and then in the application's.
 */
using Xamarin.Forms;

namespace Cricket.App.Views
{
	public partial class MatchScorecardPage : ContentPage
	{
		Grid CreateBowlerStatsRow ()
		{
			var grid = new Grid {
				Padding = (Thickness)FindStaticResource ("ItemPadding"),
				BackgroundColor = (Color)FindStaticResource ("WhiteColor"),
			};
			// The first column keeps the default star width, so the name gets whatever the five
			// fixed columns (4 × 28 + 44 = 156 units) leave.
			grid.ColumnDefinitions.Add (new ColumnDefinition ());
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (28) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (28) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (28) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (28) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (44) });

			// Each column index must match the definition order above, and the binding context
			// must expose these property names.
			grid.Children.Add (CreateBowlerStatLabel (0, "Name", null, FontAttributes.Bold, TextAlignment.Start));
			grid.Children.Add (CreateBowlerStatLabel (1, "Overs", "FloatWith1DpConverter", FontAttributes.Bold, TextAlignment.Center));
			grid.Children.Add (CreateBowlerStatLabel (2, "Maidens", null, FontAttributes.None, TextAlignment.Center));
			grid.Children.Add (CreateBowlerStatLabel (3, "RunsConceded", null, FontAttributes.None, TextAlignment.Center));
			grid.Children.Add (CreateBowlerStatLabel (4, "Wickets", null, FontAttributes.None, TextAlignment.Center));
			grid.Children.Add (CreateBowlerStatLabel (5, "Economy", "FloatWith2DpConverter", FontAttributes.None, TextAlignment.End));
			return grid;
		}

		Label CreateBowlerStatLabel (int column, string path, string converterKey, FontAttributes attributes, TextAlignment horizontalAlignment)
		{
			var label = new Label {
				FontAttributes = attributes,
				FontSize = Device.GetNamedSize (NamedSize.Default, typeof(Label)),
				HorizontalTextAlignment = horizontalAlignment,
				VerticalTextAlignment = TextAlignment.Center,
			};
			Grid.SetColumn (label, column);
			// A null key shows the raw property value without conversion.
			var textConverter = converterKey == null ? null : (IValueConverter)FindStaticResource (converterKey);
			label.SetBinding (Label.TextProperty, new Binding (path, converter: textConverter));
			// Every label's colour follows IsOnStrike, so the whole row changes colour together.
			label.SetBinding (Label.TextColorProperty, new Binding ("IsOnStrike", converter: (IValueConverter)FindStaticResource ("IsBattingToTextColorConverter")));
			return label;
		}

		object FindStaticResource (string key)
		{
			// Page resources are checked first, so they win over an application resource with the
			// same key.
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			return Application.Current.Resources [key];
		}
	}
}
