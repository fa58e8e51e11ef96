/*
 * Builds the match scorecard page: the constructor loads the compiled XAML layout first, then
 * applies rendering chosen by device.
 */
using Au.Com.Cricket.ApiV2.DTO;
using Au.Com.Cricket.ApiV2.DTO.Match;
using Cricket.App.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchScorecardPage : ContentPage
    {
        private MatchMediaRenditionDto _matchMedia;
        private TeamMatchScore _matchScore;

        public MatchScorecardPage()
        {
            InitializeComponent();
            // Runs only after InitializeComponent has built the XAML-defined view tree.
            RenderBasedOnDevice();
        }
    }
}
