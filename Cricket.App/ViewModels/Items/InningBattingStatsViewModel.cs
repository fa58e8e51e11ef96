/*
 * Groups an innings' batting rows, its extras and its score into one table item. The batters are
 * copied into a new ObservableCollection, so that collection belongs to this item, while Score is
 * the same object the innings holds.
 */
using System.Collections.ObjectModel;
using Au.Com.Cricket.ApiV2.Responses.Scorecards;
using Cricket.App.ViewModels.Items;

namespace Cricket.App.ViewModels.Items
{
    public class InningBattingStatsViewModel : BaseViewModel
    {
        public InningBattingStatsViewModel(InningViewModel inning)
        {
            Batters = new ObservableCollection<BatterStatsViewModel>(inning.Batting);
            Extras = new ExtrasViewModel(inning);
            Score = inning.Score;
        }

        public ObservableCollection<BatterStatsViewModel> Batters { get; set; }

        public ExtrasViewModel Extras { get; set; }

        public ScoreViewModel Score { get; set; }
    }
}
