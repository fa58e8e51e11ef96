// Stand-in for the cricket data API server, which cannot be reached from here. It answers the six
// paths the client builds from a JSON data file (data.json beside it, or --data FILE), read again
// on each request so that edits show at once. It listens on 127.0.0.1:5080 unless --urls says
// otherwise. An id it does not hold is answered with responseError, which the client checks.
using System.Text.Json.Nodes;

StandInServer.Build(args).Run();

public static class StandInServer
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (builder.Configuration["urls"] == null)
            builder.WebHost.UseUrls("http://127.0.0.1:5080");
        var dataFile = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
        var app = builder.Build();

        JsonObject Data() => JsonNode.Parse(File.ReadAllText(dataFile)).AsObject();
        IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");
        IResult Error() => Json(new JsonObject { ["responseError"] = true });

        app.MapGet("/competitions/current", () =>
            Json(new JsonObject { ["currentCompetitionDetails"] = Data()["currentCompetitionDetails"].DeepClone() }));

        app.MapGet("/mobile/views/fixtures", (int upcomingFixturesCount, int inProgressFixturesCount,
            int completedFixturesCount, long? competitionId) =>
        {
            var data = Data();
            if (competitionId != null && FindById(data["competitions"], competitionId.Value) == null)
                return Error();
            var fixtures = data["fixtures"].AsArray().Select(f => f.AsObject())
                .Where(f => competitionId == null || (long)f["competitionId"] == competitionId)
                .ToList();
            var completed = fixtures.Where(f => (bool)f["isCompleted"]).ToList();
            var inProgress = fixtures.Where(f => !completed.Contains(f) && ((bool)f["isInProgress"] || (bool)f["isLive"])).ToList();
            var upcoming = fixtures.Except(completed).Except(inProgress);
            JsonArray List(IEnumerable<JsonObject> list, int count) =>
                new JsonArray(list.Take(count).Select(f => (JsonNode)Expand(data, f, false)).ToArray());
            return Json(new JsonObject
            {
                ["upcomingFixtures"] = List(upcoming.OrderBy(StartOf), upcomingFixturesCount),
                ["inProgressFixtures"] = List(inProgress.OrderBy(StartOf), inProgressFixturesCount),
                ["completedFixtures"] = List(completed.OrderByDescending(StartOf), completedFixturesCount)
            });
        });

        app.MapGet("/mobile/views/summary", (long fixtureId) =>
        {
            var data = Data();
            var fixture = FindById(data["fixtures"], fixtureId);
            if (fixture == null)
                return Error();
            return Json(new JsonObject
            {
                ["fixture"] = Expand(data, fixture, true),
                ["players"] = Players(data, fixture),
                ["hasScoreCard"] = fixture["innings"].AsArray().Count > 0
            });
        });

        app.MapGet("/mobile/views/scorecard", (long fixtureId) =>
        {
            var data = Data();
            var fixture = FindById(data["fixtures"], fixtureId);
            if (fixture == null)
                return Error();
            return Json(new JsonObject { ["fixture"] = Expand(data, fixture, true), ["players"] = Players(data, fixture) });
        });

        app.MapGet("/mobile/views/comments", (long fixtureId, long? inningNumber, long? lastOverNumber) =>
        {
            var data = Data();
            var fixture = FindById(data["fixtures"], fixtureId);
            var innings = fixture?["innings"].AsArray().Select(i => i.AsObject()).ToList();
            var inning = inningNumber == null
                ? innings?.OrderBy(i => (long)i["inningNumber"]).LastOrDefault()
                : innings?.FirstOrDefault(i => (long)i["inningNumber"] == inningNumber);
            if (inning == null)
                return Error();
            var result = (JsonObject)inning.DeepClone();
            result.Remove("batsmen");
            result.Remove("bowlers");
            result["overs"] = new JsonArray(inning["overs"].AsArray()
                .Where(o => lastOverNumber == null || (long)o["overNumber"] > lastOverNumber)
                .Select(o => o.DeepClone()).ToArray());
            return Json(new JsonObject
            {
                ["fixtureTitle"] = new JsonObject
                {
                    ["fixtureName"] = $"{Team(data, fixture, "homeTeamId")["shortName"]} v {Team(data, fixture, "awayTeamId")["shortName"]}",
                    ["score"] = $"{inning["runsScored"]}-{inning["numberOfWicketsFallen"]} ({inning["oversBowled"]})"
                },
                ["inning"] = result,
                ["players"] = Players(data, fixture)
            });
        });

        app.MapGet("/mobile/views/standings", (long competitionId) =>
        {
            var data = Data();
            if (FindById(data["competitions"], competitionId) == null)
                return Error();
            var completed = data["fixtures"].AsArray().Select(f => f.AsObject())
                .Where(f => (long)f["competitionId"] == competitionId && (bool)f["isCompleted"]);
            var rows = Standings.Table(completed).Select(row =>
            {
                var team = FindById(data["teams"], row.TeamId);
                return new JsonObject
                {
                    ["team"] = team.DeepClone(),
                    ["competitionId"] = competitionId,
                    ["teamId"] = row.TeamId,
                    ["teamName"] = team["name"].DeepClone(),
                    ["played"] = row.Played,
                    ["won"] = row.Won,
                    ["lost"] = row.Lost,
                    ["matchTied"] = row.Tied,
                    ["noResult"] = row.NoResult,
                    ["points"] = row.Points,
                    ["netRunRate"] = Math.Round(row.NetRunRate, 3),
                    ["position"] = row.Position
                };
            });
            var flag = new JsonObject { ["competitionId"] = competitionId };
            foreach (var column in new[] { "hasPlayed", "hasWon", "hasTied", "hasLost", "hasNoResult", "hasPoints", "hasNetRunRate" })
                flag[column] = true;
            return Json(new JsonObject { ["standings"] = new JsonArray(rows.ToArray()), ["standingsFlag"] = flag });
        });

        return app;
    }

    private static DateTime StartOf(JsonObject fixture) => (DateTime)fixture["startDateTime"];

    private static JsonObject FindById(JsonNode list, long id) =>
        list.AsArray().Select(n => n.AsObject()).FirstOrDefault(n => (long)n["id"] == id);

    private static JsonObject Team(JsonObject data, JsonObject fixture, string idName) =>
        FindById(data["teams"], (long)fixture[idName]);

    /// <summary>
    /// The fixture with its competition, teams and venue filled in. Lists carry the innings
    /// scores only; the detail views add batsmen, bowlers and officials. Overs are for comments.
    /// </summary>
    private static JsonObject Expand(JsonObject data, JsonObject fixture, bool details)
    {
        var result = (JsonObject)fixture.DeepClone();
        result.Remove("playerOfTheMatchId");
        result["competition"] = FindById(data["competitions"], (long)fixture["competitionId"]).DeepClone();
        result["homeTeam"] = Team(data, fixture, "homeTeamId").DeepClone();
        result["homeTeam"]["isHomeTeam"] = true;
        result["awayTeam"] = Team(data, fixture, "awayTeamId").DeepClone();
        result["venue"] = FindById(data["venues"], (long)fixture["venueId"])?.DeepClone();
        foreach (var inning in result["innings"].AsArray().Select(i => i.AsObject()))
        {
            inning.Remove("overs");
            if (!details)
            {
                inning.Remove("batsmen");
                inning.Remove("bowlers");
            }
        }
        if (!details)
            result.Remove("officials");
        return result;
    }

    private static JsonArray Players(JsonObject data, JsonObject fixture)
    {
        var teams = new[] { (long)fixture["homeTeamId"], (long)fixture["awayTeamId"] };
        var players = data["players"].AsArray().Where(p => teams.Contains((long)p["teamId"])).Select(p =>
        {
            var player = (JsonObject)p.DeepClone();
            player["isManOfTheMatch"] = (long?)fixture["playerOfTheMatchId"] == (long)p["id"];
            return (JsonNode)player;
        });
        return new JsonArray(players.ToArray());
    }
}
