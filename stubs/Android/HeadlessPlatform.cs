// Stand-in for the platform side of Xamarin.Forms on Android, without a screen: the services
// Forms.Init installs (IPlatformServices, DeviceInfo, system resources, the Properties store, a
// ticker) and the page tracker that sends Appearing/Disappearing as pages show and go, as the
// renderers would. Written from what Xamarin.Forms.Core's public interfaces ask for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    sealed class HeadlessPlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();
        static readonly HashSet<Timer> timers = new HashSet<Timer>();

        public bool IsInvokeRequired
        {
            // Always false here, unlike Forms on Android, where it is true on any thread other
            // than the main looper's.
            get { return false; }
        }

        public OSAppTheme RequestedTheme
        {
            // Always Light here, unlike Forms on Android, which reads the night-mode flag of the
            // current configuration.
            get { return OSAppTheme.Light; }
        }

        public string RuntimePlatform
        {
            get { return Device.Android; }
        }

        // There is no UI thread: the action runs at once, on the caller's thread.
        public void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        public Ticker CreateTicker()
        {
            return new HeadlessTicker();
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public string GetHash(string input)
        {
            return GetMD5Hash(input);
        }

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                var text = new StringBuilder();
                foreach (byte b in hash)
                {
                    text.Append(b.ToString("x2"));
                }
                return text.ToString();
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro:
                    return 10;
                case NamedSize.Small:
                case NamedSize.Caption:
                    return 12;
                case NamedSize.Medium:
                case NamedSize.Subtitle:
                    return 16;
                case NamedSize.Large:
                case NamedSize.Header:
                case NamedSize.Title:
                    return 20;
                default:
                    return 14;
            }
        }

        public Color GetNamedColor(string name)
        {
            // Any name gives Color.Default in this stub, whereas Forms on Android resolves known
            // names to system colors.
            return Color.Default;
        }

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            HttpResponseMessage response = await http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
        }

        // The app's private store (Forms keeps its image cache there): a folder of the user's.
        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            return new FolderStore(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "isolated-storage"));
        }

        private sealed class FolderStore : IIsolatedStorageFile
        {
            private readonly string root;

            public FolderStore(string root)
            {
                this.root = root;
                Directory.CreateDirectory(root);
            }

            private string Full(string path) => Path.Combine(root, path);

            public Task CreateDirectoryAsync(string path)
            {
                Directory.CreateDirectory(Full(path));
                return Task.CompletedTask;
            }

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
        }

        public void OpenUriAction(Uri uri)
        {
            // Only records the Uri, while Forms on Android starts an activity to view it.
            lock (Forms.OpenedUris)
            {
                Forms.OpenedUris.Add(uri);
            }
        }

        // Calls back every interval until the callback returns false, one call at a time.
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(state =>
            {
                bool again;
                try
                {
                    again = callback();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Device.StartTimer callback threw: " + ex);
                    again = false;
                }
                if (again)
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                }
                else
                {
                    lock (timers)
                    {
                        timers.Remove(timer);
                    }
                    timer.Dispose();
                }
            });
            lock (timers)
            {
                timers.Add(timer);
            }
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication()
        {
            Forms.QuitRequested = true;
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Always a zero size here, while Forms on Android measures the native view.
            return new SizeRequest(Size.Zero);
        }
    }

    // A phone of 360 x 640 dp at 3 pixels per dp, held upright.
    sealed class HeadlessDeviceInfo : DeviceInfo
    {
        public HeadlessDeviceInfo()
        {
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize
        {
            get { return new Size(1080, 1920); }
        }

        public override Size ScaledScreenSize
        {
            get { return new Size(360, 640); }
        }

        public override double ScalingFactor
        {
            get { return 3; }
        }
    }

    sealed class HeadlessSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            // An empty dictionary here, unlike Forms on Android, which puts styles for the
            // Device.Styles keys in it.
            return new ResourceDictionary();
        }
    }

    // Application.Properties, kept in memory for the life of the process.
    sealed class HeadlessPropertiesStore : IDeserializer
    {
        /// <summary>
        /// Static, so every instance shares it and nothing outlives the process, unlike Forms,
        /// which serializes Properties to a file in the app's store.
        /// </summary>
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            lock (saved)
            {
                return Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>(saved));
            }
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            lock (saved)
            {
                saved.Clear();
                foreach (KeyValuePair<string, object> pair in properties)
                {
                    saved[pair.Key] = pair.Value;
                }
            }
            return Task.CompletedTask;
        }
    }

    // Animations are off, as on a device whose animator duration scale is 0: they jump to their end.
    // While something is still inserted, a timer sends ticks every 16 ms.
    sealed class HeadlessTicker : Ticker
    {
        readonly object gate = new object();
        Timer timer;

        public override bool SystemEnabled
        {
            get { return false; }
        }

        protected override void EnableTimer()
        {
            lock (gate)
            {
                if (timer == null)
                {
                    timer = new Timer(state => Tick(), null, 16, 16);
                }
            }
        }

        protected override void DisableTimer()
        {
            lock (gate)
            {
                timer?.Dispose();
                timer = null;
            }
        }

        void Tick()
        {
            lock (gate)
            {
                if (timer != null)
                {
                    SendSignals(16);
                }
            }
        }
    }

    // Sends Appearing and Disappearing as the shown page changes: the top modal page, else MainPage,
    // and for a NavigationPage also its CurrentPage.
    static class PageTracker
    {
        static readonly object gate = new object();
        static readonly HashSet<NavigationPage> hooked = new HashSet<NavigationPage>();
        static Application application;
        static Page shownRoot;
        static Page shownLeaf;

        public static void Track(Application app)
        {
            lock (gate)
            {
                if (application != null)
                {
                    application.PropertyChanged -= OnApplicationPropertyChanged;
                    application.ModalPushed -= OnModalChanged;
                    application.ModalPopped -= OnModalChanged;
                }
                application = app;
                shownRoot = null;
                shownLeaf = null;
                app.PropertyChanged += OnApplicationPropertyChanged;
                app.ModalPushed += OnModalChanged;
                app.ModalPopped += OnModalChanged;
            }
            app.SendStart();
            Refresh();
        }

        static void OnApplicationPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
            {
                Refresh();
            }
        }

        static void OnModalChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        static void OnNavigationChanged(object sender, NavigationEventArgs e)
        {
            Refresh();
        }

        // A shown page is "on the platform": alerts it asked for before it showed go out now.
        static void Show(Page page)
        {
            ((IVisualElementController)page).IsPlatformEnabled = true;
            ((IPageController)page).SendAppearing();
            RenderWebViews(page);
        }

        // The renderer's part for web views: each one of a shown page gets its renderer once,
        // which loads its address.
        static readonly ConditionalWeakTable<WebView, WebViewRenderer> renderers = new ConditionalWeakTable<WebView, WebViewRenderer>();

        static void RenderWebViews(Element element)
        {
            if (element is WebView webView && !renderers.TryGetValue(webView, out _))
            {
                Type type = Registrar.Registered.GetHandlerType(webView.GetType()) ?? typeof(WebViewRenderer);
                var renderer = (WebViewRenderer)Activator.CreateInstance(type, Forms.Context);
                renderers.Add(webView, renderer);
                renderer.SetElement(webView);
            }
            foreach (Element child in ((IElementController)element).LogicalChildren.ToList())
            {
                RenderWebViews(child);
            }
        }

        // The top modal page, or null. The app works on several threads where Android has one UI
        // thread, so the modal stack can shrink between its count and its last item: then it is read
        // again.
        internal static Page TopModal(Application app)
        {
            while (true)
            {
                try
                {
                    IReadOnlyList<Page> modals = app.NavigationProxy.ModalStack;
                    return modals.Count > 0 ? modals[modals.Count - 1] : null;
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }
        }

        static void Refresh()
        {
            lock (gate)
            {
                if (application == null)
                {
                    return;
                }
                Page root = TopModal(application) ?? application.MainPage;
                var navigation = root as NavigationPage;
                Page leaf = navigation != null ? navigation.CurrentPage : root;
                if (navigation != null && hooked.Add(navigation))
                {
                    navigation.Pushed += OnNavigationChanged;
                    navigation.Popped += OnNavigationChanged;
                    navigation.PoppedToRoot += OnNavigationChanged;
                }
                Page oldRoot = shownRoot;
                Page oldLeaf = shownLeaf;
                if (root == oldRoot && leaf == oldLeaf)
                {
                    return;
                }
                shownRoot = root;
                shownLeaf = leaf;
                if (oldLeaf != null && oldLeaf != leaf && oldLeaf != root)
                {
                    ((IPageController)oldLeaf).SendDisappearing();
                }
                if (oldRoot != null && oldRoot != oldLeaf && oldRoot != root && oldRoot != leaf)
                {
                    ((IPageController)oldRoot).SendDisappearing();
                }
                if (root != null && root != oldRoot && root != oldLeaf)
                {
                    Show(root);
                }
                if (leaf != null && leaf != oldLeaf && leaf != root)
                {
                    Show(leaf);
                }
            }
        }
    }
}
