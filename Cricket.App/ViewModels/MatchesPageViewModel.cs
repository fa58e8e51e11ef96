/*
 * Loads the fixtures for one tab of the matches screen, chosen by the page's Type. The refresh
 * runs on a background thread. With no SeriesId it asks the matches service for all matches;
 * otherwise it asks the series service for that series. It then picks the fixture list for the
 * tab, wraps each fixture in a MatchViewModel and groups them by local start date. Finally it
 * hands the result to UpdateItems on the main thread. The series path also sets the parent tab
 * page's title to the competition name, and failures go to ShowError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Au.Com.Cricket.ApiV2.Responses;
using Au.Com.Cricket.ApiV2.Responses.Fixtures;
using Cricket.App.Helpers;
using Cricket.App.ViewModels.Items;
using Cricket.App.Views;
using Xamarin.Forms;
using State = Cricket.App.Services.State;

namespace Cricket.App.ViewModels
{
    public class MatchesPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Shared with the sibling tabs; only the series path writes to it.
        /// </summary>
        private readonly MatchesTabPageViewModel _tabPageViewModel;
        private IEnumerable<IEnumerable<MatchViewModel>> _matchGroups;

        public MatchesPageViewModel(MatchesTabPageViewModel tabPageViewModel, Page page)
            : base(page)
        {
            _tabPageViewModel = tabPageViewModel;

            Items = new UpdatableObservableCollection<object>();

            RefreshCommand = new Command(async () => await ExecuteRefreshCommandAsync());
        }

        /// <summary>
        /// Hides the base field behind a cast, so a page that is not a MatchesPage throws
        /// InvalidCastException when a refresh first reads Type.
        /// </summary>
        private new MatchesPage Page => (MatchesPage)base.Page;

        public UpdatableObservableCollection<object> Items { get; set; }

        public ICommand RefreshCommand { get; set; }

        public string SeriesId { get; set; }

        private async Task ExecuteRefreshCommandAsync()
        {
            await Task.Run(async () =>
            {
                // Null and empty both mean no series, so the general matches list is used.
                if (string.IsNullOrEmpty(SeriesId))
                {
                    var (status, response) = await MatchesService.GetMatchesAsync();
                    switch (status)
                    {
                        case State.Success:
                            IEnumerable<Fixture> fixtures;
                            // Both branches map tabs to fixture lists the same way, and an unknown
                            // page type throws.
                            switch (Page.Type)
                            {
                                case MatchesPage.PageType.Completed:
                                    // Completed fixtures are listed newest first, while live and
                                    // upcoming fixtures keep the order the service returned.
                                    fixtures = response.CompletedFixtures.OrderByDescending(m => m.StartDateTime);
                                    break;

                                case MatchesPage.PageType.Live:
                                    fixtures = response.InProgressFixtures;
                                    break;

                                case MatchesPage.PageType.Upcoming:
                                    fixtures = response.UpcomingFixtures;
                                    break;

                                default:
                                    throw new ArgumentOutOfRangeException();
                            }

                            // Grouped by local date, so each day of each year is its own group. The
                            // query is lazy and runs when UpdateItems enumerates it.
                            _matchGroups = fixtures
                                .Select(ms => new MatchViewModel(ms))
                                .GroupBy(m => m.StartDateTime.ToLocalTime().Date);

                            // Applied on the main thread, and IsRefreshing is cleared only after
                            // the rows are in.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                UpdateItems();
                                IsRefreshing = false;
                            });

                            break;

                        case State.Error:
                            ShowError();
                            break;

                        default:
                            // Any other State throws inside the background task.
                            throw new ArgumentOutOfRangeException();
                    }
                }
                else
                {
                    var (status, response) =
                        await SeriesService.GetSeriesAsync(int.Parse(SeriesId));
                    switch (status)
                    {
                        case State.Success:
                            IEnumerable<Fixture> fixtures;
                            switch (Page.Type)
                            {
                                case MatchesPage.PageType.Completed:
                                    fixtures = response.CompletedFixtures.OrderByDescending(m => m.StartDateTime);
                                    break;

                                case MatchesPage.PageType.Live:
                                    fixtures = response.InProgressFixtures;
                                    break;

                                case MatchesPage.PageType.Upcoming:
                                    fixtures = response.UpcomingFixtures;
                                    break;

                                default:
                                    throw new ArgumentOutOfRangeException();
                            }

                            _matchGroups = fixtures
                                .Select(ms => new MatchViewModel(ms))
                                .GroupBy(m => m.StartDateTime.ToLocalTime().Date);

                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // A missing competition sets the tab title to null.
                                _tabPageViewModel.Title = response.Competition?.Name;
                                UpdateItems();
                                IsRefreshing = false;
                            });

                            break;

                        case State.Error:
                            ShowError();
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            });
        }

        private void UpdateItems()
        {
            // For example, two groups of two matches give six rows: a spacer, four matches, then a
            // spacer.
            Items.StartUpdates();

            // A tab with no matches keeps no spacers either, so that its empty view shows.
            if (_matchGroups.Any())
            {
                Items.Add(BlankViewModel.Six);

                // The groups are flattened back into one list, so no per-day headers appear.
                // GroupBy keeps first-appearance order, so for three fixtures where the first and
                // third share a local day, the rows come out first, third, second.
                foreach (var matchGroup in _matchGroups)
                foreach (var match in matchGroup)
                    Items.Add(match);

                Items.Add(BlankViewModel.Six);
            }

            Items.FinishUpdates();
        }
    }
}
