/*
 * Drives the match scorecard page. The refresh command fetches the scorecard for MatchId on a
 * background task, wraps it in a ScorecardViewModel, then rebuilds Items on the main thread as a
 * flat list of rows for one innings. Select records the innings the user picks in RequestContext,
 * so later refreshes keep showing it; while nothing is picked, the first innings is shown. The
 * parent match page decides whether a scorecard exists and whether the progress row appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Au.Com.Cricket.ApiV2.Responses;
using Cricket.App.Helpers;
using Cricket.App.Services;
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;

namespace Cricket.App.ViewModels
{
    public class MatchScorecardPageViewModel : BaseViewModel
    {
        /// <summary>
        /// The parent page view model, read for HasScorecard and IsPeriodicRefreshRequired on every
        /// refresh and rebuild.
        /// </summary>
        private readonly MatchPageViewModel _matchPageViewModel;
        /// <summary>
        /// Holds the chosen innings number across refreshes; its InningNumber starts null, which
        /// BuildItems reads as the first innings.
        /// </summary>
        private readonly RequestContext _requestContext;

        private UpdatableObservableCollection<object> _items;
        private ScorecardViewModel _scorecard;

        public MatchScorecardPageViewModel(Page page, MatchPageViewModel matchPageViewModel): base(page)
        {
            _matchPageViewModel = matchPageViewModel;
            _requestContext = new RequestContext();

            Title = "Scorecard";
            Items = new UpdatableObservableCollection<object>();

            RefreshCommand = new Command(async () => await ExecuteRefreshCommandAsync());

            Progress = new ProgressViewModel(this);
        }

        /// <summary>
        /// Reading this requires Scorecard to be set; it yields null when the scorecard has no
        /// innings list.
        /// </summary>
        public string[] Innings => Scorecard.Innings?.Select(i => i.Name).ToArray();

        public UpdatableObservableCollection<object> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        public string MatchId { get; set; }

        public ProgressViewModel Progress { get; set; }

        public ICommand RefreshCommand { get; set; }

        public ScorecardViewModel Scorecard
        {
            get => _scorecard;
            set => SetProperty(ref _scorecard, value);
        }

        /// <summary>
        /// Maps a displayed innings name back to its number; First throws InvalidOperationException
        /// when no innings has that name, and when names repeat, the first match wins.
        /// </summary>
        internal void Select(string inning)
        {
            var inningNumber = Scorecard.Innings.First(i => i.Name == inning).InningNumber;
            _requestContext.InningNumber = inningNumber;
            UpdateItems(Scorecard, inningNumber);
        }

        private List<object> BuildItems(ScorecardViewModel scorecard, int? inningNumber)
        {
            var items = new List<object>();

            // A null number picks the first innings, while a given number uses SingleOrDefault,
            // which throws if two innings share that number.
            var inning =
                inningNumber == null
                    ? scorecard.Innings?.FirstOrDefault()
                    : scorecard.Innings?.SingleOrDefault(x => x.InningNumber.Equals(inningNumber.Value));

            // An unknown innings number, or no innings list, gives an empty list, so the view ends
            // up with no rows.
            if (inning == null)
            {
                return items;
            }

            // Rows come out as spacer, innings header, optional progress row, Batting title,
            // batting table, Bowling title, bowling table, spacer: 8 items with periodic refresh,
            // 7 without.
            items.Add(BlankViewModel.Six);
            items.Add(new InningHeaderViewModel(inning.Name, inning));

            // The same Progress instance is reused as a row, and UpdateItems starts or stops it by
            // the same test.
            if (_matchPageViewModel.IsPeriodicRefreshRequired)
            {
                items.Add(Progress);
            }

            items.Add(new TitleHeaderViewModel("Batting"));
            items.Add(new InningBattingStatsViewModel(inning));

            items.Add(new TitleHeaderViewModel("Bowling"));
            items.Add(new InningBowlingStatsViewModel(inning));

            items.Add(BlankViewModel.Six);

            return items;
        }

        private async Task ExecuteRefreshCommandAsync()
        {
            // if match hasn't begun yet there won't be a scorecard
            if (!_matchPageViewModel.HasScorecard)
            {
                // Even with nothing to fetch, IsRefreshing is reset on the main thread so the
                // refresh ends.
                Device.BeginInvokeOnMainThread(() => IsRefreshing = false);
                return;
            }

            // The fetch runs off the calling thread; anything that touches Items or IsRefreshing
            // is posted back through BeginInvokeOnMainThread.
            await Task.Run(async () =>
            {
                // MatchId must be set to a numeric string before refreshing, or int.Parse throws.
                var (state, scorecard) = await MatchesService.GetMatchScorecardAsync(int.Parse(MatchId));

                switch (state)
                {
                    case State.Success:
                        // Scorecard is assigned from the background task here, then assigned again
                        // by UpdateItems on the main thread.
                        Scorecard = new ScorecardViewModel(scorecard);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            UpdateItems(Scorecard, _requestContext.InningNumber);
                            IsRefreshing = false;
                        });
                        break;
                    case State.Error:
                        ShowError();
                        break;
                    default:
                        // Any other state throws inside the task, and the exception surfaces
                        // through the awaited command.
                        throw new ArgumentOutOfRangeException();
                }
            });
        }

        /// <summary>
        /// A null scorecard leaves Items and Progress untouched. Otherwise it becomes the current
        /// Scorecard, Progress is started or stopped to match the parent's periodic refresh flag,
        /// and the rows from BuildItems are added between StartUpdates and FinishUpdates.
        /// </summary>
        private void UpdateItems(ScorecardViewModel scorecard, int? inningNumber)
        {
            if (scorecard == null)
            {
                return;
            }

            Scorecard = scorecard;

            if (_matchPageViewModel.IsPeriodicRefreshRequired)
            {
                Progress.Start();
            }
            else
            {
                Progress.Stop();
            }

            Items.StartUpdates();
            BuildItems(scorecard, inningNumber).ForEach(item => Items.Add(item));
            Items.FinishUpdates();
        }

        /// <summary>
        /// Holds state that must outlive a single fetch, namely the selected innings number.
        /// </summary>
        private class RequestContext
        {
            public int? InningNumber { get; set; }
        }
    }
}
