/*
 * Flattens one player and their bowling figures into a single bindable item, from either the
 * summary or the scorecard response types. Unlike BatterStatsViewModel, the unqualified Player and
 * Bowler here resolve to the summary namespace, and the fully named constructor takes the
 * scorecard types. Both constructors copy the same fields. Every figure is cast or converted to a
 * plain number before being stored in a nullable property.
 */
using System;
using Au.Com.Cricket.ApiV2.Responses.Summary;

namespace Cricket.App.ViewModels.Items
{
    public class BowlerStatsViewModel : BaseViewModel
    {
        public BowlerStatsViewModel(Player player, Bowler bowler)
        {
            Id = (int) player.Id;
            Name = player.DisplayName;
            ImageUrl = player.ImageUrl?.ToString();

            // Overs bowled goes through Convert.ToSingle rather than a cast, so the source value
            // need not already be a float.
            Overs = Convert.ToSingle(bowler.OversBowled);
            Maidens = (int) bowler.MaidensBowled;
            Wickets = (int) bowler.WicketsTaken;
            RunsConceded = (int) bowler.RunsConceded;
            Wides = (int) bowler.WideBalls;
            NoBalls = (int) bowler.NoBalls;
            Economy = (float) bowler.Economy;
            BowlingOrder = (int) bowler.Order;
            IsOnStrike = bowler.IsOnStrike;
        }

        public BowlerStatsViewModel(Au.Com.Cricket.ApiV2.Responses.Scorecards.Player player, Au.Com.Cricket.ApiV2.Responses.Scorecards.Bowler bowler)
        {
            Id = (int) player.Id;
            Name = player.DisplayName;
            ImageUrl = player.ImageUrl?.ToString();

            Overs = Convert.ToSingle(bowler.OversBowled);
            Maidens = (int) bowler.MaidensBowled;
            Wickets = (int) bowler.WicketsTaken;
            RunsConceded = (int) bowler.RunsConceded;
            Wides = (int) bowler.WideBalls;
            NoBalls = (int) bowler.NoBalls;
            Economy = (float) bowler.Economy;
            // The scorecard Order is assigned without a cast, so it is already assignable to int?,
            // unlike the summary Order in the other constructor.
            BowlingOrder = bowler.Order;
            IsOnStrike = bowler.IsOnStrike;
        }

        public int? Id { get; set; }

        public string Name { get; set; }

        public string ImageUrl { get; set; }

        public float? Overs { get; set; }

        public int? Maidens { get; set; }

        public int? Wickets { get; set; }

        public int? RunsConceded { get; set; }

        public int? Wides { get; set; }

        public int? NoBalls { get; set; }

        public float? Economy { get; set; }

        public int? BowlingOrder { get; set; }

        public bool? IsOnStrike { get; set; }
    }
}
