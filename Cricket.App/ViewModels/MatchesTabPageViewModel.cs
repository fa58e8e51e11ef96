/*
 * Parent for the three matches tabs. It gives each tab page its own MatchesPageViewModel, and all
 * of them share this instance, so the series path can set its title. SeriesId and the counts are
 * plain properties with no change notification.
 */
using Xamarin.Forms;

namespace Cricket.App.ViewModels
{
    public class MatchesTabPageViewModel : BaseViewModel
    {
        public MatchesTabPageViewModel(Page page, Page completedMatches, Page liveMatches, Page upcomingMatches)
            : base(page)
        {
            completedMatches.BindingContext = new MatchesPageViewModel(this, completedMatches);
            liveMatches.BindingContext = new MatchesPageViewModel(this, liveMatches);
            upcomingMatches.BindingContext = new MatchesPageViewModel(this, upcomingMatches);
        }

        public string SeriesId { get; set; }

        public int CompletedMatchesCount { get; set; }

        public int LiveMatchesCount { get; set; }

        public int UpcomingMatchesCount { get; set; }
    }
}
