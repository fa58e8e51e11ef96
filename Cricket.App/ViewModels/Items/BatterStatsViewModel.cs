/*
 * Flattens one player and their batting figures into a single bindable item, from either of two
 * API response shapes: the scorecard types imported here or the summary types named in full. Both
 * constructors copy the same fields in the same way, so either source renders alike. Runs, strike
 * rate, fours and sixes are cast to nullable types, while id, balls faced and batting order are
 * cast to plain int before landing in nullable properties.
 */
using Au.Com.Cricket.ApiV2.Responses.Scorecards;

namespace Cricket.App.ViewModels.Items
{
    public class BatterStatsViewModel : BaseViewModel
    {
        public BatterStatsViewModel(Player player, Batsman batter)
        {
            Id = (int) player.Id;
            Name = player.DisplayName;
            // The null-conditional call leaves ImageUrl null when the player has no image, instead
            // of throwing.
            ImageUrl = player.ImageUrl?.ToString();

            Runs = (int?) batter.RunsScored;
            Balls = (int) batter.BallsFaced;
            StrikeRate = (float?) batter.StrikeRate;
            Fours = (int?) batter.FoursScored;
            Sixes = (int?) batter.SixesScored;
            IsOut = batter.IsOut;
            HowOut = batter.DismissalText;
            BattingOrder = (int) batter.BattingOrder;
            IsOnStrike = batter.IsOnStrike;
            IsBatting = batter.IsBatting;
        }

        /// <summary>
        /// Mirrors the constructor above for the summary response types; any change to the mapping
        /// should be made in both to keep them alike.
        /// </summary>
        public BatterStatsViewModel(Au.Com.Cricket.ApiV2.Responses.Summary.Player player, Au.Com.Cricket.ApiV2.Responses.Summary.Batsman batter)
        {
            Id = (int) player.Id;
            Name = player.DisplayName;
            ImageUrl = player.ImageUrl?.ToString();

            Runs = (int?) batter.RunsScored;
            Balls = (int) batter.BallsFaced;
            StrikeRate = (float?) batter.StrikeRate;
            Fours = (int?) batter.FoursScored;
            Sixes = (int?) batter.SixesScored;
            IsOut = batter.IsOut;
            HowOut = batter.DismissalText;
            BattingOrder = (int) batter.BattingOrder;
            IsOnStrike = batter.IsOnStrike;
            IsBatting = batter.IsBatting;
        }

        public int? Id { get; set; }

        public string Name { get; set; }

        public string ImageUrl { get; set; }

        public int? Runs { get; set; }

        public int? Balls { get; set; }

        public float? StrikeRate { get; set; }

        public int? Fours { get; set; }

        public int? Sixes { get; set; }

        public bool IsOut { get; set; }

        public string HowOut { get; set; }

        public int? BattingOrder { get; set; }

        public bool? IsOnStrike { get; set; }

        public bool IsBatting { get; set; }
    }
}
