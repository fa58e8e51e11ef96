// Stand-in for Xamarin.Essentials' VersionTracking, which answers only on a device: the running
// app's version (major.minor) and build, read from its assembly version.
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        private static System.Version AppVersion => (Assembly.GetEntryAssembly() ?? typeof(VersionTracking).Assembly).GetName().Version;

        public static string CurrentVersion => AppVersion.ToString(2);

        public static string CurrentBuild => AppVersion.Build.ToString();
    }
}
