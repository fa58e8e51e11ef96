/*
 * Holds shared static identifier strings; these are mutable static fields, not constants, so any
 * code can reassign them.
 */
namespace Cricket.App.Helpers
{
    public static class Constants
    {
        public static string SmartBannerAdUnitId = "ca-app-pub-0000000000000000/0000000000";
        public static string TestAdUnitId = "ca-app-pub-3940256099942544/6300978111";

        public static string AppId = "ca-app-pub-0000000000000000~0000000000";
    }
}
