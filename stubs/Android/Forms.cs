// Stand-in for Xamarin.Forms' Android platform: Forms.Init, the activity that loads the app, the
// renderer base class and the device side of Xamarin.Forms (one main thread, timers, named sizes,
// system resources), all run by the stand-in phone (Phone.cs).
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new PhonePlatformServices(Phone.Current);
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, PhoneSystemResources>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            Phone.Current.Context = activity;
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    internal sealed class PhoneInfo : DeviceInfo
    {
        /// <summary>
        /// Fixed at 1080 by 1920 pixels in this stub, where Xamarin.Forms on a device reports that
        /// screen's real size.
        /// </summary>
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    internal sealed class PhoneSystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// Gives an empty dictionary, so Device.Styles keys find nothing here; on Android,
        /// Xamarin.Forms fills them with the platform's text styles.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    internal sealed class PhoneTicker : Ticker
    {
        private bool _enabled;

        protected override void EnableTimer()
        {
            _enabled = true;
            Device.StartTimer(TimeSpan.FromMilliseconds(16), () =>
            {
                SendSignals();
                return _enabled;
            });
        }

        protected override void DisableTimer() => _enabled = false;
    }

    /// <summary>
    /// The app's own storage (the image cache), in a folder of the temporary directory.
    /// </summary>
    internal sealed class PhoneStorage : IIsolatedStorageFile
    {
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "phone-storage");

        private static string Full(string path) => Path.Combine(Root, path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
            Task.FromResult<Stream>(File.Open(Full(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
    }

    internal sealed class PhonePlatformServices : IPlatformServices
    {
        private readonly Phone _phone;

        public PhonePlatformServices(Phone phone)
        {
            _phone = phone;
        }

        public bool IsInvokeRequired => _phone.IsInvokeRequired;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light here; on Android it follows the device's dark theme setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => _phone.Post(action);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => _phone.StartTimer(interval, callback);

        public Ticker CreateTicker() => new PhoneTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) =>
            BitConverter.ToString(MD5.HashData(Encoding.UTF8.GetBytes(input))).Replace("-", "");

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Every native view measures 0 by 0 here, where Android measures the real view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(0, 0));

        /// <summary>
        /// Throws for every URI here, while on Android Xamarin.Forms downloads the stream over
        /// HTTP.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => new PhoneStorage();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();
    }
}

namespace Xamarin.Forms.Platform.Android
{
    using global::Android.Views;

    public class FormsAppCompatActivity : Activity
    {
        internal Application Application { get; private set; }

        /// <summary>
        /// Only stores the application; the real activity also puts its main page on screen.
        /// </summary>
        protected void LoadApplication(Application application) => Application = application;
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        View NativeView { get; }

        void SetElement(VisualElement element);
    }

    public class ViewRenderer<TView, TNativeView> : ViewGroup, IVisualElementRenderer
        where TView : Xamarin.Forms.View where TNativeView : View
    {
        public ViewRenderer(Context context) : base(context)
        {
        }

        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        public View NativeView => Control;

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            Element = (TView)element;
            OnElementChanged(new ElementChangedEventArgs<TView>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }

        /// <summary>
        /// Only records the control; the real renderer also adds it as its native child view.
        /// </summary>
        protected void SetNativeControl(TNativeView control) => Control = control;
    }
}
