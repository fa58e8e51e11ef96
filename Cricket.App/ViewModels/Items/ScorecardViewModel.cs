/*
 * Builds the innings list for a scorecard view from an API scorecard response. Home team innings
 * are mapped first, then away team innings, each paired with its team and the response's players.
 * The combined list is ordered by inning number, highest first.
 */
using Au.Com.Cricket.ApiV2.Responses;
using Cricket.App.Helpers;
using System.Collections.ObjectModel;
using System.Linq;

namespace Cricket.App.ViewModels.Items
{
    public class ScorecardViewModel : BaseViewModel
    {
        public ScorecardViewModel(ScorecardResponse response)
        {
            // A scorecard without an innings list leaves Innings null.
            if (response.Fixture.Innings == null)
            {
                return;
            }

            var innings =
                from inningHome in response.Fixture.Innings.Where(i => i.BattingTeamId == response.Fixture.HomeTeamId)
                select new InningViewModel(inningHome, response.Fixture.HomeTeam, response.Players);
            // ToList runs the home query now, before the innings variable is reused for the away
            // query.
            var inningsList = innings.ToList();
            innings =
                from inningAway in response.Fixture.Innings.Where(i => i.BattingTeamId == response.Fixture.AwayTeamId)
                select new InningViewModel(inningAway, response.Fixture.AwayTeam, response.Players);
            inningsList.AddRange(innings);

            // Descending order puts the latest innings first, for example 4, 3, 2, 1. An innings
            // batted by neither listed team is left out.
            Innings = new UpdatableObservableCollection<InningViewModel>(inningsList.OrderByDescending(i => i.InningNumber));
        }

        public ObservableCollection<InningViewModel> Innings { get; set; }
    }
}
