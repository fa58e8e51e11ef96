/*
 * Builds the list-row template for one bowler's figures: a six-column grid with the name first and
 * five stats after it. Each cell's label is bound by path to the row item. Each label gets its own
 * trigger, so the whole row turns bold while IsOnStrike is true.
 */
using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    public partial class MatchScorecardPage : ContentPage
    {
        private static DataTemplate CreateBowlerStatsTemplate()
        {
            // The factory runs once per created cell, so each row gets its own grid and labels.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // With 3 stars plus five 1-star columns, eight stars in total, the name column
                // gets 3/8 of the width and each stat column gets 1/8.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
                for (int column = 1; column < 6; column++)
                {
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                }

                grid.Children.Add(CreateBowlerStatLabel(nameof(BowlerStatsViewModel.Name)), 0, 0);
                grid.Children.Add(CreateBowlerStatLabel(nameof(BowlerStatsViewModel.Overs)), 1, 0);
                grid.Children.Add(CreateBowlerStatLabel(nameof(BowlerStatsViewModel.Maidens)), 2, 0);
                grid.Children.Add(CreateBowlerStatLabel(nameof(BowlerStatsViewModel.RunsConceded)), 3, 0);
                grid.Children.Add(CreateBowlerStatLabel(nameof(BowlerStatsViewModel.Wickets)), 4, 0);
                grid.Children.Add(CreateBowlerStatLabel(nameof(BowlerStatsViewModel.Economy)), 5, 0);

                return new ViewCell { View = grid };
            });
        }

        private static Label CreateBowlerStatLabel(string path)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, path);

            // When IsOnStrike stops equalling true, the trigger's setter is undone and the label
            // returns to normal weight.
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
