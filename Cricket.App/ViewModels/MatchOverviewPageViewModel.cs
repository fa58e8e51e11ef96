/*
 * Drives the overview tab of one match. The refresh command fetches the match overview on a
 * background thread and wraps it in a MatchViewModel. Then, on the main thread, it rebuilds the
 * rows and starts or stops the progress view model. It also copies the scorecard availability, the
 * periodic-refresh flag and the title up to the parent MatchPageViewModel. Error results go to
 * ShowError, and MatchId must hold an integer before a refresh.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Au.Com.Cricket.ApiV2.Responses;
using Cricket.App.Helpers;
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;
using State = Cricket.App.Services.State;

namespace Cricket.App.ViewModels
{
    public class MatchOverviewPageViewModel : BaseViewModel
    {
        private UpdatableObservableCollection<object> _items;
        private readonly MatchPageViewModel _matchPageViewModel;

        public MatchOverviewPageViewModel(Page page, MatchPageViewModel matchPageViewModel) : base(page)
        {
            _matchPageViewModel = matchPageViewModel;

            Title = "Overview";

            Items = new UpdatableObservableCollection<object>();

            // The progress row is created once and reused. BuildItems includes it only while the
            // match needs periodic refresh.
            Progress = new ProgressViewModel(this);

            RefreshCommand = new Command(async () => await ExecuteRefreshCommandAsync());
        }

        public UpdatableObservableCollection<object> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        public string MatchId { get; set; }

        public ProgressViewModel Progress { get; set; }

        public Command RefreshCommand { get; set; }

        /// <summary>
        /// Rows come out in this order: spacer, match, optional progress, optional player header
        /// and player, information header, one text block, spacer. For example, a match with no
        /// player of the match and only a toss message gives five rows, and its text block holds
        /// two strings.
        /// </summary>
        private List<object> BuildItems(MatchViewModel match)
        {
            var items = new List<object>();

            if (match == null)
                return items;

            items.Add(BlankViewModel.Six);
            items.Add(match);

            if (match.IsPeriodicRefreshRequired)
                items.Add(Progress);

            if (match.PlayerOfTheMatch?.Id != null)
            {
                items.Add(new TitleHeaderViewModel("Player of the Match"));
                items.Add(match.PlayerOfTheMatch);
            }

            items.Add(new TitleHeaderViewModel("Information"));
            // The first entry puts the match name, series name and start date on separate lines.
            // The D format gives the long date form of the current culture.
            var textItems = new List<string>
                {$"{match.Name}\n{match.Series.Name}\n{match.StartDateTime:D}"};
            if (!string.IsNullOrEmpty(match.TossMessage))
                textItems.Add(match.TossMessage);
            if (!string.IsNullOrEmpty(match.Umpires))
                textItems.Add("Umpires: " + match.Umpires);
            if (!string.IsNullOrEmpty(match.Referee))
                textItems.Add("Referee: " + match.Referee);
            if (!string.IsNullOrEmpty(match.Stadium))
                textItems.Add("Venue: " + match.Stadium);
            items.Add(new TextItemsViewModel(textItems));

            items.Add(BlankViewModel.Six);

            return items;
        }

        private async Task ExecuteRefreshCommandAsync()
        {
            await Task.Run(async () =>
            {
                var (status, response) =
                    await MatchesService.GetMatchOverviewAsync(int.Parse(MatchId));
                switch (status)
                {
                    case State.Success:
                        var match = new MatchViewModel(response);

                        _matchPageViewModel.HasScorecard = response.HasScoreCard;

                        Device.BeginInvokeOnMainThread(() =>
                        {
                            UpdateItems(match);

                            _matchPageViewModel.IsPeriodicRefreshRequired = match.IsPeriodicRefreshRequired;

                            IsRefreshing = false;
                        });
                        break;

                    case State.Error:
                        ShowError();
                        break;

                    default:
                        // Any State other than Success or Error throws inside the background task.
                        throw new ArgumentOutOfRangeException();
                }
            });
        }

        private void UpdateItems(MatchViewModel match)
        {
            if (match == null)
                return;

            var items = BuildItems(match);

            Items.StartUpdates();

            items.ForEach(item => { Items.Add(item); });

            Items.FinishUpdates();

            // Progress is started or stopped by the same flag that decided whether its row was
            // added.
            if (match.IsPeriodicRefreshRequired)
                Progress.Start();
            else
                Progress.Stop();

            _matchPageViewModel.Title = match.Title;
        }
    }
}
