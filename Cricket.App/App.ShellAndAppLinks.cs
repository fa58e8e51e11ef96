/*
 * Builds the app shell, registers a code-built list-cell template for matches, starts the device
 * service on launch and routes incoming app links. The constructor creates MainPage and keeps its
 * binding context as the ShellViewModel that OnStart, the connectivity handler and link handling
 * all use. Links whose first path segment is the match type open that match. Other links, or an
 * exception while reading one, fall back to the matches list. The template shows a header row, the
 * series and match names, one row per team and a summary.
 */
using Cricket.App.Services.Navigation;
using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;
using Cricket.App.Views;
using System;
using System.Globalization;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        private readonly ShellViewModel _shellViewModel;
        private readonly MainPage _shell;
        public App()
        {
            InitializeComponent();
            // The template goes into the application resources before MainPage is constructed, so
            // it is already present when the shell is built.
            Resources["MatchTemplate"] = CreateMatchTemplate();
            _shell = new MainPage();
            // MainPage's BindingContext must be a ShellViewModel. Otherwise `as` leaves this field
            // null, and OnStart and the connectivity handler dereference it.
            _shellViewModel = _shell.BindingContext as ShellViewModel;
            MainPage = _shell;
        }

        protected override void OnStart()
        {
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            // The push preference defaults to false, so registration receives false until the
            // preference has been stored.
            if (_shellViewModel.Device.CanPush)
            {
                _shellViewModel.Device.RegisterAsync
                (
                    Preferences.Get(Constants.Preferences.EnablePush, false)
                );
            }
            else
            {
                _shellViewModel.Device.Start();
            }
        }

        protected override void OnSleep()
        {
            base.OnSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            var segments = uri.Segments;
            try
            {
                // Uri.Segments keeps trailing slashes. For example, the path "/x/42/" gives "/",
                // "x/" and "42/". Index 1 is therefore the type and index 2 the id once '/' is
                // trimmed. Paths with fewer than three segments take the fallback.
                if (segments.Length >= 3 && segments[1].TrimEnd('/') == Constants.AppLink.CricketMatch)
                {
                    // If the id segment is not an integer, nothing is navigated, not even the
                    // fallback.
                    if (int.TryParse(segments[2].TrimEnd('/'), out var matchId))
                    {
                        var model = new MatchViewModel
                        {
                            Type = Constants.AppLink.CricketMatch,
                            ParameterId = matchId
                        };
                        // Navigation is queued on the UI thread instead of running inside the link
                        // callback.
                        Device.BeginInvokeOnMainThread(async () =>
                            await _shell.NavigateToMatchDeepLinkAsync(model)
                        );
                    }
                }
                else
                {
                    Device.BeginInvokeOnMainThread(async () =>
                        await _shell.NavigateToMatchesAsync()
                    );
                }
            }
            catch (Exception ex)
            {
                // Only exceptions raised while parsing the link and building the model land here.
                // Failures inside the queued lambdas happen later and are not caught by this
                // block.
                ex.Track();
                Device.BeginInvokeOnMainThread(async () =>
                    await _shell.NavigateToMatchesAsync()
                 );
            }
        }

        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            // The async handler is not awaited. SafeFireAndForget passes any exception it throws
            // to Track.
            _shellViewModel.ConnectivityChangedHandlerAsync(e)
                .SafeFireAndForget(ex => ex.Track());
        }

        private static DataTemplate CreateMatchTemplate()
        {
            return new DataTemplate(() =>
            {
                var typeLabel = new Label { FontSize = 12 };
                typeLabel.SetBinding(Label.TextProperty, nameof(MatchViewModel.Type));

                var startLabel = new Label { FontSize = 12 };
                // The format gives text such as "Sat 5 Mar, 2:30 PM". Day, month and AM/PM names
                // follow the binding's culture.
                startLabel.SetBinding(Label.TextProperty, nameof(MatchViewModel.StartDateTime), stringFormat: "{0:ddd d MMM, h:mm tt}");

                var statusLabel = new Label { FontSize = 12 };
                statusLabel.SetBinding(Label.TextProperty, nameof(MatchViewModel.Status));

                var seriesLabel = new Label { FontAttributes = FontAttributes.Bold };
                // A dotted path binds through the item's Series object to its Name.
                seriesLabel.SetBinding(Label.TextProperty, "Series.Name");

                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, nameof(MatchViewModel.Name));

                var summaryLabel = new Label { FontSize = 12 };
                summaryLabel.SetBinding(Label.TextProperty, nameof(MatchViewModel.Summary));
                // The summary is also exposed as the accessibility name, so screen readers
                // announce it.
                summaryLabel.SetBinding(AutomationProperties.NameProperty, nameof(MatchViewModel.Summary));

                var layout = new StackLayout
                {
                    Padding = new Thickness(10),
                    Children =
                    {
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            Children = { typeLabel, startLabel, statusLabel }
                        },
                        seriesLabel,
                        nameLabel,
                        CreateTeamRow(nameof(MatchViewModel.HomeTeam), nameof(MatchViewModel.HomeTeamScore)),
                        CreateTeamRow(nameof(MatchViewModel.AwayTeam), nameof(MatchViewModel.AwayTeamScore)),
                        summaryLabel
                    }
                };

                return new ViewCell { View = layout };
            });
        }

        /// <summary>
        /// team and score are property names on the bound item. Paths are built by concatenation:
        /// with team "HomeTeam", the colour binds to "HomeTeam.Color".
        /// </summary>
        private static View CreateTeamRow(string team, string score)
        {
            var colorBox = new BoxView { WidthRequest = 6 };
            colorBox.SetBinding(BoxView.ColorProperty, new Binding(team + ".Color", converter: new HexColorConverter()));

            var logo = new Image { WidthRequest = 32, HeightRequest = 32 };
            logo.SetBinding(Image.SourceProperty, team + ".LogoUrl");

            var teamName = new Label { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.FillAndExpand };
            teamName.SetBinding(Label.TextProperty, team + ".Name");

            var scores = new StackLayout { Orientation = StackOrientation.Horizontal };
            BindableLayout.SetItemTemplate(scores, new DataTemplate(() =>
            {
                var scoreLabel = new Label();
                // The path "." binds each score item itself, so each element of the scores
                // collection gets one label.
                scoreLabel.SetBinding(Label.TextProperty, ".");
                return scoreLabel;
            }));
            // The row's BindableLayout takes its items from the team's score property named in
            // score.
            scores.SetBinding(BindableLayout.ItemsSourceProperty, score);

            return new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { colorBox, logo, teamName, scores }
            };
        }

        private sealed class HexColorConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                var hex = value as string;
                // A null, non-string or empty value yields Transparent, so a team without a colour
                // shows no bar.
                return string.IsNullOrEmpty(hex) ? Color.Transparent : Color.FromHex(hex);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // This casts value to Color, so it expects the value to be a Color.
                return ((Color)value).ToHex();
            }
        }
    }
}
