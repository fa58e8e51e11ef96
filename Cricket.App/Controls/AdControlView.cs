/*
 * Holds an ad banner's settings as bindable properties, so XAML bindings and styles can set them,
 * and turns calls from platform code into events for pages. Each On* method raises its event with
 * this view as sender, or does nothing while no handler is attached. OnError passes the network's
 * code and message, unchanged, in an AdErrorEventArgs.
 */
using System;
using Xamarin.Forms;

namespace Cricket.App.Controls
{
    /// <summary>
    /// The shared ad banner. Each platform's ad renderer draws it from PlacementId and Size and
    /// reports the ad network's events through the On* methods, which raise the matching events.
    /// </summary>
    public class AdControlView : View
    {
        public static readonly BindableProperty PlacementIdProperty =
            BindableProperty.Create(nameof(PlacementId), typeof(string), typeof(AdControlView));

        /// <summary>
        /// With nothing set, Size reads back as Size.Banner32050 and PlacementId as null, the
        /// BindableProperty default for a reference type.
        /// </summary>
        public static readonly BindableProperty SizeProperty =
            BindableProperty.Create(nameof(Size), typeof(Size), typeof(AdControlView), Size.Banner32050);

        public string PlacementId
        {
            get => (string)GetValue(PlacementIdProperty);
            set => SetValue(PlacementIdProperty, value);
        }

        public Size Size
        {
            get => (Size)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public event EventHandler Loaded;

        public event EventHandler Impression;

        public event EventHandler Click;

        public event EventHandler<AdErrorEventArgs> Error;

        public void OnLoaded() => Loaded?.Invoke(this, EventArgs.Empty);

        public void OnImpression() => Impression?.Invoke(this, EventArgs.Empty);

        public void OnClick() => Click?.Invoke(this, EventArgs.Empty);

        public void OnError(int code, string message) => Error?.Invoke(this, new AdErrorEventArgs(code, message));
    }

    public class AdErrorEventArgs : EventArgs
    {
        public AdErrorEventArgs(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }

        public string Message { get; }
    }
}
