/*
 * Holds one innings' score, built from any of three API innings shapes: fixtures, summary or
 * scorecards. Runs, wickets, overs and the declared flag raise change notifications through
 * SetProperty. The constructors that take a teamId copy values only when that innings' batting
 * team matches it, and otherwise leave every property null.
 */
using System;

namespace Cricket.App.ViewModels.Items
{
    public class ScoreViewModel : BaseViewModel
    {
        private int? _runs;
        private int? _wickets;
        private float? _overs;
        private bool? _isDeclared;

        public ScoreViewModel(Au.Com.Cricket.ApiV2.Responses.Fixtures.Inning inning)
        {
            // Explicit casts convert the API's numeric fields to int, and Convert.ToSingle turns
            // overs bowled into a float.
            InningNumber = (int)inning.InningNumber;
            Runs = (int)inning.RunsScored;
            Wickets = (int)inning.NumberOfWicketsFallen;
            Overs = Convert.ToSingle(inning.OversBowled);
            IsDeclared = inning.IsDeclared;
        }

        public ScoreViewModel(Au.Com.Cricket.ApiV2.Responses.Summary.Inning inning)
        {
            InningNumber = (int)inning.InningNumber;
            Runs = (int)inning.RunsScored;
            Wickets = (int)inning.NumberOfWicketsFallen;
            Overs = Convert.ToSingle(inning.OversBowled);
            IsDeclared = inning.IsDeclared;
        }

        /// <summary>
        /// teamId decides which side this score represents; for the other side's innings the object
        /// stays empty rather than showing that team's score.
        /// </summary>
        public ScoreViewModel(Au.Com.Cricket.ApiV2.Responses.Scorecards.Inning inning, long teamId)
        {
            if (inning.BattingTeamId == teamId)
            {
                InningNumber = (int)inning.InningNumber;
                Runs = (int)inning.RunsScored;
                Wickets = (int)inning.NumberOfWicketsFallen;
                Overs = Convert.ToSingle(inning.OversBowled);
                IsDeclared = inning.IsDeclared;
            }
        }

        /// <summary>
        /// The summary shape gets the same team filter as the scorecard constructor above.
        /// </summary>
        public ScoreViewModel(Au.Com.Cricket.ApiV2.Responses.Summary.Inning inning, long teamId)
        {
            if (inning.BattingTeamId == teamId)
            {
                InningNumber = (int)inning.InningNumber;
                Runs = (int)inning.RunsScored;
                Wickets = (int)inning.NumberOfWicketsFallen;
                Overs = Convert.ToSingle(inning.OversBowled);
                IsDeclared = inning.IsDeclared;
            }
        }

        /// <summary>
        /// This is a plain auto-property without SetProperty, so changing it after construction
        /// raises no change notification.
        /// </summary>
        public int? InningNumber { get; set; }
        
        public int? Runs
        {
            get => _runs;
            set => SetProperty(ref _runs, value);
        }

        public int? Wickets
        {
            get => _wickets;
            set => SetProperty(ref _wickets, value);
        }

        public float? Overs
        {
            get => _overs;
            set => SetProperty(ref _overs, value);
        }

        public bool? IsDeclared
        {
            get => _isDeclared;
            set => SetProperty(ref _isDeclared, value);
        }
    }
}
