/*
 * Copies a player's id, display name and image URL, the URL becoming null when absent. It pairs
 * them with run and wicket totals that the caller computes, such as MatchViewModel's sums across
 * innings.
 */
using Au.Com.Cricket.ApiV2.Responses.Summary;

namespace Cricket.App.ViewModels.Items
{
    public class PlayerOfTheMatchViewModel : BaseViewModel
    {
        public PlayerOfTheMatchViewModel(Player player, int runs, int wickets)
        {
            Id = (int)player.Id;
            Name = player.DisplayName;
            ImageUrl = player.ImageUrl?.ToString();
            Runs = runs;
            Wickets = wickets;
        }

        public int? Id { get; set; }
        public string? Name { get; set; }
        public string? ImageUrl { get; set; }
        public int Runs { get; set; }
        public int Wickets { get; set; }
    }
}
