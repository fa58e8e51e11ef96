/*
 * Builds a one-row grid of a bowler's figures in code, each cell a label bound by property name to
 * the binding context it inherits. CreateBowlerStatsRow lays out six columns and fills each with a
 * label from CreateBowlerStatsLabel, which bolds the text while IsOnStrike is true.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;
namespace Cricket.App.Views
{
	public partial class MatchScorecardPage : ContentPage
	{
		private static View CreateBowlerStatsRow()
		{
			// Only the first column is Star, so the name takes the spare width while the five
			// figures size to their text.
			var grid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Auto }
				}
			};
			grid.Children.Add(CreateBowlerStatsLabel(nameof(BowlerStatsViewModel.Name)), 0, 0);
			grid.Children.Add(CreateBowlerStatsLabel(nameof(BowlerStatsViewModel.Overs)), 1, 0);
			grid.Children.Add(CreateBowlerStatsLabel(nameof(BowlerStatsViewModel.Maidens)), 2, 0);
			grid.Children.Add(CreateBowlerStatsLabel(nameof(BowlerStatsViewModel.RunsConceded)), 3, 0);
			grid.Children.Add(CreateBowlerStatsLabel(nameof(BowlerStatsViewModel.Wickets)), 4, 0);
			grid.Children.Add(CreateBowlerStatsLabel(nameof(BowlerStatsViewModel.Economy)), 5, 0);
			return grid;
		}
		private static Label CreateBowlerStatsLabel(string path)
		{
			var label = new Label();
			label.SetBinding(Label.TextProperty, path);
			// When IsOnStrike stops being true, the trigger undoes its setter and the label
			// returns to its default font.
			var onStrikeTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding(nameof(BowlerStatsViewModel.IsOnStrike)),
				Value = true
			};
			onStrikeTrigger.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
			label.Triggers.Add(onStrikeTrigger);
			return label;
		}
	}
}
