/*
 * Pairs a caller-supplied title with the team and score of one innings; both are the same objects
 * the innings holds, not copies.
 */
using Au.Com.Cricket.ApiV2.Responses.Scorecards;
using Cricket.App.ViewModels.Items;

namespace Cricket.App.ViewModels.Items
{
    public class InningHeaderViewModel
    {
        public InningHeaderViewModel(string title, InningViewModel inning)
        {
            Title = title;
            Team = inning.Team;
            Score = inning.Score;
        }

        public string Title { get; set; }

        public TeamViewModel Team { get; set; }

        public ScoreViewModel Score { get; set; }
    }
}
