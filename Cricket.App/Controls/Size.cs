/*
 * Lists five named size options as plain enum values, with no dimensions attached.
 */
using Xamarin.Forms;

namespace Cricket.App.Controls
{
    public enum Size
    {
        Banner32050,
        BannerHeight50,
        BannerHeight90,
        Interstitial,
        RectangleHeight250
    }
}
