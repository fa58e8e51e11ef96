/*
 * Builds the view for one inning's batting stats: a bound list of batters, then a horizontal row
 * of extras labels, then a horizontal row of the total score. Every binding path is resolved
 * against whatever BindingContext the created view receives.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;

namespace Cricket.App.Views
{
    /// <summary>
    /// The scorecard page of a match
    /// </summary>
    public partial class MatchScorecardPage : ContentPage
    {
        /// <summary>
        /// Builds the template that shows the batting stats of an inning
        /// </summary>
        private static DataTemplate CreateInningBattingTemplate()
        {
            // The factory lambda runs once for each view the template creates, so each inning gets
            // its own controls rather than sharing one set.
            return new DataTemplate(() =>
            {
                var batters = new StackLayout();
                // nameof keeps this path in step with the view model, whereas the dotted string
                // paths below are only checked when binding at run time.
                batters.SetBinding(BindableLayout.ItemsSourceProperty, nameof(InningBattingStatsViewModel.Batters));

                var wides = new Label();
                // The path is resolved in two steps, the Extras object and then its Wides value.
                wides.SetBinding(Label.TextProperty, "Extras.Wides");

                var noBalls = new Label();
                noBalls.SetBinding(Label.TextProperty, "Extras.NoBalls");

                var byes = new Label();
                byes.SetBinding(Label.TextProperty, "Extras.Byes");

                var legByes = new Label();
                legByes.SetBinding(Label.TextProperty, "Extras.LegByes");

                var extrasRuns = new Label();
                extrasRuns.SetBinding(Label.TextProperty, "Extras.Runs");

                var runs = new Label();
                runs.SetBinding(Label.TextProperty, "Score.Runs");

                var wickets = new Label();
                wickets.SetBinding(Label.TextProperty, "Score.Wickets");

                var overs = new Label();
                overs.SetBinding(Label.TextProperty, "Score.Overs");

                // Children are stacked vertically in the order batters, extras, score.
                return new StackLayout
                {
                    Children =
                    {
                        batters,
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            Children = { wides, noBalls, byes, legByes, extrasRuns }
                        },
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            Children = { runs, wickets, overs }
                        }
                    }
                };
            });
        }
    }
}
