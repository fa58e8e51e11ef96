/*
 * Checks the app's API clients and services in two ways. Tests that call Api<T> or resolve
 * services from Startup.IoCContainer go over HTTP to the server the StandIn fixture holds. Their
 * expected ids, names and numbers are that server's data after its filtering, ordering and table
 * logic. Tests that call Canned<T> give the client a CannedHandler built from one status and body,
 * whose LastUri the tests read back. These check request building, reply mapping and error
 * handling without a server.
 */
using System.Net;
using Au.Com.Cricket.ApiV2.Api;
using Au.Com.Cricket.ApiV2.Client;
using Au.Com.Cricket.ApiV2.Requests;
using Au.Com.Cricket.ApiV2.Responses;
using Cricket.App.Services;
using Xunit;

namespace Cricket.App.UnitTests
{
    /// <summary>
    /// The client's calls as Startup registers them, against the stand-in server, then
    /// the rules they rest on, through the client's own classes on canned replies.
    /// </summary>
    public class ApiTests : IClassFixture<StandIn>
    {
        private static T Api<T>() where T : class => Startup.IoCContainer.Resolve<T>();

        /// <summary>
        /// Activator.CreateInstance passes the ApiClient as the only constructor argument, so T
        /// needs a public constructor that takes it.
        /// </summary>
        private static T Canned<T>(CannedHandler handler, bool readAsString = false) =>
            (T)Activator.CreateInstance(typeof(T), new ApiClient(new HttpClient(handler)) { ReadResponseAsString = readAsString });

        /// <summary>
        /// xUnit builds a new ApiTests for every test but shares the one StandIn across the class,
        /// so Reset runs before each test.
        /// </summary>
        public ApiTests(StandIn standIn)
        {
            standIn.Reset();
        }

        [Fact]
        public async Task Competitions_AreFlattened()
        {
            var response = await Api<CompetitionsApi>().GetAsync(new CompetitionsRequest(), default);

            Assert.Equal(new[] { "Southern Stars T20 Series", "Southern Stars ODI Series", "Harbour Bash League" },
                response.Competitions.Select(c => c.Name));
            // Index 2 is the third name above, so the flattened list keeps the order the server
            // sends.
            Assert.Equal(201, response.Competitions[2].Id);
        }

        [Fact]
        public async Task Competition_HoldsItsFixturesByState()
        {
            // The server keeps only fixtures whose competitionId is 201. That leaves one upcoming
            // fixture, none in progress and one completed.
            var response = await Api<CompetitionsApi>().GetAsync(new CompetitionRequest { CompetitionId = 201 }, default);

            Assert.Equal(new long[] { 1003 }, response.UpcomingFixtures.Select(f => f.Id));
            Assert.Empty(response.InProgressFixtures);
            Assert.Equal(new long[] { 1004 }, response.CompletedFixtures.Select(f => f.Id));
            Assert.Equal("Harbour Bash League", response.Competition.Name);
        }

        [Fact]
        public async Task Fixtures_AreCutToTheCountsAsked()
        {
            // The server takes the first N of each list after sorting. Upcoming and in-progress
            // fixtures go earliest start first, completed ones latest start first. So 1005 is the
            // earliest upcoming fixture and 1001 the most recently started completed one.
            var response = await Api<FixturesApi>().GetAsync(
                new FixturesRequest { UpcomingFixturesCount = 1, InProgressFixturesCount = 5, CompletedFixturesCount = 1 }, default);

            Assert.Equal(new long[] { 1005 }, response.UpcomingFixtures.Select(f => f.Id));
            Assert.Equal(new long[] { 1002 }, response.InProgressFixtures.Select(f => f.Id));
            Assert.Equal(new long[] { 1001 }, response.CompletedFixtures.Select(f => f.Id));
        }

        [Fact]
        public async Task Summary_HoldsInningsOfficialsAndPlayers()
        {
            var response = await Api<FixturesApi>().GetAsync(new FixtureRequest { FixtureId = 1001 });

            // The server sets hasScoreCard only when the fixture has at least one innings, so
            // fixture 1003, which has none, gives false below.
            Assert.True(response.HasScoreCard);
            Assert.Equal(2, response.Fixture.Innings.Count);
            Assert.Equal(72, response.Fixture.Innings[0].Batsmen[0].RunsScored);
            Assert.Equal("MatchReferee", response.Fixture.Officials[2].UmpireType);
            // The server drops playerOfTheMatchId from the fixture and marks the matching player
            // instead, so exactly one player carries the flag.
            Assert.Equal(11, response.Players.Single(p => p.IsManOfTheMatch).Id);
            Assert.False((await Api<FixturesApi>().GetAsync(new FixtureRequest { FixtureId = 1003 })).HasScoreCard);
        }

