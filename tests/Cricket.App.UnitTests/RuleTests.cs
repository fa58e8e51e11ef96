/*
 * Checks view models, converters, the template selector and the updatable collection directly on
 * API response objects, with no app running. Fixture and Summary build minimal responses with home
 * team 1 and away team 2. Summary puts player 5 in all four innings, so the totals across innings
 * can be checked.
 */
using System.Collections.Specialized;
using Au.Com.Cricket.ApiV2.Responses;
using Cricket.App.Converters;
using Cricket.App.Helpers;
using Cricket.App.Templates;
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;
using Xunit;
using Fixtures = Au.Com.Cricket.ApiV2.Responses.Fixtures;
using Scorecards = Au.Com.Cricket.ApiV2.Responses.Scorecards;
using Summary = Au.Com.Cricket.ApiV2.Responses.Summary;

namespace Cricket.App.UnitTests
{
    /// <summary>
    /// The rules the screens rest on that the app's job tests do not reach.
    /// </summary>
    public class RuleTests : IClassFixture<StandIn>
    {
        public RuleTests(StandIn server)
        {
            server.Reset();
        }

        /// <summary>
        /// Only the three status flags vary; the innings list is empty and there is a single
        /// format.
        /// </summary>
        private static Fixtures.Fixture Fixture(bool completed, bool live, bool inProgress) => new Fixtures.Fixture
        {
            Name = "1st Test", IsCompleted = completed, IsLive = live, IsInProgress = inProgress, HomeTeamId = 1, AwayTeamId = 2,
            Competition = new Fixtures.Competition { Formats = new[] { new Fixtures.Format { DisplayName = "Test" } } },
            HomeTeam = new Fixtures.Team { Id = 1 }, AwayTeam = new Fixtures.Team { Id = 2 }, Innings = new List<Fixtures.Inning>()
        };

        /// <summary>
        /// Player 5 bats in innings 1 and 3 (45 runs, then null) and bowls in innings 2 and 4 (2
        /// wickets, then 1). IsLive is always the opposite of completed.
        /// </summary>
        private static SummaryResponse Summary(bool completed, params Summary.Official[] officials) => new SummaryResponse
        {
            Fixture = new Summary.Fixture
            {
                IsCompleted = completed, IsLive = !completed, HomeTeamId = 1, AwayTeamId = 2, Officials = officials,
                Competition = new Summary.Competition { Formats = new[] { new Summary.Format { DisplayName = "Test" } } },
                HomeTeam = new Summary.Team { Id = 1 }, AwayTeam = new Summary.Team { Id = 2 },
                Innings = new[]
                {
                    SummaryInning(1, 1, new Summary.Batsman { PlayerId = 5, RunsScored = 45 }),
                    SummaryInning(2, 2, bowler: new Summary.Bowler { PlayerId = 5, WicketsTaken = 2 }),
                    SummaryInning(3, 1, new Summary.Batsman { PlayerId = 5, RunsScored = null }),
                    SummaryInning(4, 2, bowler: new Summary.Bowler { PlayerId = 5, WicketsTaken = 1 })
                }
            },
            Players = new[] { new Summary.Player { Id = 5, TeamId = 1, IsManOfTheMatch = true, DisplayName = "Ava Marsh" } }
        };

        /// <summary>
        /// 3 - battingTeam swaps between teams 1 and 2, so the bowling side is always the other
        /// team.
        /// </summary>
        private static Summary.Inning SummaryInning(int number, int battingTeam, Summary.Batsman batsman = null, Summary.Bowler bowler = null) =>
            new Summary.Inning
            {
                InningNumber = number, BattingTeamId = battingTeam, BowlingTeamId = 3 - battingTeam, OversBowled = "10",
                Batsmen = batsman == null ? new Summary.Batsman[0] : new[] { batsman },
                Bowlers = bowler == null ? new Summary.Bowler[0] : new[] { bowler }
            };

        [Fact]
        public void ScoreText_ShowsRunsOnlyWhenAllOutAndJoinsInnings()
        {
            var scores = new[]
            {
                new ScoreViewModel(new Fixtures.Inning { RunsScored = 153, NumberOfWicketsFallen = 10, OversBowled = "19.4" }),
                new ScoreViewModel(new Fixtures.Inning { RunsScored = 120, NumberOfWicketsFallen = 3, OversBowled = "30.2" })
            };

            // All out (10 wickets) gives runs alone, such as 153. Otherwise runs and wickets are
            // joined, such as 120-3. Overs go in small tags, and innings are joined by " & ".
            Assert.Equal("153 <small>(19.4)</small> & 120-3 <small>(30.2)</small>",
                new ScoreToStringConverter().Convert(scores, typeof(string), null, null));
        }

        [Theory]
        [InlineData(true, true, true, "Completed")]
        [InlineData(false, true, true, "Live")]
        [InlineData(false, false, true, "Progressing")]
        [InlineData(false, false, false, "Upcoming")]
        public void Status_CompletedOutranksLiveOutranksInProgress(bool completed, bool live, bool inProgress, string expected)
        {
            // Completed wins over Live, and Live wins over in progress. With no flag set, the
            // match is Upcoming.
            var match = new MatchViewModel(Fixture(completed, live, inProgress));

            Assert.Equal(expected, match.Status);
            // Only a Live match needs the periodic reload.
            Assert.Equal(expected == "Live", match.IsPeriodicRefreshRequired);
        }

