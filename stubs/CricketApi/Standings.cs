// Part of the stand-in cricket data API server: works a competition's table out of its completed
// fixtures. A win is worth 2 points, a tie or no result 1; the net run rate is runs per over
// scored less runs per over conceded, overs counted in balls ("19.3" is 117 balls).
using System.Text.Json.Nodes;

public static class Standings
{
    public class Row
    {
        public long TeamId;
        public int Played, Won, Lost, Tied, NoResult, Position;
        public long RunsFor, BallsFaced, RunsAgainst, BallsBowled;
        public int Points => Won * 2 + Tied + NoResult;
        public double NetRunRate => (BallsFaced == 0 ? 0 : RunsFor * 6.0 / BallsFaced) - (BallsBowled == 0 ? 0 : RunsAgainst * 6.0 / BallsBowled);
    }

    public static List<Row> Table(IEnumerable<JsonObject> completedFixtures)
    {
        var rows = new Dictionary<long, Row>();
        Row RowOf(long teamId) => rows.TryGetValue(teamId, out var row) ? row : rows[teamId] = new Row { TeamId = teamId };
        foreach (var fixture in completedFixtures)
        {
            var home = RowOf((long)fixture["homeTeamId"]);
            var away = RowOf((long)fixture["awayTeamId"]);
            var innings = fixture["innings"].AsArray().Select(i => i.AsObject()).ToList();
            long Runs(Row team) => innings.Where(i => (long)i["battingTeamId"] == team.TeamId).Sum(i => (long)i["runsScored"]);
            long Balls(Row team) => innings.Where(i => (long)i["battingTeamId"] == team.TeamId).Sum(i => BallsOf((string)i["oversBowled"]));
            home.Played++;
            away.Played++;
            if (innings.Count == 0)
            {
                home.NoResult++;
                away.NoResult++;
                continue;
            }
            foreach (var (team, other) in new[] { (home, away), (away, home) })
            {
                team.RunsFor += Runs(team);
                team.BallsFaced += Balls(team);
                team.RunsAgainst += Runs(other);
                team.BallsBowled += Balls(other);
            }
            var margin = Runs(home) - Runs(away);
            if (margin == 0)
            {
                home.Tied++;
                away.Tied++;
            }
            else
            {
                (margin > 0 ? home : away).Won++;
                (margin > 0 ? away : home).Lost++;
            }
        }
        var table = rows.Values.OrderByDescending(r => r.Points).ThenByDescending(r => r.NetRunRate).ToList();
        for (var i = 0; i < table.Count; i++)
            table[i].Position = i + 1;
        return table;
    }

    public static long BallsOf(string overs)
    {
        var parts = (overs ?? "0").Split('.');
        return long.Parse(parts[0]) * 6 + (parts.Length > 1 ? long.Parse(parts[1]) : 0);
    }
}
