using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    /// <summary>  A match scorecard page. </summary>
    public partial class MatchScorecardPage : ContentPage
    {
        /// <summary>  Creates the binding of a bowler list to the bowlers of an inning. </summary>
        /// <returns>  The binding to <see cref="InningBowlingStatsViewModel.Bowlers"/>. </returns>
        private static Binding CreateBowlersBinding()
        {
            // The path uses nameof so renaming the property updates it, and with no source set it
            // resolves against the target's BindingContext, which must expose Bowlers.
            return new Binding(nameof(InningBowlingStatsViewModel.Bowlers));
        }
    }
}
