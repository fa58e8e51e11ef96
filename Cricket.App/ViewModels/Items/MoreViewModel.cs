/*
 * Builds a display string from VersionTracking: version 1.2 with build 34 gives "Version 1.2.34".
 */
using Xamarin.Essentials;

namespace Cricket.App.ViewModels.Items
{
    public class MoreViewModel : BaseViewModel
    {
        public MoreViewModel()
        {
            Version = "Version " + VersionTracking.CurrentVersion + "." + VersionTracking.CurrentBuild;
        }

        public string? Version { get; set; }
    }
}
