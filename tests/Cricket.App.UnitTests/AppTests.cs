/*
 * Drives the Android app end to end: each test launches MainActivity on a Phone, sends taps and
 * commands through Perform, and checks the screen as text. In that text, tabs in brackets are the
 * selected ones and numbered lines are the items a command like "1" taps. The class fixture's
 * server is shared by every test in the class and is reset in the constructor, so one test's data
 * edits do not leak into the next. Tests run one at a time, as set in StandIn.cs. Dispose closes
 * only the last phone opened, so a test that launches more than once disposes the earlier phones
 * itself.
 */
using Android;
using Cricket.App.Controls;
using Cricket.App.Droid;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Cricket.App.UnitTests
{
    /// <summary>
    /// The app started through MainActivity on the stand-in phone, against the
    /// stand-in server, driven as a user drives it.
    /// </summary>
    public class AppTests : IClassFixture<StandIn>, IDisposable
    {
        private readonly StandIn _server;
        /// <summary>
        /// Null until Launch runs, which is why Dispose uses the null-conditional call.
        /// </summary>
        private Phone _phone;

        /// <summary>
        /// Reset copies the data file back and restores CRICKET_API_BASE_URL, which the error test
        /// points elsewhere.
        /// </summary>
        public AppTests(StandIn server)
        {
            _server = server;
            _server.Reset();
        }

        public void Dispose() => _phone?.Dispose();

        /// <summary>
        /// Must run before any Perform call. Each call replaces _phone without disposing the
        /// previous one.
        /// </summary>
        private string Launch()
        {
            _phone = Phone.Start(typeof(MainActivity).Assembly);
            return _phone.Screen;
        }

        /// <summary>
        /// Converts the match time from UTC to the machine's zone, so the expected text matches
        /// what the app shows in any time zone. For example, hour 8 UTC becomes 6:00 PM in a zone
        /// ten hours ahead.
        /// </summary>
        private static string Local(int day, int hour) =>
            new DateTime(2026, 12, day, hour, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString("dd MMMM, h:mm tt");

        /// <summary>
        /// Every line gets a three-space indent, and Substring(3) then strips the first line's
        /// indent because callers put "1. " there. For example, ("T20", "Completed", "X", "A")
        /// gives "T20  time  Completed\n   X\n   A".
        /// </summary>
        private static string Card(int day, int hour, string type, string status, string title, params string[] lines) =>
            string.Join("\n", new[] { $"{type}  {Local(day, hour)}  {status}", title }.Concat(lines).Select(l => "   " + l)).Substring(3);

        [Fact]
        public void Start_ShowsTheMatchesTab()
        {
            // The app opens on the Matches tab with Completed selected.
            Assert.StartsWith("== Crickania ==\n[Matches] | Series | Settings\n[Completed] | Live | Upcoming\n", Launch());
        }

        [Fact]
        public void Matches_ListsEachStateAsCards()
        {
            // Launch lands on Completed, so its screen is the completed list.
            var completed = Launch();
            var live = _phone.Perform("Live");
            var upcoming = _phone.Perform("Upcoming");

            // Completed cards run latest first (day 8 before day 5), while upcoming cards below
            // run soonest first (day 18 before day 20).
            Assert.Contains("1. " + Card(8, 8, "T20", "Completed", "Southern Stars T20 Series - 1st T20",
                "Coral Coast won by 12 runs", "CCS  165-6 (20)", "RRG  153 (19.4)") + "\n2. " + Card(5, 8, "T20", "Completed",
                "Harbour Bash League - Match 1", "Harbour Hawks won by 5 wickets", "BSB  140-7 (20)", "HHK  141-5 (18.2)"), completed);
            Assert.EndsWith("1. " + Card(14, 2, "ODI", "Live", "Southern Stars ODI Series - 1st ODI",
                "Red Ridge need 144 runs from 171 balls", "CCS  245-8 (50)", "RRG  102-2 (21.3)"), live);
            Assert.EndsWith("1. " + Card(18, 8, "T20", "Upcoming", "Southern Stars T20 Series - 2nd T20", "RRG", "CCS") +
                "\n2. " + Card(20, 8, "T20", "Upcoming", "Harbour Bash League - Match 3", "HHK", "BSB"), upcoming);
        }

        [Fact]
        public void Overview_ShowsPlayerOfTheMatchAndInformation()
        {
            Launch();

            // Opens the first completed match.
            var overview = _phone.Perform("1");

            Assert.StartsWith("== CCS v RRG ==\n[Overview] | Scorecard\n1. T20", overview);
            Assert.Contains("2. Player of the Match\n3. Ava Marsh\n   Runs 72  Wickets 2\n4. Information\n5. 1st T20\n" +
                "   Southern Stars T20 Series\n   " + new DateTime(2026, 12, 8, 8, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString("D") +
                "\n   Coral Coast won the toss and elected to bat\n   Umpires: Dan Gale, Kim Moss\n   Referee: Ray Holt\n" +
                "   Venue: Seabreeze Oval\n", overview);
            // A completed match shows no progress bar item.
            Assert.DoesNotContain("2. [", overview);
            _phone.Perform("back");
            _phone.Perform("Live");
            // A live match's overview shows the refresh bar full right after opening.
            Assert.Contains("RRG  102-2 (21.3)\n2. [####################]\n3. Information", _phone.Perform("1"));
        }

        [Fact]
        public void Scorecard_ShowsTheLatestInnings()
        {
            Launch();
            _phone.Perform("1");

            var scorecard = _phone.Perform("Scorecard");

            // The second innings is shown by default. Extras 5 = W 3 + NB 0 + B 1 + LB 1, and S/R
            // 138.64 = 61 / 44 × 100. Economy 8.18 treats 3.4 overs as 22 balls: 30 × 6 / 22.
            Assert.Contains("1. 1st  RRG\n   153-10 (19.4)\n2. Batting\n3. Player  R  B  4's  6's  S/R\n" +
                "   Mia Thorne  61  44  6  2  138.64\n   c Pike b Marsh\n   Jack Reid  50  41  5  1  121.95\n   lbw b Frost\n" +
                "   Ella Stone  37  33  2  1  112.12\n   b Marsh\n   Extras  5\n   W 3 • NB 0 • B 1 • LB 1\n   Total  153-10 (19.4)\n" +
                "4. Bowling\n5. Player  O  M  R  W  Econ\n   Ava Marsh  4.0  0  27  2  6.75\n   Isla Frost  3.4  0  30  3  8.18\n", scorecard);
            _phone.Perform("back");
            _phone.Perform("Upcoming");
            _phone.Perform("1");
            // A match not yet started has no scorecard, so only the message and the banner remain.
            Assert.EndsWith("Overview | [Scorecard]\nNo data available.\n1. [ad YOUR_AD_PLACEMENT_ID, banner height 50: shown]", _phone.Perform("Scorecard"));
        }

        [Fact]
        public void Innings_PickedFromTheHeaderStayChosen()
        {
            Launch();
            _phone.Perform("Live");
            _phone.Perform("1");
            // The star after a name marks the batter on strike.
            Assert.Contains("1. 1st  RRG\n   102-2 (21.3)\n2. [####################]\n3. Batting\n4. Player  R  B  4's  6's  S/R\n" +
                "   Mia Thorne  44  51  5  0  86.27\n   c Marsh b Frost\n   Jack Reid*  30  36  3  0  83.33\n", _phone.Perform("Scorecard"));

            // Tapping the innings header opens a chooser that lists the innings latest first,
            // followed by Cancel.
            Assert.EndsWith("-- Choose --\n1. 1st  RRG\n2. 1st  CCS\n3. Cancel", _phone.Perform("1"));
            Assert.Contains("1. 1st  CCS\n   245-8 (50.0)\n", _phone.Perform("2"));
            // The chosen innings survives a refresh, and cancelling a second chooser keeps it too.
            Assert.Contains("1. 1st  CCS\n   245-8 (50.0)\n", _phone.Perform("refresh"));
            _phone.Perform("1");
            Assert.Contains("1. 1st  CCS\n   245-8 (50.0)\n", _phone.Perform("Cancel"));
        }

        [Fact]
        public void LiveMatch_ReloadsWhenTheProgressBarRunsOut()
        {
            Launch();
            _phone.Perform("Live");
            _phone.Perform("1");
            // Only the data file changes here; the open page shows the new score only after it
            // reloads.
            _server.Edit(data => data["fixtures"][1]["innings"][1]["runsScored"] = 110);

            // The bar starts full, so the page reloads only once it has run down.
            var partway = _phone.AdvanceTime(TimeSpan.FromSeconds(20));
            // The checks show the reload comes after 20 seconds and before 51 seconds.
            var later = _phone.AdvanceTime(TimeSpan.FromSeconds(31));

            Assert.Contains("RRG  102-2 (21.3)\n2. [####", partway);
            Assert.DoesNotContain("[####################]", partway);
            Assert.Contains("RRG  110-2 (21.3)", later);
        }

        [Fact]
        public void PullToRefresh_ReloadsTheList()
        {
            Launch();
            _server.Edit(data => data["fixtures"][0]["resultText"] = "Coral Coast won by 13 runs");

            // "refresh" is the pull-to-refresh gesture, which fetches the list again.
            Assert.Contains("Coral Coast won by 13 runs", _phone.Perform("refresh"));
        }

        [Fact]
        public void Series_ListsCurrentCompetitionsAndTheirMatches()
        {
            Launch();

            var series = _phone.Perform("Series");
            // Opens the third competition in the Series list.
            var competition = _phone.Perform("3");

            Assert.EndsWith("1. Southern Stars T20 Series\n   01 December - 20 December\n2. Southern Stars ODI Series\n" +
                "   10 December - 31 January\n3. Harbour Bash League\n   03 December - 14 February", series);
            Assert.StartsWith("== Harbour Bash League ==\nMatches | [Series] | Settings\n[Completed] | Live | Upcoming\n1. T20", competition);
            // This competition has exactly one completed match.
            Assert.DoesNotContain("2. ", competition);
            Assert.Contains("Harbour Bash League - Match 3", _phone.Perform("Upcoming"));

            // A competition with no fixtures at all is no error.
            _server.Edit(data => data["fixtures"].AsArray().Where(f => (long)f["competitionId"] == 201).ToList().ForEach(f => data["fixtures"].AsArray().Remove(f)));
            // Reopening the competition fetches its matches again and finds none.
            _phone.Perform("back");
            Assert.EndsWith("[Completed] | Live | Upcoming\nNo data available.", _phone.Perform("3"));
        }

        [Fact]
        public void Settings_ShowTermsAndVersion()
        {
            Launch();

            var settings = _phone.Perform("Settings");
            var terms = _phone.Perform("1");

            // The version item joins VersionTracking's version and build with a dot.
            Assert.EndsWith($"Legal\n1. Terms and Conditions\nAbout\n2. Version {VersionTracking.CurrentVersion}.{VersionTracking.CurrentBuild}", settings);
            Assert.StartsWith("== Terms and Conditions ==\nTERMS OF SERVICE\n1. Terms\nBy accessing our app, Crickania,", terms);
            Assert.Contains("\"mirror\"", terms);
        }

        [Fact]
        public void Errors_ShowAnAlertAndEmptyListsSayNoData()
        {
            // With the data file gone, the server cannot answer. The app shows an empty list and
            // an alert, and "1" taps OK.
            File.Delete(_server.DataFile);
            Assert.EndsWith("[Completed] | Live | Upcoming\nNo data available.\n-- Oops! --\nSomething went wrong.\n1. OK", Launch());
            Assert.EndsWith("[Completed] | Live | Upcoming\nNo data available.", _phone.Perform("1"));
            // Disposed here because the next Launch overwrites _phone.
            _phone.Dispose();

            // The next Launch reads this address and fails to load.
            Environment.SetEnvironmentVariable("CRICKET_API_BASE_URL", "http://127.0.0.1:9");
            Assert.EndsWith("-- Oops! --\nSomething went wrong.\n1. OK", Launch());
            _phone.Dispose();

            _server.Reset();
            Launch();
            // The list is already loaded, so opening the first match asks for a fixture that no
            // longer exists.
            _server.Edit(data => data["fixtures"].AsArray().RemoveAt(0));
            Assert.EndsWith("-- Oops! --\nSomething went wrong.\n1. OK", _phone.Perform("1"));
            _phone.Perform("1");
            Assert.StartsWith("== Crickania ==\n[Matches]", _phone.Perform("back"));
            _phone.Dispose();

            _server.Reset();
            Launch();
            _phone.Perform("Series");
            _phone.Perform("3");
            // A competition with no live matches shows the empty message rather than an alert.
            Assert.EndsWith("Completed | [Live] | Upcoming\nNo data available.", _phone.Perform("Live"));
        }

        [Fact]
        public void AdBanners_AreDrawnByTheRendererAndReportTheirEvents()
        {
            Launch();
            Assert.EndsWith("6. [ad YOUR_PLACEMENT_ID, banner height 50: shown]", _phone.Perform("1"));
            // Reaches the Scorecard tab, the TabbedPage's second child on top of the navigation
            // stack. The handlers are attached before that tab is first drawn, so its events are
            // recorded.
            var scorecardAd = ((Element)((TabbedPage)Shell.Current.CurrentItem.CurrentItem.Stack.Last()).Children[1])
                .Descendants().OfType<AdControlView>().Single();
            var events = new List<string>();
            scorecardAd.Loaded += (s, e) => events.Add("loaded");
            scorecardAd.Impression += (s, e) => events.Add("impression");
            scorecardAd.Click += (s, e) => events.Add("click");

            var scorecard = _phone.Perform("Scorecard");
            // Item 6 on the scorecard is the banner, so this taps it.
            _phone.Perform("6");

            Assert.EndsWith("6. [ad YOUR_AD_PLACEMENT_ID, banner height 50: shown]", scorecard);
            Assert.Equal(new[] { "loaded", "impression", "click" }, events);
        }

        [Fact]
        public void AdBanner_WithNoPlacementIdReportsAnError()
        {
            Launch();
            _phone.Perform("1");
            var scorecardAd = ((Element)((TabbedPage)Shell.Current.CurrentItem.CurrentItem.Stack.Last()).Children[1])
                .Descendants().OfType<AdControlView>().Single();
            AdErrorEventArgs error = null;
            scorecardAd.Error += (s, e) => error = e;
            // Cleared before the tab is drawn, so the renderer draws the banner with no id.
            scorecardAd.PlacementId = null;

            Assert.EndsWith("6. [ad , banner height 50: error]", _phone.Perform("Scorecard"));
            Assert.Equal((1001, "No placement id"), (error.Code, error.Message));
        }
    }
}
