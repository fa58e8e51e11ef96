/*
 * Shared base for the app's view models. Both constructors resolve the matches and series services
 * from the startup container. SetProperty raises PropertyChanged only when a value actually
 * changes. ShowError alerts on the page given to the constructor.
 */
using System;
using Cricket.App.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Cricket.App.ViewModels
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    public class BaseViewModel : INotifyPropertyChanged
    {
        protected readonly IMatchesService MatchesService;
        protected readonly ISeriesService SeriesService;
        /// <summary>
        /// Left null by the parameterless constructor and set only by the constructor that takes a
        /// page.
        /// </summary>
        protected readonly Page Page;

        public BaseViewModel()
        {
            MatchesService = Startup.IoCContainer.Resolve<IMatchesService>();
            SeriesService = Startup.IoCContainer.Resolve<ISeriesService>();
        }

        public BaseViewModel(Page page)
        {
            Page = page;

            MatchesService = Startup.IoCContainer.Resolve<IMatchesService>();
            SeriesService = Startup.IoCContainer.Resolve<ISeriesService>();
        }

        private bool _isBusy;
        private string _title = "Crickania";
        private bool _isRefreshing;

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        /// <summary>
        /// Each read builds a new Command, and its string argument is passed unchanged to
        /// Shell.GoToAsync as the route.
        /// </summary>
        public Command<string> NavigateCommand => new Command<string>(async path => await NavigateAsync(path));

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public static async Task NavigateAsync(string path) => await Shell.Current.GoToAsync(path);

        /// <summary>
        /// Switches to the main thread, so the background refresh work can call it. IsRefreshing is
        /// cleared before the alert, so a failed refresh still reports that it has finished.
        /// </summary>
        protected void ShowError() => Device.BeginInvokeOnMainThread(async () =>
        {
            IsRefreshing = false;
            await Page.DisplayAlert("Oops!", "Something went wrong.", "OK");
        });

        protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName] string propertyName = "",
            Action onChanged = null)
        {
            // An equal value returns false and raises no event. For example, setting IsBusy to
            // true twice notifies only once. When a value does change, onChanged runs before
            // PropertyChanged.
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Copying the handler to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            var changed = PropertyChanged;
            if (changed == null)
                return;

            changed.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
