// Stand-in for the Android.* namespaces of Mono.Android: called members only, as 002_AlmetecDroid and
// 003_ComTwilioChat use them. No Java behind them: what an app asks of Android (activities started,
// toasts shown, downloads queued, permissions requested) is recorded in public lists for a host or test.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.PM;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    // Android's own resource ids (android.R).
    public static class Resource
    {
        public static class Id
        {
            // The toolbar's up button.
            public const int Home = 16908332;
        }
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string DownloadService = "download";

        static readonly Android.App.DownloadManager downloadManager = new Android.App.DownloadManager();

        // Every context of the process starts activities into this one list.
        public static List<Intent> StartedActivities { get; } = new List<Intent>();

        // Permissions the user has granted; a request made through an Activity grants them.
        public static HashSet<string> GrantedPermissions { get; } = new HashSet<string>();

        public static string AppPackageName { get; set; } = "almetec.droid";

        public string PackageName
        {
            get { return AppPackageName; }
        }

        public PackageManager PackageManager { get; } = new PackageManager();

        public void StartActivity(Intent intent)
        {
            lock (StartedActivities)
            {
                StartedActivities.Add(intent);
            }
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            // Only the download service is served here, one instance shared by every context; any
            // other name gives null, while Android returns its own service object for names such
            // as connectivity or audio.
            return name == DownloadService ? downloadManager : null;
        }

        public Permission CheckSelfPermission(string permission)
        {
            lock (GrantedPermissions)
            {
                return GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
            }
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }

        public Android.Net.Uri Data { get; }

        public ActivityFlags Flags { get; private set; }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public override string ToString()
        {
            return Action + " " + Data;
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearWhenTaskReset = 0x00080000,
        NewTask = 0x10000000,
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message)
            : base(message)
        {
        }
    }
}

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        // Packages installed on the device besides the app itself.
        public static HashSet<string> InstalledPackages { get; } = new HashSet<string> { "com.android.vending" };

        public static string VersionName { get; set; } = "1.0";

        public static int VersionCode { get; set; } = 1;

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Context.AppPackageName && !InstalledPackages.Contains(packageName))
            {
                throw new NameNotFoundException(packageName);
            }
            bool own = packageName == Context.AppPackageName;
            // Packages other than the app always report version "1.0" and code 1 in this stub,
            // while Android reports each installed package's real version.
            return new PackageInfo(packageName, own ? VersionName : "1.0", own ? VersionCode : 1);
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string message)
                : base(message)
            {
            }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public PackageInfo(string packageName, string versionName, int versionCode)
        {
            PackageName = packageName;
            VersionName = versionName;
            VersionCode = versionCode;
        }

        public string PackageName { get; }

        public string VersionName { get; }

        [Obsolete("deprecated")]
        public int VersionCode { get; }
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x0080,
        ScreenSize = 0x0400,
    }
}

namespace Android.Content.Res
{
    // Only here because TwilioMessenger.cs has `using Android.Content.Res;`.
    public class Resources : Java.Lang.Object
    {
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        public List<string[]> PermissionRequests { get; } = new List<string[]>();

        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        public bool IsFinishing { get; private set; }

        // What Android does to start the activity; a host calls it after creating the activity.
        public void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        // A menu or toolbar item is chosen; true when the activity has handled it.
        public virtual bool OnOptionsItemSelected(global::Android.Views.IMenuItem item)
        {
            return false;
        }

        public void Finish()
        {
            IsFinishing = true;
        }