        [Fact]
        public void Officials_GiveUmpiresAndReferee()
        {
            // Field and TV umpires are joined in the order given; the match referee goes to
            // Referee.
            var officials = new MatchViewModel(Summary(true,
                new Summary.Official { FirstName = "Dan", LastName = "Gale", UmpireType = "FieldUmpire" },
                new Summary.Official { FirstName = "Ray", LastName = "Holt", UmpireType = "MatchReferee" },
                new Summary.Official { FirstName = "Kim", LastName = "Moss", UmpireType = "TvUmpire" }));
            var none = new MatchViewModel(Summary(true));

            Assert.Equal(("Dan Gale, Kim Moss", "Ray Holt"), (officials.Umpires, officials.Referee));
            // With no officials, Umpires is an empty string and Referee is null.
            Assert.Equal(("", null), (none.Umpires, none.Referee));
        }

        [Fact]
        public void PlayerOfTheMatch_SumsRunsAndWicketsOverTheInnings_OnceCompleted()
        {
            var player = new MatchViewModel(Summary(true)).PlayerOfTheMatch;

            // Runs 45 = 45 + null, and wickets 3 = 2 + 1.
            Assert.Equal(("Ava Marsh", 45, 3), (player.Name, player.Runs, player.Wickets));
            // Until the match is completed, there is no player of the match.
            Assert.Null(new MatchViewModel(Summary(false)).PlayerOfTheMatch);
        }

        [Fact]
        public void Innings_ListTheBattersInOrderAndTheBowlersAsGiven()
        {
            var players = new[] { 1, 2, 3, 4 }.Select(id => new Scorecards.Player { Id = id, DisplayName = "P" + id }).ToList();
            // Batters are sorted by BattingOrder. Player 3 (BattingStartDay 0) and player 9 (not
            // in the player list) are left out. Bowlers keep the order given, without player 9.
            var inning = new Scorecards.Inning
            {
                InningNumber = 1, BattingTeamId = 1, OversBowled = "5",
                Batsmen = new[]
                {
                    new Scorecards.Batsman { PlayerId = 2, BattingOrder = 2, BattingStartDay = 1 },
                    new Scorecards.Batsman { PlayerId = 1, BattingOrder = 1, BattingStartDay = 1 },
                    new Scorecards.Batsman { PlayerId = 3, BattingOrder = 3, BattingStartDay = 0 },
                    new Scorecards.Batsman { PlayerId = 9, BattingOrder = 4, BattingStartDay = 1 }
                },
                Bowlers = new[]
                {
                    new Scorecards.Bowler { PlayerId = 4, OversBowled = "3" },
                    new Scorecards.Bowler { PlayerId = 9, OversBowled = "1" },
                    new Scorecards.Bowler { PlayerId = 3, OversBowled = "1" }
                }
            };

            var viewModel = new InningViewModel(inning, new Scorecards.Team { Id = 1, ShortName = "CCS" }, players);

            Assert.Equal(new[] { "P1", "P2" }, viewModel.Batting.Select(b => b.Name));
            Assert.Equal(new[] { "P4", "P3" }, viewModel.Bowling.Select(b => b.Name));
        }

        [Fact]
        public void Scorecard_WithoutAnInningsListHasNoInnings()
        {
            // A fixture with no innings list gives null Innings, not an empty list.
            Assert.Null(new ScorecardViewModel(new ScorecardResponse { Fixture = new Scorecards.Fixture() }).Innings);
        }

        [Theory]
        [InlineData(1, "1st  CCS")]
        [InlineData(2, "1st  CCS")]
        [InlineData(3, "2nd  CCS")]
        public void Innings_AreNamedByTheTeamsInningsNumber(int number, string expected)
        {
            var inning = new Scorecards.Inning { InningNumber = number, OversBowled = "1", Batsmen = new Scorecards.Batsman[0], Bowlers = new Scorecards.Bowler[0] };

            Assert.Equal(expected, new InningViewModel(inning, new Scorecards.Team { ShortName = "CCS" }, new List<Scorecards.Player>()).Name);
        }

        [Fact]
        public void BatterRows_AlternateTemplates()
        {
            var even = new DataTemplate();
            var uneven = new DataTemplate();
            var selector = new AlternateColorDataTemplateSelector { EvenTemplate = even, UnevenTemplate = uneven };
            var rows = new[] { 1, 2, 3 }.Select(id => new BatterStatsViewModel(new Scorecards.Player { Id = id }, new Scorecards.Batsman())).ToList();
            var layout = new StackLayout();
            // The layout's items source lets the selector find each row's position: rows 0 and 2
            // get the even template, row 1 the uneven one.
            BindableLayout.SetItemsSource(layout, rows);

            Assert.Equal(new[] { even, uneven, even }, rows.Select(r => selector.SelectTemplate(r, layout)));
        }

        [Fact]
        public void UpdatableCollection_RefillsInPlace()
        {
            var list = new UpdatableObservableCollection<string>(new[] { "a", "b", "c" });
            var changes = new List<NotifyCollectionChangedAction>();
            list.CollectionChanged += (s, e) => changes.Add(e.Action);

            // Refilling in place raises a Replace for each overwritten item and a Remove for the
            // leftover, rather than a Reset.
            list.StartUpdates();
            list.Add("x");
            list.Add("y");
            list.FinishUpdates();
            Assert.Equal(new[] { "x", "y" }, list);
            Assert.Equal(new[] { NotifyCollectionChangedAction.Replace, NotifyCollectionChangedAction.Replace, NotifyCollectionChangedAction.Remove }, changes);

            // A refill longer than the current list grows it back.
            list.StartUpdates();
            list.Add("p");
            list.Add("q");
            list.Add("r");
            list.FinishUpdates();
            Assert.Equal(new[] { "p", "q", "r" }, list);

            // Clear and Add also work outside an update.
            list.Clear();
            list.Add("z");
            Assert.Equal(new[] { "z" }, list);

            // An update with no items empties the list.
            list.StartUpdates();
            list.FinishUpdates();
            Assert.Empty(list);
        }
    }
}
