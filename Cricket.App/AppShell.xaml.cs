/*
 * Sets up the app's Shell: loads its XAML, then registers three page types as routes so they can
 * be opened by name.
 */
using Cricket.App.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();

            // nameof makes each route string equal its page's class name.
            Routing.RegisterRoute(nameof(MatchPage), typeof(MatchPage));
            Routing.RegisterRoute(nameof(MatchesTabPage), typeof(MatchesTabPage));
            Routing.RegisterRoute(nameof(TermsPage), typeof(TermsPage));
        }
    }
}
