/*
 * Builds the display model for one match, either from a fixture-list entry or from a full summary
 * response. Both constructors fill the same header fields and derive a status string, and both
 * stop there for upcoming matches. Otherwise they split innings into home and away score
 * collections by batting team. The summary constructor also works out the player of the match with
 * their match runs and wickets, the umpire and referee names, and one InningViewModel per innings.
 * IsPeriodicRefreshRequired reads the status string set here.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Cricket.App.Helpers;
using Au.Com.Cricket.ApiV2.Responses;
using Au.Com.Cricket.ApiV2.Responses.Fixtures;
using Au.Com.Cricket.ApiV2.Responses.Summary;

namespace Cricket.App.ViewModels.Items
{
    public class MatchViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields for the two score collections, which are set through SetProperty rather
        /// than as plain auto-properties.
        /// </summary>
        private ObservableCollection<ScoreViewModel> _homeTeamScore;
        private ObservableCollection<ScoreViewModel> _awayTeamScore;

        public MatchViewModel(Au.Com.Cricket.ApiV2.Responses.Fixtures.Fixture fixture)
        {
            Id = (int)fixture.Id;
            // Formats[0] is read even when a name exists, because Type below needs it, so a
            // competition must carry at least one format. An empty or null fixture name falls back
            // to that format's AssociatedMatchType.
            Name = !string.IsNullOrEmpty(fixture.Name) ? fixture.Name : fixture.Competition.Formats[0].AssociatedMatchType;
            Type = fixture.Competition.Formats[0].DisplayName;
            StartDateTime = fixture.StartDateTime;
            Stadium = fixture.Venue?.Name;
            City = fixture.Venue?.City;
            Summary = fixture.ResultText;
            TossMessage = fixture.TossResult;
            Status = GetStatus(fixture);
            HomeTeam = new TeamViewModel(fixture.HomeTeam);
            AwayTeam = new TeamViewModel(fixture.AwayTeam);
            Series = new SeriesViewModel(fixture.Competition);
            Title = $"{HomeTeam.ShortName} v {AwayTeam.ShortName}";

            // Upcoming matches keep HomeTeamScore and AwayTeamScore null, because no score lists
            // are built.
            if (Status == "Upcoming")
                return;

            var homeTeamScores = new List<ScoreViewModel>();

            // An innings counts for a side only when its BattingTeamId equals that side's id.
            // Innings batted by any other team id appear in neither list.
            foreach (var inning in fixture.Innings.Where(i => i.BattingTeamId == fixture.HomeTeamId))
                homeTeamScores.Add(new ScoreViewModel(inning));

            HomeTeamScore = new UpdatableObservableCollection<ScoreViewModel>(homeTeamScores);

            var awayTeamScores = new List<ScoreViewModel>();

            foreach (var inning in fixture.Innings.Where(i => i.BattingTeamId == fixture.AwayTeamId))
                awayTeamScores.Add(new ScoreViewModel(inning));

            AwayTeamScore = new UpdatableObservableCollection<ScoreViewModel>(awayTeamScores);
        }

        public MatchViewModel(SummaryResponse response)
        {
            Id = (int)response.Fixture.Id;
            Name = !string.IsNullOrEmpty(response.Fixture.Name) ? response.Fixture.Name : response.Fixture.Competition.Formats[0].AssociatedMatchType;
            Type = response.Fixture.Competition.Formats[0].DisplayName;
            StartDateTime = response.Fixture.StartDateTime;
            Stadium = response.Fixture.Venue?.Name;
            City = response.Fixture.Venue?.City;
            Summary = response.Fixture.ResultText;
            TossMessage = response.Fixture.TossResult;
            Status = GetStatus(response.Fixture);
            HomeTeam = new TeamViewModel(response.Fixture.HomeTeam);
            AwayTeam = new TeamViewModel(response.Fixture.AwayTeam);
            Series = new SeriesViewModel(response.Fixture.Competition);
            Title = $"{HomeTeam.ShortName} v {AwayTeam.ShortName}";

            // Upcoming matches return here, so PlayerOfTheMatch, Umpires, Referee, the score lists
            // and Innings all stay null.
            if (Status == "Upcoming")
                return;

            // Only the first player flagged IsManOfTheMatch is used, and only once the match is
            // completed.
            var player = response.Players.FirstOrDefault(p => p.IsManOfTheMatch);

            if (response.Fixture.IsCompleted && player != null )
            {
                // Runs add up across every innings the player's team batted, and an innings
                // without the player counts 0. For example, 45 and 30 across two innings give 75.
                var runs = 0;

                foreach (var inning in response.Fixture.Innings.Where(i => i.BattingTeamId == player.TeamId))
                {
                    var runsScored = (int?)inning.Batsmen.FirstOrDefault(b => b.PlayerId == player.Id)?.RunsScored;
                    runs += runsScored ?? 0;
                }

                var wickets = 0;

                // Wickets come from the innings the player's team bowled, summed the same way.
                foreach (var inning in response.Fixture.Innings.Where(i => i.BowlingTeamId == player.TeamId))
                {
                    var wicketsTaken = (int?)inning.Bowlers.FirstOrDefault(b => b.PlayerId == player.Id)?.WicketsTaken;
                    wickets += wicketsTaken ?? 0;
                }

                PlayerOfTheMatch = new PlayerOfTheMatchViewModel(player, runs, wickets);
            }

            var stringBuilder = new StringBuilder();

            // MatchReferee entries are kept out of the umpire list and handled separately below.
            foreach (var official in response.Fixture.Officials)
            {
                if (official.UmpireType != "MatchReferee")
                    stringBuilder.Append(official.FirstName + " " + official.LastName).Append(", ");
            }

            // Drops the trailing ", " after the last name, turning "A B, C D, " into "A B, C D".
            // With no umpires the builder is empty, the check fails and Umpires becomes an empty
            // string.
            if (stringBuilder.Length >= 2)
                stringBuilder.Length -= 2;
            Umpires = stringBuilder.ToString();

            // Only the first MatchReferee is shown; with none, Referee is null.
            var referee = response.Fixture.Officials.FirstOrDefault(o => o.UmpireType == "MatchReferee");
            Referee = referee == null ? null : referee.FirstName + " " + referee.LastName;

            var homeTeamScores = new List<ScoreViewModel>();

            foreach (var inning in response.Fixture.Innings.Where(i => i.BattingTeamId == response.Fixture.HomeTeamId))
                homeTeamScores.Add(new ScoreViewModel(inning));

            HomeTeamScore = new UpdatableObservableCollection<ScoreViewModel>(homeTeamScores);

            var awayTeamScores = new List<ScoreViewModel>();

            foreach (var inning in response.Fixture.Innings.Where(i => i.BattingTeamId == response.Fixture.AwayTeamId))
                awayTeamScores.Add(new ScoreViewModel(inning));

            AwayTeamScore = new UpdatableObservableCollection<ScoreViewModel>(awayTeamScores);

            Innings = GetInnings(response);
        }

        public int? Id { get; set; }
        public string? Name { get; set; }
        public string? Type { get; set; }
        public DateTime StartDateTime { get; set; }
        public string? Stadium { get; set; }
        public string? City { get; set; }
        public string? Summary { get; set; }
        public string? TossMessage { get; set; }
        public string? Status { get; set; }
        public TeamViewModel? HomeTeam { get; set; }
        public TeamViewModel? AwayTeam { get; set; }
        public SeriesViewModel? Series { get; set; }
        public PlayerOfTheMatchViewModel? PlayerOfTheMatch { get; set; }
        public string? Umpires { get; set; }
        public string? Referee { get; set; }
        public float? RequiredRunRate { get; set; }

        public ObservableCollection<ScoreViewModel>? HomeTeamScore
        {
            get => _homeTeamScore;
            set => SetProperty(ref _homeTeamScore, value);
        }

        public ObservableCollection<ScoreViewModel>? AwayTeamScore
        {
            get => _awayTeamScore;
            set => SetProperty(ref _awayTeamScore, value);
        }

        public ObservableCollection<InningViewModel>? Innings { get; set; }
        /// <summary>
        /// True only for "Live"; "Progressing" and every other status give false.
        /// </summary>
        public bool IsPeriodicRefreshRequired => (Status == "Live");

        /// <summary>
        /// All home innings are added before all away innings, so the list is grouped by team
        /// rather than in play order.
        /// </summary>
        private static ObservableCollection<InningViewModel> GetInnings(SummaryResponse response)
        {
            var innings = new UpdatableObservableCollection<InningViewModel>();

            foreach (var inning in response.Fixture.Innings.Where(i => i.BattingTeamId == response.Fixture.HomeTeamId))
                innings.Add(new InningViewModel(inning, response.Fixture.HomeTeam, response.Players));

            foreach (var inning in response.Fixture.Innings.Where(i => i.BattingTeamId == response.Fixture.AwayTeamId))
                innings.Add(new InningViewModel(inning, response.Fixture.AwayTeam, response.Players));

            return innings;
        }

        /// <summary>
        /// Checks run in a fixed priority: completed wins over live, and live wins over in
        /// progress. A fixture with none of these flags is "Upcoming".
        /// </summary>
        private static string GetStatus(Au.Com.Cricket.ApiV2.Responses.Summary.Fixture fixture)
        {
            if (fixture.IsCompleted)
                return "Completed";
            
            if (fixture.IsLive)
                return "Live";

            if (fixture.IsInProgress)
                return "Progressing";

            return "Upcoming";
        }

        /// <summary>
        /// Same priority as the summary overload, for fixture-list entries.
        /// </summary>
        private static string GetStatus(Au.Com.Cricket.ApiV2.Responses.Fixtures.Fixture fixture)
        {
            if (fixture.IsCompleted)
                return "Completed";

            if (fixture.IsLive)
                return "Live";

            if (fixture.IsInProgress)
                return "Progressing";

            return "Upcoming";
        }
    }
}
