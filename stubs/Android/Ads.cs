// Stand-in for the ad network SDK's banner: a plain network that, once LoadAd is called, reports
// the banner loaded and shown, reports a click when the user taps it, and reports an error (code
// and message) for an ad view with no placement id. Events are raised on the next turn of the
// main thread, as a network reply would be, so listeners attached after LoadAd still hear them.
using System;
using System.Threading;
using Android.Content;

namespace Xamarin.Facebook.Ads
{
    public class AdSize
    {
        private AdSize(string name, int width, int height)
        {
            Name = name;
            Width = width;
            Height = height;
        }

        public static AdSize Banner32050 { get; } = new AdSize("banner 320x50", 320, 50);

        public static AdSize BannerHeight50 { get; } = new AdSize("banner height 50", -1, 50);

        public static AdSize BannerHeight90 { get; } = new AdSize("banner height 90", -1, 90);

        public static AdSize Interstitial { get; } = new AdSize("interstitial", 0, 0);

        public static AdSize RectangleHeight250 { get; } = new AdSize("rectangle height 250", -1, 250);

        public string Name { get; }

        public int Width { get; }

        public int Height { get; }
    }

    public class AdError
    {
        public AdError(int errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public int ErrorCode { get; }

        public string ErrorMessage { get; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(AdView p0, AdError p1)
        {
            P0 = p0;
            P1 = p1;
        }

        public AdView P0 { get; }

        public AdError P1 { get; }
    }

    public class AdView : Android.Views.View
    {
        public const int NoPlacementIdErrorCode = 1001;

        public AdView(Context context, string placementId, AdSize adSize) : base(context)
        {
            PlacementId = placementId;
            AdSize = adSize;
        }

        public string PlacementId { get; }

        public AdSize AdSize { get; }

        public string State { get; private set; } = "not loaded";

        public event EventHandler AdLoaded;

        public event EventHandler LoggingImpression;

        public event EventHandler Click;

        public event EventHandler<ErrorEventArgs> Error;

        public void LoadAd()
        {
            (SynchronizationContext.Current ?? new SynchronizationContext()).Post(_ =>
            {
                if (string.IsNullOrEmpty(PlacementId))
                {
                    State = "error";
                    Error?.Invoke(this, new ErrorEventArgs(this, new AdError(NoPlacementIdErrorCode, "No placement id")));
                    return;
                }
                State = "loaded";
                AdLoaded?.Invoke(this, EventArgs.Empty);
                State = "shown";
                LoggingImpression?.Invoke(this, EventArgs.Empty);
            }, null);
        }

        /// <summary>
        /// The user taps the banner; only a banner on show takes taps.
        /// </summary>
        public override bool PerformClick()
        {
            if (State != "shown")
                return false;
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public override string ToString() => $"[ad {PlacementId}, {AdSize.Name}: {State}]";
    }
}