        // The user answers "Allow": the permissions are granted.
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // No permission dialog is shown and no OnRequestPermissionsResult callback follows,
            // unlike Android, which reports the user's answer through that callback.
            PermissionRequests.Add(permissions);
            lock (GrantedPermissions)
            {
                GrantedPermissions.UnionWith(permissions);
            }
        }
    }

    public class Application : Context
    {
        static readonly Application application = new Application();

        public static Context Context
        {
            get { return application; }
        }
    }

    // Only named, as a parameter type of the IP Messaging client interface (004) built into 002.
    public sealed class PendingIntent : Java.Lang.Object
    {
    }

    public enum DownloadVisibility
    {
        VisibleNotifyCompleted = 1,
    }

    public class DownloadManager : Java.Lang.Object
    {
        public static List<Request> Enqueued { get; } = new List<Request>();

        public long Enqueue(Request request)
        {
            lock (Enqueued)
            {
                Enqueued.Add(request);
                // The id is the queue length after adding, so the first request gives 1 and the
                // second 2, unlike Android's download ids, which its download provider assigns.
                return Enqueued.Count;
            }
        }

        public class Request : Java.Lang.Object
        {
            public Request(Android.Net.Uri uri)
            {
                Uri = uri;
            }

            public Android.Net.Uri Uri { get; }

            public string MimeType { get; private set; }

            public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

            public string Description { get; private set; }

            public string Title { get; private set; }

            public DownloadVisibility NotificationVisibility { get; private set; }

            public string DestinationDirectory { get; private set; }

            public string DestinationSubPath { get; private set; }

            public Request SetMimeType(string mimeType)
            {
                MimeType = mimeType;
                return this;
            }

            public Request AddRequestHeader(string header, string value)
            {
                Headers[header] = value;
                return this;
            }

            public Request SetDescription(string description)
            {
                Description = description;
                return this;
            }

            public Request SetTitle(string title)
            {
                Title = title;
                return this;
            }

            /// <summary>
            /// Empty here; Android marks the finished file for the media scanner.
            /// </summary>
            public void AllowScanningByMediaScanner()
            {
            }

            public Request SetNotificationVisibility(DownloadVisibility visibility)
            {
                NotificationVisibility = visibility;
                return this;
            }

            public Request SetDestinationInExternalPublicDir(string dirType, string subPath)
            {
                DestinationDirectory = dirType;
                DestinationSubPath = subPath;
                return this;
            }
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public void PutString(string key, string value)
        {
            strings[key] = value;
        }

        public string GetString(string key)
        {
            string value;
            return strings.TryGetValue(key, out value) ? value : null;
        }
    }

    public enum BuildVersionCodes
    {
        M = 23,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Settable in this stub, with a default of 33; on Android it is fixed by the device.
            /// </summary>
            public static BuildVersionCodes SdkInt { get; set; } = (BuildVersionCodes)33;
        }
    }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
    }

    public interface IParcelable : Android.Runtime.IJavaObject
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : Android.Runtime.IJavaObject
    {
    }

    public class Parcel : Java.Lang.Object
    {
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.Net.Http
{
    public class SslError : Java.Lang.Object
    {
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public byte A { get; }
    }

    public class Bitmap : Java.Lang.Object
    {
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // Always throws in this stub, where Android writes the compressed image to the stream.
            throw new NotSupportedException("No bitmaps in the stand-in.");
        }

        public enum CompressFormat
        {
            Png,
        }
    }
}

namespace Android.Media
{
    using Android.Graphics;

    public class MediaMetadataRetriever : Java.Lang.Object
    {
        public string DataSource { get; private set; }

        public void SetDataSource(string path)
        {
            DataSource = path;
        }

        public void SetDataSource(string uri, IDictionary<string, string> headers)
        {
            // The headers are dropped; only the URI is kept.
            DataSource = uri;
        }

        // No decoder here: like Android when it cannot decode a frame, it returns null.
        public Bitmap GetFrameAtTime(long timeUs)
        {
            return null;
        }
    }

    // No sound here: the player keeps its state (source, playing, released) for a host or test.
    public class MediaPlayer : Java.Lang.Object
    {
        public string DataSource { get; private set; }

        public bool IsPlaying { get; private set; }

        public bool IsReleased { get; private set; }

        public event EventHandler Prepared;

        public void SetDataSource(string path)
        {
            DataSource = path;
        }

        public void PrepareAsync()
        {
            // Prepared is raised synchronously inside this call, whereas Android prepares in the
            // background and raises it later.
            Prepared?.Invoke(this, EventArgs.Empty);
        }

        public void Start()
        {
            IsPlaying = true;
        }

        public void Pause()
        {
            IsPlaying = false;
        }

        public void Stop()
        {
            // Start works again after Stop here, while Android requires a new prepare after stop
            // and throws IllegalStateException otherwise.
            IsPlaying = false;
        }

        public void Release()
        {
            IsReleased = true;
        }
    }
}

namespace Android.Views
{
    using Android.Content;

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context)
            : base(context)
        {
        }
    }
}

namespace Android.Widget
{
    using Android.Content;
    using Android.Graphics;

    public class TextView : Android.Views.View
    {
        public TextView(Context context)
            : base(context)
        {
        }

        public float ShadowRadius { get; private set; }

        public float ShadowDx { get; private set; }

        public float ShadowDy { get; private set; }

        public Color ShadowColor { get; private set; }

        public void SetShadowLayer(float radius, float dx, float dy, Color color)
        {
            ShadowRadius = radius;
            ShadowDx = dx;
            ShadowDy = dy;
            ShadowColor = color;
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        // Texts of the toasts shown, oldest first.
        public static List<string> Shown { get; } = new List<string>();

        Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; }

        public ToastLength Duration { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // The context is ignored; the toast counts as shown only when Show is called.
            return new Toast(text, duration);
        }

        public void Show()
        {
            lock (Shown)
            {
                Shown.Add(Text);
            }
        }
    }
}

namespace Android.Webkit
{
    using Android.Content;
    using Android.Graphics;
    using Android.Net.Http;

    public interface IDownloadListener : Android.Runtime.IJavaObject
    {
        void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
    }

    public interface IValueCallback : Android.Runtime.IJavaObject
    {
    }