        [Fact]
        public async Task Scorecard_HoldsBatsmenAndBowlers()
        {
            var response = await Api<ScorecardApi>().GetAsync(new ScorecardRequest { FixtureId = 1002 }, default);

            var inning = response.Fixture.Innings.Single(i => i.InningNumber == 2);
            Assert.True(inning.Batsmen.Single(b => b.PlayerId == 22).IsOnStrike);
            Assert.Equal("6.3", inning.Bowlers.Single(b => b.PlayerId == 12).OversBowled);
            Assert.Contains(response.Players, p => p.Id == 24 && p.DisplayName == "Owen Vale");
        }

        [Fact]
        public async Task Comments_AreFilteredByInningAndLastOver()
        {
            var api = Api<CommentsApi>();

            // With no InningNumber the server answers with the highest-numbered innings, here
            // inning 2 with overs 20 and 21.
            var latest = await api.GetAsync(new CommentsRequest { FixtureId = 1002 }, default);
            // LastOverNumber keeps only overs numbered strictly above it, so 20 leaves just over
            // 21.
            var afterOver20 = await api.GetAsync(new CommentsRequest { FixtureId = 1002, LastOverNumber = 20 }, default);
            var first = await api.GetAsync(new CommentsRequest { FixtureId = 1002, InningNumber = 1 }, default);

            Assert.Equal(new long[] { 20, 21 }, latest.Inning.Overs.Select(o => o.OverNumber));
            Assert.Equal("OUT! Stone edges behind, Marsh takes it.", latest.Inning.Overs[0].Balls[1].Comments[0].Message);
            Assert.Equal(new long[] { 21 }, afterOver20.Inning.Overs.Select(o => o.OverNumber));
            Assert.Equal(new long[] { 49 }, first.Inning.Overs.Select(o => o.OverNumber));
        }

        [Fact]
        public async Task Standings_AreWorkedOutFromCompletedFixtures()
        {
            var response = await Api<StandingsApi>().GetAsync(new StandingsRequest { CompetitionId = 201 }, default);

            var leader = response.Standings[0];
            // The server rounds the net run rate to three places, so exact equality with 0.691
            // holds. Points 2 is one win at 2 points each.
            Assert.Equal(("Harbour Hawks", 1L, 1L, 2L, 0.691), (leader.TeamName, leader.Position, leader.Won, leader.Points, leader.NetRunRate));
            Assert.Equal(1, response.Standings[1].Lost);
        }

        [Fact]
        public async Task Errors_BecomeStateError()
        {
            // Id 999 matches no competition or fixture, so the server answers each call with
            // responseError, and the service is expected to map that to State.Error.
            var service = Startup.IoCContainer.Resolve<ISeriesService>();
            Assert.Equal(State.Error, (await service.GetSeriesAsync(999)).Item1);
            Assert.Equal(State.Error, (await service.GetStandingsAsync(999)).Item1);
            Assert.Equal(State.Error, (await Startup.IoCContainer.Resolve<IMatchesService>().GetMatchCommentsAsync(999, null, null)).Item1);

            // The variable is set only after the three lookups above. From here the matches call
            // is expected to fail to connect to port 9 and come back as (Error, null) rather than
            // throw.
            Environment.SetEnvironmentVariable("CRICKET_API_BASE_URL", "http://127.0.0.1:9");
            var (state, response) = await Startup.IoCContainer.Resolve<IMatchesService>().GetMatchesAsync();
            Assert.Equal((State.Error, null), (state, response));
        }

