/*
 * Supplies the Android native view for the shared AdControlView: once an element is attached, it
 * builds a smart-banner AdView filling its parent, requests an ad for the element's AdUnitId and
 * installs it as the native control.
 */
using Android.Content;
using Android.Gms.Ads;
using Cricket.App.Controls;
using Cricket.App.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(AdControlView), typeof(AdViewRenderer))]

namespace Cricket.App.Droid.Renderers
{
    public class AdViewRenderer : ViewRenderer<AdControlView, AdView>
    {
        public AdViewRenderer(Context context) : base(context)
        {
        }

        AdView CreateAdView()
        {
            // Created with MainActivity.Instance, not the context passed to the constructor.
            var adView = new AdView(MainActivity.Instance)
            {
                AdSize = AdSize.SmartBanner,
                AdUnitId = Element.AdUnitId,
                LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent)
            };

            var requestbuilder = new AdRequest.Builder();
            adView.LoadAd(requestbuilder.Build());

            return adView;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<AdControlView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // Only the first attached element creates an AdView; a later element reuses it
                // with the original AdUnitId.
                if (Control == null)
                {
                    var adView = CreateAdView();
                    SetNativeControl(adView);
                }
            }
        }
    }
}
