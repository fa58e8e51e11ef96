namespace Au.Com.Cricket.ApiV2.Responses.Fixtures
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Describes one match as returned by the fixtures API. It nests the competition, both teams,
    /// the venue and the innings list, and it also keeps the raw CompetitionId, VenueId, HomeTeamId
    /// and AwayTeamId keys. The nested objects and those ids are deserialized independently, and
    /// nothing here checks that they agree. Status, result and win type each arrive as a pair of
    /// strings, an id and a text, with no link between them enforced. Because the DateTime, bool
    /// and long properties are non-nullable, absent keys give defaults and JSON nulls make
    /// deserialization throw.
    /// </summary>
    public class Fixture
    {
        [JsonProperty("competition")]
        public Competition Competition { get; set; }

        /// <summary>
        /// HomeTeam and AwayTeam use Fixtures.Team, which carries per-match flags such as
        /// IsHomeTeam and IsMatchWinner.
        /// </summary>
        [JsonProperty("homeTeam")]
        public Team HomeTeam { get; set; }

        [JsonProperty("awayTeam")]
        public Team AwayTeam { get; set; }

        [JsonProperty("venue")]
        public Venue Venue { get; set; }

        /// <summary>
        /// Each Inning carries its own FixtureId; the list is null when the JSON has no innings
        /// key.
        /// </summary>
        [JsonProperty("innings")]
        public IList<Inning> Innings { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// StartDateTime and EndDateTime are non-nullable, so a fixture whose times are null in the
        /// JSON fails to deserialize instead of leaving them empty.
        /// </summary>
        [JsonProperty("startDateTime")]
        public DateTime StartDateTime { get; set; }

        [JsonProperty("endDateTime")]
        public DateTime EndDateTime { get; set; }

        [JsonProperty("gameTypeId")]
        public long GameTypeId { get; set; }

        [JsonProperty("gameType")]
        public string GameType { get; set; }

        /// <summary>
        /// IsLive, IsCompleted and IsInProgress are stored independently, and no rule here stops a
        /// combination such as completed and in progress both being true.
        /// </summary>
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

        [JsonProperty("resultText")]
        public string ResultText { get; set; }

        /// <summary>
        /// The id and text pairs (ResultTypeId/ResultType, GameStatusId/GameStatus,
        /// WinTypeId/WinType) are kept as strings exactly as received; nothing here maps one to the
        /// other.
        /// </summary>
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

        /// <summary>
        /// WinningMargin is nullable so that a match with no margin can hold null rather than 0;
        /// WinTypeId says what the number counts.
        /// </summary>
        [JsonProperty("winningMargin")]
        public long? WinningMargin { get; set; }

        [JsonProperty("winTypeId")]
        public string WinTypeId { get; set; }

        [JsonProperty("winType")]
        public string WinType { get; set; }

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
        /// OversRemaining and TotalOvers are strings, so over counts written with a decimal part
        /// are kept as text and must be parsed before doing arithmetic.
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

        /// <summary>
        /// LegacyFixtureId is a separate non-nullable key from Id; an absent key reads as 0.
        /// </summary>
        [JsonProperty("legacyFixtureId")]
        public long LegacyFixtureId { get; set; }

        [JsonProperty("isInProgress")]
        public bool IsInProgress { get; set; }

        [JsonProperty("totalOvers")]
        public string TotalOvers { get; set; }

        [JsonProperty("isPublished")]
        public bool IsPublished { get; set; }
    }
}
