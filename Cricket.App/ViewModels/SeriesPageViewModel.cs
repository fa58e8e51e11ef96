/*
 * Drives the series list page. The refresh command fetches competitions on a background task and
 * maps each one to a SeriesViewModel. It then posts UpdateItems to the main thread, which adds the
 * series to Items between two spacer rows and ends the refresh. Because Select is deferred, the
 * SeriesViewModel objects are created only when UpdateItems enumerates _series, on the main
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Au.Com.Cricket.ApiV2.Responses.Competitions;
using Cricket.App.Helpers;
using Cricket.App.Services;
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;

namespace Cricket.App.ViewModels
{
    public class SeriesPageViewModel : BaseViewModel
    {
        /// <summary>
        /// A lazy query over the last fetched competitions, enumerated afresh on each UpdateItems
        /// call; it is null until the first successful fetch.
        /// </summary>
        private IEnumerable<SeriesViewModel> _series;

        public SeriesPageViewModel(Page page): base(page)
        {
            Items = new UpdatableObservableCollection<object>();
            RefreshCommand = new Command(async () => await ExecuteRefreshCommandAsync());
        }

        public UpdatableObservableCollection<object> Items { get; set; }

        public ICommand RefreshCommand { get; set; }

        private async Task ExecuteRefreshCommandAsync()
        {
            await Task.Run(async () =>
            {
                var (state, competitions) = await SeriesService.GetSeriesAsync();

                switch (state)
                {
                    case State.Success:
                        // No list is materialised here, so each enumeration builds new
                        // SeriesViewModel instances.
                        _series = competitions.Competitions.Select(c => new SeriesViewModel(c));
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
                        // Any other state throws inside the task, and the exception surfaces
                        // through the awaited command.
                        throw new ArgumentOutOfRangeException();
                }
            });
        }

        /// <summary>
        /// Must run after _series is set, since the foreach would throw on null; the rows are added
        /// in order as spacer, each series, spacer.
        /// </summary>
        private void UpdateItems()
        {
            Items.StartUpdates();
            Items.Add(BlankViewModel.Six);
            foreach (var s in _series)
            {
                Items.Add(s);
            }
            Items.Add(BlankViewModel.Six);
            Items.FinishUpdates();
        }
    }
}
