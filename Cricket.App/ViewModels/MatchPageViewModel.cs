/*
 * Parent view model for a match screen. It binds new overview and scorecard view models to their
 * pages and passes itself, so they can report the title, scorecard availability and refresh need
 * back to it.
 */
using Xamarin.Forms;

namespace Cricket.App.ViewModels
{
    public class MatchPageViewModel : BaseViewModel
    {
        public MatchPageViewModel(Page page, Page overviewPage, Page scorecardPage)
            : base(page)
        {
            Title = "Match";

            overviewPage.BindingContext = new MatchOverviewPageViewModel(overviewPage, this);
            scorecardPage.BindingContext = new MatchScorecardPageViewModel(scorecardPage, this);
        }

        public string MatchId { get; set; }

        public bool HasScorecard { get; set; }

        public bool IsPeriodicRefreshRequired { get; set; }
    }
}
