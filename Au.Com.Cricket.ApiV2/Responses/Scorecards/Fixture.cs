/*
 * Represents one match as the root of a scorecard, with the competition, both teams, the venue,
 * the officials and the innings list nested inside it, each filled by Newtonsoft.Json from the
 * keys named in JsonProperty attributes. The nested Team objects come alongside plain ids such as
 * HomeTeamId and AwayTeamId. Each Inning carries batting and bowling team ids, so code can link
 * innings to teams by comparing those ids.
 */
using System;
using System.Collections.Generic;


using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    public class Fixture
    {
        /// <summary>
        /// The nested objects and lists stay null when their key is absent or null, so readers of
        /// the scorecard check them before walking down into Innings, Officials or the teams.
        /// </summary>
        [JsonProperty("competition")]
        public Competition Competition { get; set; }

        [JsonProperty("homeTeam")]
        public Team HomeTeam { get; set; }

        [JsonProperty("awayTeam")]
        public Team AwayTeam { get; set; }

        [JsonProperty("venue")]
        public Venue Venue { get; set; }

        /// <summary>
        /// Kept in the order the payload lists them, and each Inning also carries its own
        /// InningNumber.
        /// </summary>
        [JsonProperty("innings")]
        public IList<Inning> Innings { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Parsed from the JSON date string with Newtonsoft.Json's default handling: a value ending
        /// in Z gets Utc kind, and one with an offset is turned into local time.
        /// </summary>
        [JsonProperty("startDateTime")]
        public DateTime StartDateTime { get; set; }

        [JsonProperty("endDateTime")]
        public DateTime EndDateTime { get; set; }

        [JsonProperty("gameTypeId")]
        public long GameTypeId { get; set; }

        [JsonProperty("gameType")]
        public string GameType { get; set; }

        [JsonProperty("isLive")]
        public bool IsLive { get; set; }

        [JsonProperty("isCompleted")]
        public bool IsCompleted { get; set; }

        [JsonProperty("isDuckworthLewis")]
        public bool IsDuckworthLewis { get; set; }

        [JsonProperty("matchDay")]
        public long MatchDay { get; set; }

        [JsonProperty("numberOfDays")]
        public long NumberOfDays { get; set; }

        /// <summary>
        /// Status and result values such as ResultTypeId, GameStatusId and WinTypeId are strings,
        /// so checks against them are string comparisons, not numeric ones.
        /// </summary>
        [JsonProperty("resultText")]
        public string ResultText { get; set; }

        [JsonProperty("resultTypeId")]
        public string ResultTypeId { get; set; }

        [JsonProperty("resultType")]
        public string ResultType { get; set; }

        [JsonProperty("gameStatusId")]
        public string GameStatusId { get; set; }

        [JsonProperty("gameStatus")]
        public string GameStatus { get; set; }

        [JsonProperty("tossResult")]
        public string TossResult { get; set; }

        [JsonProperty("tossDecision")]
        public string TossDecision { get; set; }

        [JsonProperty("ticketUrl")]
        public Uri TicketUrl { get; set; }

        [JsonProperty("featured")]
        public bool Featured { get; set; }

        [JsonProperty("isWomensMatch")]
        public bool IsWomensMatch { get; set; }

        [JsonProperty("fanHashTag")]
        public string FanHashTag { get; set; }

        [JsonProperty("twitterHandle")]
        public string TwitterHandle { get; set; }

        [JsonProperty("socialEventId")]
        public string SocialEventId { get; set; }

        [JsonProperty("tuneIn")]
        public bool TuneIn { get; set; }

        [JsonProperty("matchDayHomePageImageUrl")]
        public Uri MatchDayHomePageImageUrl { get; set; }

        [JsonProperty("fanSocialEventId")]
        public string FanSocialEventId { get; set; }

        [JsonProperty("isVideoReplays")]
        public bool IsVideoReplays { get; set; }

        [JsonProperty("gamedayStatus")]
        public string GamedayStatus { get; set; }

        [JsonProperty("isEnableGameday")]
        public bool IsEnableGameday { get; set; }

        [JsonProperty("moreInfoUrl")]
        public Uri MoreInfoUrl { get; set; }

        /// <summary>
        /// Overs values here and in TotalOvers are kept as strings from the payload and need
        /// parsing before any arithmetic.
        /// </summary>
        [JsonProperty("oversRemaining")]
        public string OversRemaining { get; set; }

        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("competitionId")]
        public long CompetitionId { get; set; }

        [JsonProperty("venueId")]
        public long VenueId { get; set; }

        [JsonProperty("homeTeamId")]
        public long HomeTeamId { get; set; }

        [JsonProperty("awayTeamId")]
        public long AwayTeamId { get; set; }

        [JsonProperty("officials")]
        public IList<Official> Officials { get; set; }

        [JsonProperty("legacyFixtureId")]
        public long LegacyFixtureId { get; set; }

        [JsonProperty("isInProgress")]
        public bool IsInProgress { get; set; }

        [JsonProperty("totalOvers")]
        public string TotalOvers { get; set; }

        [JsonProperty("isPublished")]
        public bool IsPublished { get; set; }

        /// <summary>
        /// The only nullable value on the fixture. Every other number, flag or date here makes
        /// deserialization throw on a JSON null.
        /// </summary>
        [JsonProperty("winningMargin")]
        public long? WinningMargin { get; set; }

        [JsonProperty("winTypeId")]
        public string WinTypeId { get; set; }

        [JsonProperty("winType")]
        public string WinType { get; set; }
    }
}
