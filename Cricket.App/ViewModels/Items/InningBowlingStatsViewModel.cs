/*
 * Wraps an innings' bowlers in a new ObservableCollection copied from inningViewModel.Bowling, so
 * adding or removing bowlers here leaves the innings' own list untouched.
 */
using System.Collections.ObjectModel;
using Au.Com.Cricket.ApiV2.Responses.Scorecards;
using Cricket.App.ViewModels.Items;

namespace Cricket.App.ViewModels.Items
{
    public class InningBowlingStatsViewModel
    {
        public InningBowlingStatsViewModel(InningViewModel inningViewModel)
        {
            Bowlers = new ObservableCollection<BowlerStatsViewModel>(inningViewModel.Bowling);
        }

        public ObservableCollection<BowlerStatsViewModel> Bowlers { get; set; }
    }
}
