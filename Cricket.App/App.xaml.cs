/*
 * Sets up the application at startup. After the XAML resources load, each keyed DataTemplate
 * declared there has its content loader replaced from code. Services are then initialised and the
 * shell becomes the main page. Two static factories build the spacer and ad-banner row templates.
 */
using System;
using Cricket.App.Controls;
using Cricket.App.Services;
using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Cricket.App
{
    public partial class App : Application
    {
        public App()
        {
            // This must run first, because it creates the Resources entries that Join looks up by
            // key.
            InitializeComponent();

            // App.xaml holds these templates empty; their content is built in code.
            Join("BlankTemplate", CreateBlankTemplate());
            Join("AdControlViewTemplate", CreateAdTemplate());
            Join("MatchTemplate", new MatchTemplate().LoadDataTemplate);
            Join("SeriesHeaderTemplate", CreateSeriesHeaderTemplate());
            Join("SeriesTemplate", SeriesItemTemplate);
            Join("ProgressTemplate", LoadProgressTemplate());
            Join("TitleHeaderTemplate", LoadTitleHeaderTemplate());
            Join("NoDataControlTemplate", LoadNoContentFoundTemplate());

            // This runs after every loader is in place and before AppShell is built, so any
            // template the shell inflates already has its code-built content.
            Startup.Init();
            MainPage = new AppShell();
        }

        // The templates are already held by the selectors, so each gets its loader in place.
        private void Join(string key, DataTemplate template) => Join(key, ((IDataTemplate)template).LoadTemplate);

        /// <summary>
        /// The template object already stored under the key is changed in place rather than
        /// replaced in the dictionary.
        /// </summary>
        private void Join(string key, Func<object> loader) => ((IDataTemplate)Resources[key]).LoadTemplate = loader;

        // Empty spacer row whose height follows the item's Height.
        internal static DataTemplate CreateBlankTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // The binding resolves against the row's item, so an item with Height 12 gives a
                // 12-unit gap.
                grid.SetBinding(VisualElement.HeightRequestProperty, new Binding(nameof(BlankViewModel.Height)));
                return grid;
            });
        }

        // Advertising banner row.
        internal static DataTemplate CreateAdTemplate()
        {
            return new DataTemplate(() =>
            {
                var adView = new AdControlView();
                // These string paths must match property names on the row's bound item. A name
                // that doesn't match leaves that property at its default value.
                adView.SetBinding(VisualElement.HeightRequestProperty, new Binding("HeightRequest"));
                adView.SetBinding(AdControlView.PlacementIdProperty, new Binding("PlacementId"));
                adView.SetBinding(AdControlView.SizeProperty, new Binding("Size"));
                return adView;
            });
        }
    }
}