    public enum CacheModes
    {
        NoCache = 2,
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool AppCacheEnabled { get; private set; }

        public bool DatabaseEnabled { get; set; }

        public bool DomStorageEnabled { get; set; }

        public bool AllowFileAccessFromFileURLs { get; set; }

        public bool AllowUniversalAccessFromFileURLs { get; set; }

        public CacheModes CacheMode { get; set; }

        public bool AllowContentAccess { get; set; }

        public bool AllowFileAccess { get; set; }

        public bool JavaScriptEnabled { get; set; }

        public void SetAppCacheEnabled(bool flag)
        {
            AppCacheEnabled = flag;
        }
    }

    // Marks a method that page scripts may call on an object added with AddJavascriptInterface.
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    // Loads nothing: it records what it was asked to load and run.
    public class WebView : Android.Views.ViewGroup
    {
        public WebView(Context context)
            : base(context)
        {
            LastCreated = this;
        }

        // The web view made last, for a test to look at.
        public static WebView LastCreated { get; private set; }

        public WebSettings Settings { get; } = new WebSettings();

        public WebViewClient WebViewClient { get; private set; }

        public IDownloadListener DownloadListener { get; private set; }

        public List<string> LoadedUrls { get; } = new List<string>();

        public List<string> LoadedData { get; } = new List<string>();

        public List<string> EvaluatedScripts { get; } = new List<string>();

        public void SetWebViewClient(WebViewClient client)
        {
            WebViewClient = client;
        }

        public void SetDownloadListener(IDownloadListener listener)
        {
            DownloadListener = listener;
        }

        public void ClearSslPreferences()
        {
        }

        // The objects that page scripts reach by name, as AddJavascriptInterface hands them in.
        public Dictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object>();

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
        {
            JavascriptInterfaces[interfaceName] = obj;
        }

        public void RemoveJavascriptInterface(string name)
        {
            JavascriptInterfaces.Remove(name);
        }

        public bool IsStopped { get; private set; }

        // Nothing is fetched here; the client hears the page start and, unless it stops the
        // load, finish, as a real load would tell it.
        // Every address any web view was asked to load, in order.
        public static List<string> AllLoadedUrls { get; } = new List<string>();

        public void LoadUrl(string url)
        {
            LoadedUrls.Add(url);
            lock (AllLoadedUrls)
            {
                AllLoadedUrls.Add(url);
            }
            IsStopped = false;
            // Both callbacks run synchronously inside LoadUrl, whereas Android calls them later on
            // the UI thread. A client that calls StopLoading from OnPageStarted skips
            // OnPageFinished.
            WebViewClient?.OnPageStarted(this, url, null);
            if (!IsStopped)
            {
                WebViewClient?.OnPageFinished(this, url);
            }
        }

        public void StopLoading()
        {
            IsStopped = true;
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
            // Only recorded; unlike LoadUrl, no client callback runs.
            LoadedData.Add(data);
        }

        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            // The result callback is never called here, while Android passes it the script's
            // result.
            EvaluatedScripts.Add(script);
        }

        public void ClearCache(bool includeDiskFiles)
        {
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
        }
    }

    public class SslErrorHandler : Java.Lang.Object
    {
        public bool Cancelled { get; private set; }

        public void Cancel()
        {
            Cancelled = true;
        }
    }

    public class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();

        public bool AcceptCookie { get; private set; }

        public string GetCookie(string url)
        {
            // Always null in this stub, as if no cookie were stored, whereas Android returns the
            // stored cookies for the URL.
            return null;
        }

        public void SetAcceptCookie(bool accept)
        {
            AcceptCookie = accept;
        }

        /// <summary>
        /// Ignored in this stub.
        /// </summary>
        public void SetAcceptThirdPartyCookies(WebView webview, bool accept)
        {
        }
    }

    public static class URLUtil
    {
        // The name from Content-Disposition's filename, else the URL's last path segment.
        public static string GuessFileName(string url, string contentDisposition, string mimeType)
        {
            const string key = "filename=";
            int at = contentDisposition == null ? -1 : contentDisposition.IndexOf(key, StringComparison.OrdinalIgnoreCase);
            if (at >= 0)
            {
                // Takes the text after "filename=" up to the next ';' and strips blanks and
                // quotes, e.g. attachment; filename="a b.pdf"; size=3 gives a b.pdf.
                string name = contentDisposition.Substring(at + key.Length).Split(';')[0].Trim().Trim('"');
                if (name.Length > 0)
                {
                    return name;
                }
            }
            System.Uri uri;
            if (System.Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                string last = Path.GetFileName(uri.AbsolutePath);
                if (last.Length > 0)
                {
                    return last;
                }
            }
            // The mime type is ignored in this stub, so no extension is derived from it, unlike
            // Android, which names the file downloadfile plus an extension that matches the type.
            return "downloadfile.bin";
        }
    }
}
