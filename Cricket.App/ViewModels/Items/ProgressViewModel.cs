/*
 * Drives a countdown bar from 1 down to 0, then asks the owning view model to refresh. A 10 ms
 * CustomTimer lowers Progress on the main thread by 10 / 50000 = 0.0002, so it drops below 0 after
 * about 5000 ticks, roughly 50 seconds, then sets IsRefreshing and resets to 1.
 */
using Xamarin.Forms;
using System;

namespace Cricket.App.ViewModels.Items
{
    public class ProgressViewModel : BaseViewModel
    {
        private const int Step = 10;

        private readonly CustomTimer _timer;
        private readonly BaseViewModel _viewModel;

        private double _progress = 1;

        public ProgressViewModel(BaseViewModel viewModel)
        {
            _viewModel = viewModel;

            _timer = new CustomTimer(TimeSpan.FromMilliseconds(Step), () => Device.BeginInvokeOnMainThread(() =>
            {
                Progress -= Step / 50000d;

                if (Progress < 0)
                {
                    _viewModel.IsRefreshing = true;
                    Progress = 1;
                }
            }));
        }

        public double Progress
        {
            get => _progress;
            set => SetProperty(ref _progress, value);
        }

        public void Start()
        {
            // This check only works once the timer has ticked, because IsClocking is still false
            // until the first tick.
            if (!_timer.IsClocking)
            {
                _timer.Start();
            }
        }

        public void Stop()
        {
            _timer.Stop();
        }
    }
}
