/*
 * Shows an ad element on Android by building a Facebook ads AdView the first time an element is
 * attached and no native control exists. The view's loaded, impression, click and error events are
 * passed back to the element, and the element's size value is mapped to the SDK's AdSize.
 */
using Android.Content;
using Cricket.App.Controls;
using Cricket.App.Droid.PlatformSpecific;
using Xamarin.Facebook.Ads;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ErrorEventArgs = Xamarin.Facebook.Ads.ErrorEventArgs;
using Size = Cricket.App.Controls.Size;

[assembly: ExportRenderer(typeof(Cricket.App.Controls.AdControlView), typeof(AdViewRenderer))]
namespace Cricket.App.Droid.PlatformSpecific
{
    public class AdViewRenderer : ViewRenderer<AdControlView, AdView>
    {
        protected AdControlView AdControlView => Element;
        public AdViewRenderer(Context context) : base(context)
        {
        }
        
        private void SetNativeControl()
        {
            // The placement id and size are read only here, so the ad keeps the values the element
            // had when it was first attached.
            AdView nativeControl = new AdView(Context, AdControlView.PlacementId, GetAdSize(AdControlView.Size))
            {
                
                LayoutParameters =
                    new global::Android.Views.ViewGroup.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent)
            };
            nativeControl.LoadAd();
            nativeControl.AdLoaded += (sender, args) =>
            {
                AdControlView.OnLoaded();
            };
            nativeControl.LoggingImpression += (sender, args) =>
            {
                AdControlView.OnImpression();
            };
            nativeControl.Click += (sender, args) =>
            {
                AdControlView.OnClick();
            };
            nativeControl.Error += (sender, args) =>
            {
                // P1 holds the SDK error, whose code and message are handed on to the element.
                AdControlView.OnError(args.P1.ErrorCode,args.P1.ErrorMessage);
            };
            SetNativeControl(nativeControl);
        }

        private AdSize GetAdSize(Size size)
        {
            switch (size)
            {
                case Size.Banner32050:
                    return AdSize.Banner32050;
                case Size.BannerHeight50:
                    return AdSize.BannerHeight50;
                case Size.BannerHeight90:
                    return AdSize.BannerHeight90;
                case Size.Interstitial:
                    return AdSize.Interstitial;
                case Size.RectangleHeight250:
                    return AdSize.RectangleHeight250;
            }

            // Any size without a case above, such as an added enum value, gets the 320x50 banner.
            return AdSize.Banner32050;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<AdControlView> e)
        {
            base.OnElementChanged(e);
            // Checking Control keeps one AdView per renderer, so a later element swap reuses the
            // existing ad instead of loading another.
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl();
            }
        }
    }
}
