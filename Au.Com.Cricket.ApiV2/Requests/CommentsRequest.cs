/*
 * Parameter holders whose values the API classes copy into query strings.
 */
namespace Au.Com.Cricket.ApiV2.Requests
{
    public class CommentsRequest
    {
        public int FixtureId { get; set; }

        /// <summary>
        /// Null leaves InningNumber out of the comments query, and LastOverNumber below behaves the
        /// same way.
        /// </summary>
        public int? InningNumber { get; set; }

        public int? LastOverNumber { get; set; }
    }

    public class CompetitionRequest
    {
        public int CompetitionId { get; set; }
    }

    /// <summary>
    /// Carries no data; CompetitionsApi uses it only to pick its competitions-list overload.
    /// </summary>
    public class CompetitionsRequest { }

    public class FixtureRequest
    {
        public int FixtureId { get; set; }
    }

    public class FixturesRequest
    {
        public int UpcomingFixturesCount { get; set; }

        public int InProgressFixturesCount { get; set; }

        public int CompletedFixturesCount { get; set; }
    }

    public class ScorecardRequest
    {
        public int FixtureId { get; set; }
    }

    public class StandingsRequest
    {
        public int CompetitionId { get; set; }
    }
}