        [Fact]
        public async Task Flattening_TakesPublishedTourCompetitionsAndEachSeries()
        {
            // The tour's competition with isPublished false must be left out. The non-tour entry
            // becomes one competition whose id comes from competitionId, giving ids 2 and 3.
            var handler = new CannedHandler(HttpStatusCode.OK, @"{""currentCompetitionDetails"": [
                {""isTour"": true, ""tourCompetitions"": [{""id"": 1, ""isPublished"": false}, {""id"": 2, ""isPublished"": true}]},
                {""isTour"": false, ""competitionId"": 3, ""name"": ""Series"", ""order"": 7}]}");

            var response = await Canned<CompetitionsApi>(handler).GetAsync(new CompetitionsRequest(), default);

            Assert.Equal(new long[] { 2, 3 }, response.Competitions.Select(c => c.Id));
            Assert.Equal(("Series", 7L), (response.Competitions[1].Name, response.Competitions[1].Order));
        }

        [Theory]
        [InlineData(@"""upcomingFixtures"": [{""competition"": {""name"": ""U""}}], ""inProgressFixtures"": [{""competition"": {""name"": ""P""}}], ""completedFixtures"": [{""competition"": {""name"": ""C""}}]", "U")]
        [InlineData(@"""upcomingFixtures"": [], ""inProgressFixtures"": [{""competition"": {""name"": ""P""}}], ""completedFixtures"": [{""competition"": {""name"": ""C""}}]", "P")]
        [InlineData(@"""upcomingFixtures"": [], ""inProgressFixtures"": [], ""completedFixtures"": [{""competition"": {""name"": ""C""}}]", "C")]
        public async Task Competition_IsTakenFromUpcomingThenInProgressThenCompleted(string lists, string expected)
        {
            var handler = new CannedHandler(HttpStatusCode.OK, "{" + lists + "}");

            var response = await Canned<CompetitionsApi>(handler).GetAsync(new CompetitionRequest { CompetitionId = 5 }, default);

            Assert.Equal(expected, response.Competition.Name);
        }

        [Fact]
        public async Task Comments_SendTheOptionalFiltersOnlyWhenSet()
        {
            var handler = new CannedHandler(HttpStatusCode.OK, "{}");
            var api = Canned<CommentsApi>(handler);

            await api.GetAsync(new CommentsRequest { FixtureId = 7 }, default);
            // The query lists the request's properties in the order FixtureId, InningNumber,
            // LastOverNumber, followed by format=json&jsconfig=eccn.
            Assert.EndsWith("/mobile/views/comments?FixtureId=7&format=json&jsconfig=eccn", handler.LastUri.ToString());

            // LastOverNumber 0 is still sent, so a filter counts as set when it is non-null, not
            // when it is non-zero.
            await api.GetAsync(new CommentsRequest { FixtureId = 7, InningNumber = 2, LastOverNumber = 0 }, default);
            Assert.EndsWith("?FixtureId=7&InningNumber=2&LastOverNumber=0&format=json&jsconfig=eccn", handler.LastUri.ToString());
        }

        [Fact]
        public async Task ApiClient_204GivesNull()
        {
            Assert.Null(await Canned<StandingsApi>(new CannedHandler(HttpStatusCode.NoContent, "")).GetAsync(new StandingsRequest(), default));
        }

        [Fact]
        public async Task ApiClient_OtherStatusRaisesApiExceptionWithTheBodyCut()
        {
            // 600 characters is more than the 512 the message keeps, so the cut shows. Response
            // holds the whole body, while the message ends with a newline and the first 512
            // characters.
            var body = new string('x', 600);

            var exception = await Assert.ThrowsAsync<ApiException>(() =>
                Canned<StandingsApi>(new CannedHandler(HttpStatusCode.InternalServerError, body)).GetAsync(new StandingsRequest(), default));

            Assert.Equal((500, body), (exception.StatusCode, exception.Response));
            Assert.EndsWith("\n" + new string('x', 512), exception.Message);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task ApiClient_BadJsonRaisesApiExceptionInBothReadModes(bool readAsString)
        {
            var exception = await Assert.ThrowsAsync<ApiException>(() =>
                Canned<StandingsApi>(new CannedHandler(HttpStatusCode.OK, "<html>"), readAsString).GetAsync(new StandingsRequest(), default));

            // Both read modes raise ApiException on bad JSON, but only string mode keeps the body
            // in Response. The other mode leaves it empty.
            Assert.Equal((200, readAsString ? "<html>" : ""), (exception.StatusCode, exception.Response));
        }
    }
}
