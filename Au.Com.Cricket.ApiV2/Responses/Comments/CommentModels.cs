/*
 * Json.NET data classes for the commentary feed: an Inning holds its batting entries, bowling
 * entries and overs, alongside the Comment, FixtureTitle, Player, PlayerDetail and Team records.
 * Every property binds through its JsonProperty name, so a C# property can be renamed freely, but
 * the attribute string must match the server key exactly. Nullable value types keep a JSON null as
 * null. A JSON null in a non-nullable long, bool or double fails deserialization with a
 * JsonException, which ApiClient wraps in ApiException, while a missing key simply leaves 0 or
 * false.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Comments
{
    /// <summary>
    /// One batting entry for a player in an inning, identified only by PlayerId; no name fields are
    /// carried here.
    /// </summary>
    public class Batsman
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        [JsonProperty("ballsFaced")]
        public long BallsFaced { get; set; }

        /// <summary>
        /// Nullable like DismissedByPlayerId below, so an absent or null id stays null instead of
        /// becoming player 0.
        /// </summary>
        [JsonProperty("bowledByPlayerId")]
        public long? BowledByPlayerId { get; set; }

        /// <summary>
        /// A string, not a number, unlike the id fields around it, so compare it as text.
        /// </summary>
        [JsonProperty("dismissalTypeId")]
        public string DismissalTypeId { get; set; }

        [JsonProperty("dismissedByPlayerId")]
        public long? DismissedByPlayerId { get; set; }

        [JsonProperty("dismissalText")]
        public string DismissalText { get; set; }

        [JsonProperty("battingStartDay")]
        public long BattingStartDay { get; set; }

        /// <summary>
        /// The four nullable counters from here down keep null distinct from a real zero, so
        /// display code must handle both.
        /// </summary>
        [JsonProperty("foursScored")]
        public long? FoursScored { get; set; }

        [JsonProperty("sixesScored")]
        public long? SixesScored { get; set; }

        [JsonProperty("runsScored")]
        public long? RunsScored { get; set; }

        [JsonProperty("battingMinutes")]
        public long? BattingMinutes { get; set; }

        [JsonProperty("isOnStrike")]
        public bool IsOnStrike { get; set; }

        [JsonProperty("isBatting")]
        public bool IsBatting { get; set; }

        [JsonProperty("battingOrder")]
        public long BattingOrder { get; set; }

        [JsonProperty("isOut")]
        public bool IsOut { get; set; }

        /// <summary>
        /// Nullable, unlike Bowler.Economy, so a null here deserializes while a null economy makes
        /// deserialization fail.
        /// </summary>
        [JsonProperty("strikeRate")]
        public double? StrikeRate { get; set; }
    }

    /// <summary>
    /// One bowling entry for a player in an inning; every numeric figure is non-nullable, so a
    /// missing key reads as 0.
    /// </summary>
    public class Bowler
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        /// <summary>
        /// Kept as the server's string and not parsed here, so any arithmetic on overs needs
        /// explicit parsing first.
        /// </summary>
        [JsonProperty("oversBowled")]
        public string OversBowled { get; set; }

        [JsonProperty("maidensBowled")]
        public long MaidensBowled { get; set; }

        [JsonProperty("ballsBowled")]
        public long BallsBowled { get; set; }

        [JsonProperty("dotBalls")]
        public long DotBalls { get; set; }

        [JsonProperty("noBalls")]
        public long NoBalls { get; set; }

        [JsonProperty("wideBalls")]
        public long WideBalls { get; set; }

        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("runsConceded")]
        public long RunsConceded { get; set; }

        [JsonProperty("wicketsTaken")]
        public long WicketsTaken { get; set; }

        [JsonProperty("isOnStrike")]
        public bool IsOnStrike { get; set; }

        [JsonProperty("economy")]
        public double Economy { get; set; }
    }

    /// <summary>
    /// A single commentary line: OverNumber places it among the inning's overs, and CommentTypeId
    /// is a string code.
    /// </summary>
    public class Comment
    {
        [JsonProperty("commentTypeId")]
        public string CommentTypeId { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("overNumber")]
        public long OverNumber { get; set; }
    }

    /// <summary>
    /// Display heading for the fixture; Score is a string, not numeric fields.
    /// </summary>
    public class FixtureTitle
    {
        [JsonProperty("fixtureName")]
        public string FixtureName { get; set; }

        [JsonProperty("score")]
        public string Score { get; set; }
    }

    /// <summary>
    /// One inning of the fixture, combining its totals with the nested Batsmen, Bowlers and Overs
    /// lists.
    /// </summary>
    public class Inning
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("fixtureId")]
        public long FixtureId { get; set; }

        [JsonProperty("inningNumber")]
        public long InningNumber { get; set; }

        [JsonProperty("battingTeamId")]
        public long BattingTeamId { get; set; }

        [JsonProperty("bowlingTeamId")]
        public long BowlingTeamId { get; set; }

        [JsonProperty("isDeclared")]
        public bool IsDeclared { get; set; }

        [JsonProperty("isFollowOn")]
        public bool IsFollowOn { get; set; }

        [JsonProperty("isForfeited")]
        public bool IsForfeited { get; set; }

        /// <summary>
        /// The overnight figures are plain longs, so an inning without them reads 0.
        /// </summary>
        [JsonProperty("overnightRuns")]
        public long OvernightRuns { get; set; }

        [JsonProperty("overnightWickets")]
        public long OvernightWickets { get; set; }

        [JsonProperty("byesRuns")]
        public long ByesRuns { get; set; }

        [JsonProperty("legByesRuns")]
        public long LegByesRuns { get; set; }

        [JsonProperty("noBalls")]
        public long NoBalls { get; set; }

        [JsonProperty("penalties")]
        public long Penalties { get; set; }

        [JsonProperty("totalExtras")]
        public long TotalExtras { get; set; }

        [JsonProperty("wideBalls")]
        public long WideBalls { get; set; }

        /// <summary>
        /// OversBowled here and DuckworthLewisOvers below are strings, passed through unparsed like
        /// Bowler.OversBowled.
        /// </summary>
        [JsonProperty("oversBowled")]
        public string OversBowled { get; set; }

        [JsonProperty("runsScored")]
        public long RunsScored { get; set; }

        [JsonProperty("currentRunRate")]
        public double CurrentRunRate { get; set; }

        [JsonProperty("numberOfWicketsFallen")]
        public long NumberOfWicketsFallen { get; set; }

        [JsonProperty("day")]
        public long Day { get; set; }

        [JsonProperty("duckworthLewisOvers")]
        public string DuckworthLewisOvers { get; set; }

        /// <summary>
        /// These lists stay null when the key is missing, since nothing initialises them; check
        /// them before iterating.
        /// </summary>
        [JsonProperty("batsmen")]
        public IList<Batsman> Batsmen { get; set; }

        [JsonProperty("bowlers")]
        public IList<Bowler> Bowlers { get; set; }

        [JsonProperty("overs")]
        public IList<Over> Overs { get; set; }

        /// <summary>
        /// The only nullable number in Inning, so null is valid here while CurrentRunRate must be a
        /// number.
        /// </summary>
        [JsonProperty("requiredRunRate")]
        public double? RequiredRunRate { get; set; }
    }

    /// <summary>
    /// One over of an inning, pairing that over's figures with inning-level totals and its Ball
    /// list.
    /// </summary>
    public class Over
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("overNumber")]
        public long OverNumber { get; set; }

        /// <summary>
        /// Runrate is a double, and its key is all lowercase "runrate", unlike the camelCase keys
        /// elsewhere.
        /// </summary>
        [JsonProperty("runrate")]
        public double Runrate { get; set; }

        [JsonProperty("runsConceded")]
        public long RunsConceded { get; set; }

        [JsonProperty("wickets")]
        public long Wickets { get; set; }

        [JsonProperty("runsExtras")]
        public long RunsExtras { get; set; }

        [JsonProperty("totalInningRuns")]
        public long TotalInningRuns { get; set; }

        [JsonProperty("totalInningWickets")]
        public long TotalInningWickets { get; set; }

        [JsonProperty("totalRuns")]
        public long TotalRuns { get; set; }

        /// <summary>
        /// Null when the key is absent, like the Inning lists.
        /// </summary>
        [JsonProperty("balls")]
        public IList<Ball> Balls { get; set; }
    }

    /// <summary>
    /// Full player profile; every flag is a plain bool, so a missing key reads as false.
    /// </summary>
    public class Player
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("teamId")]
        public long TeamId { get; set; }

        [JsonProperty("isCaptain")]
        public bool IsCaptain { get; set; }

        [JsonProperty("isWicketKeeper")]
        public bool IsWicketKeeper { get; set; }

        /// <summary>
        /// The attribute string isTwelthMan is what binds this flag, so it must not be respelled,
        /// even if the property is renamed.
        /// </summary>
        [JsonProperty("isTwelthMan")]
        public bool IsTwelthMan { get; set; }

        [JsonProperty("isManOfTheMatch")]
        public bool IsManOfTheMatch { get; set; }

        [JsonProperty("isManOfTheSeries")]
        public bool IsManOfTheSeries { get; set; }

        /// <summary>
        /// The order fields default to 0 when the key is missing, which cannot be told apart from a
        /// real 0.
        /// </summary>
        [JsonProperty("manOfTheMatchOrder")]
        public long ManOfTheMatchOrder { get; set; }

        [JsonProperty("manOfTheSeriesOrder")]
        public long ManOfTheSeriesOrder { get; set; }

        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("middleName")]
        public string MiddleName { get; set; }

        [JsonProperty("initials")]
        public string Initials { get; set; }

        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("battingHandId")]
        public string BattingHandId { get; set; }

        [JsonProperty("bowlingHandId")]
        public string BowlingHandId { get; set; }

        [JsonProperty("bowlingTypeId")]
        public string BowlingTypeId { get; set; }

        [JsonProperty("battingHand")]
        public string BattingHand { get; set; }

        [JsonProperty("bowlingHand")]
        public string BowlingHand { get; set; }

        [JsonProperty("bowlingType")]
        public string BowlingType { get; set; }

        /// <summary>
        /// The birth date stays a string and is not parsed into a DateTime here.
        /// </summary>
        [JsonProperty("dob")]
        public string Dob { get; set; }

        [JsonProperty("birthPlace")]
        public string BirthPlace { get; set; }

        /// <summary>
        /// Json.NET converts the JSON string into a Uri; ImageUrl in PlayerDetail and the Team
        /// image fields are handled the same way.
        /// </summary>
        [JsonProperty("imageUrl")]
        public Uri ImageUrl { get; set; }

        [JsonProperty("height")]
        public string Height { get; set; }

        [JsonProperty("didyouKnow")]
        public string DidyouKnow { get; set; }

        [JsonProperty("bio")]
        public string Bio { get; set; }

        /// <summary>
        /// One entry per game type, each with its own debut date and image.
        /// </summary>
        [JsonProperty("playerDetails")]
        public IList<PlayerDetail> PlayerDetails { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Per-game-type details for a player, linked back by PlayerId.
    /// </summary>
    public class PlayerDetail
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        [JsonProperty("gameTypeId")]
        public string GameTypeId { get; set; }

        [JsonProperty("gameType")]
        public string GameType { get; set; }

        [JsonProperty("debutDate")]
        public string DebutDate { get; set; }

        [JsonProperty("imageUrl")]
        public Uri ImageUrl { get; set; }
    }

    /// <summary>
    /// A team in the fixture; its bonuses are longs and its flags are plain bools that default to
    /// false.
    /// </summary>
    public class Team
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("shortName")]
        public string ShortName { get; set; }

        [JsonProperty("teamColor")]
        public string TeamColor { get; set; }

        [JsonProperty("logoUrl")]
        public Uri LogoUrl { get; set; }

        [JsonProperty("backgroundImageUrl")]
        public Uri BackgroundImageUrl { get; set; }

        [JsonProperty("teambadgeImageUrl")]
        public Uri TeambadgeImageUrl { get; set; }

        [JsonProperty("isHomeTeam")]
        public bool IsHomeTeam { get; set; }

        [JsonProperty("isTossWinner")]
        public bool IsTossWinner { get; set; }

        [JsonProperty("isMatchWinner")]
        public bool IsMatchWinner { get; set; }

        /// <summary>
        /// BattingBonus and BowlingBonus read 0 when their keys are absent.
        /// </summary>
        [JsonProperty("battingBonus")]
        public long BattingBonus { get; set; }

        [JsonProperty("bowlingBonus")]
        public long BowlingBonus { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }
}
