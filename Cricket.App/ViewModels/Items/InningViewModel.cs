/*
 * Turns one innings from the cricket API into display data. There are two constructors, one for
 * scorecard responses and one for summary responses, and they map fields identically. Each copies
 * totals and extras and builds a name from "1st" or "2nd" plus the team's short name. Each also
 * pairs the innings' batters and bowlers with the player list by player id.
 */
using System.Collections.Generic;
using System.Linq;
using Au.Com.Cricket.ApiV2.Responses.Scorecards;

namespace Cricket.App.ViewModels.Items
{
    public class InningViewModel
    {
        public InningViewModel(Inning inning, Au.Com.Cricket.ApiV2.Responses.Scorecards.Team team, IList<Player> players)
        {
            Id = (int)inning.Id;
            InningNumber = (int)inning.InningNumber;
            Name = GetInningName(team, inning.InningNumber);
            IsDeclared = inning.IsDeclared;
            RunRate = (float?) inning.RequiredRunRate;
            Score = new ScoreViewModel(inning, team.Id);
            Team = new TeamViewModel(team);
            Extras = (int?) inning.TotalExtras;
            Byes = (int?) inning.ByesRuns;
            LegByes = (int?)inning.LegByesRuns;
            Wides = (int?)inning.WideBalls;
            NoBalls = (int?)inning.NoBalls;
            // Batting and Bowling are deferred LINQ queries, so nothing runs here. Every
            // enumeration repeats the join and creates new stat view models from the inning and
            // players captured now. Batters with BattingStartDay 0 are left out, and the rest are
            // sorted by the BattingOrder their view model reports.
            Batting = players
                .Join(inning.Batsmen, player => player.Id, batter => batter.PlayerId, (player, batter) => new { player, batter })
                .Where(a => a.batter.BattingStartDay != 0)
                .Select(a => new BatterStatsViewModel(a.player, a.batter))
                .OrderBy(b => b.BattingOrder);
            // Order follows inning.Bowlers, because Join keeps the order of the outer sequence. A
            // bowler whose PlayerId matches no player is left out.
            Bowling = inning.Bowlers.Join(players, bowler => bowler.PlayerId, player => player.Id, (bowler, player) 
                => new BowlerStatsViewModel(player, bowler));
        }

        /// <summary>
        /// Same mapping as the scorecard constructor, for the summary response types; keep the two
        /// in step when changing either.
        /// </summary>
        public InningViewModel(Au.Com.Cricket.ApiV2.Responses.Summary.Inning inning, Au.Com.Cricket.ApiV2.Responses.Summary.Team team, IList<Au.Com.Cricket.ApiV2.Responses.Summary.Player> players)
        {
            Id = (int)inning.Id;
            InningNumber = (int)inning.InningNumber;
            Name = GetInningName(team, inning.InningNumber);
            IsDeclared = inning.IsDeclared;
            RunRate = (float?)inning.RequiredRunRate;
            Score = new ScoreViewModel(inning, team.Id);
            Team = new TeamViewModel(team);
            Extras = (int?)inning.TotalExtras;
            Byes = (int?)inning.ByesRuns;
            LegByes = (int?)inning.LegByesRuns;
            Wides = (int?)inning.WideBalls;
            NoBalls = (int?)inning.NoBalls;
            Batting = players
                .Join(inning.Batsmen, player => player.Id, batter => batter.PlayerId, (player, batter) => new { player, batter })
                .Where(a => a.batter.BattingStartDay != 0)
                .Select(a => new BatterStatsViewModel(a.player, a.batter))
                .OrderBy(b => b.BattingOrder);
            Bowling = inning.Bowlers.Join(players, bowler => bowler.PlayerId, player => player.Id, (bowler, player)
                => new BowlerStatsViewModel(player, bowler));
        }

        public int? Id { get; set; }
        public int InningNumber { get; set; }
        public string? Name { get; set; }
        public bool? IsDeclared { get; set; }
        public float? RunRate { get; set; }
        public ScoreViewModel? Score { get; set; }
        public TeamViewModel? Team { get; set; }
        public int? Extras { get; set; }
        public int? Byes { get; set; }
        public int? LegByes { get; set; }
        public int? Wides { get; set; }
        public int? NoBalls { get; set; }
        public IEnumerable<BatterStatsViewModel>? Batting { get; set; }
        public IEnumerable<BowlerStatsViewModel>? Bowling { get; set; }

        /// <summary>
        /// Innings numbers above 2 get the "2nd" prefix and all others get "1st": inning 3 or 4
        /// gives "2nd", and 1 or 2 gives "1st".
        /// </summary>
        private static string GetInningName(Au.Com.Cricket.ApiV2.Responses.Summary.Team team, long inningNumber)
        {
            return $"{(inningNumber > 2 ? "2nd " : "1st ")} {team.ShortName}";
        }
        /// <summary>
        /// Scorecard twin of the summary overload above, with the same numbering rule.
        /// </summary>
        private static string GetInningName(Au.Com.Cricket.ApiV2.Responses.Scorecards.Team team, long inningNumber)
        {
            return $"{(inningNumber > 2 ? "2nd " : "1st ")} {team.ShortName}";
        }
    }
}
