/*
 * Hands file downloads started in a web view to the Android system download manager.
 * OnDownloadStart drops a missing or non-absolute URL and then checks storage permission through
 * HasPermissions. If permission is granted, it builds a request that carries the page's cookies
 * and user agent, names the file, saves it under the public Downloads folder and enqueues it with
 * the current activity's download service. If permission is not yet granted, the user is asked for
 * it, the download is dropped rather than queued, and it must be started again.
 */
using Android.Content;
using Android.OS;
using Android.Webkit;
using System;
using Xamarin.Forms;

namespace Almetec.Droid.CustomRenderers
{
    public class DownloadListener : Java.Lang.Object, IDownloadListener
    {
        [Obsolete]
        public void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
        {
            // The parse only filters input: a relative value such as "files/a.pdf" returns here
            // and nothing is downloaded.
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out var uri))
                return;

            try
            {
                if (HasPermissions())
                {
                    var request = new global::Android.App.DownloadManager.Request(global::Android.Net.Uri.Parse(url));
                    request.SetMimeType(mimetype);

                    // Cookies for the download URL come from the web view's shared cookie store,
                    // so the request is sent with the same session as the page.
                    var cookies = CookieManager.Instance.GetCookie(url);
                    request.AddRequestHeader("cookie", cookies);

                    request.AddRequestHeader("User-Agent", userAgent);
                    request.SetDescription("Downloading file...");
                    // The same guessed name serves as the notification title and the saved file
                    // name, built from the URL, the Content-Disposition header and the MIME type.
                    request.SetTitle(URLUtil.GuessFileName(url, contentDisposition, mimetype));
                    request.AllowScanningByMediaScanner();
                    request.SetNotificationVisibility(global::Android.App.DownloadVisibility.VisibleNotifyCompleted);
                    request.SetDestinationInExternalPublicDir(global::Android.OS.Environment.DirectoryDownloads, URLUtil.GuessFileName(url, contentDisposition, mimetype));

                    var dm = (global::Android.App.DownloadManager)Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.GetSystemService(global::Android.Content.Context.DownloadService);
                    dm.Enqueue(request);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or enqueuing, such as no current activity, is only
                // written to the console and no download starts.
                Console.WriteLine(ex);
            }
        }

        static bool HasPermissions()
        {
            // Before API 23 storage permission is granted at install time, so no runtime check is
            // made.
            if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.M)
            {
                var permissions = new[]
                {
                        global::Android.Manifest.Permission.WriteExternalStorage,
                        global::Android.Manifest.Permission.ReadExternalStorage
                    };

                // Only write permission is checked, but read and write are requested together;
                // request code 2 identifies this request in the activity's permission result.
                var permissionCheck = Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext.CheckSelfPermission(global::Android.Manifest.Permission.WriteExternalStorage);
                if (permissionCheck != global::Android.Content.PM.Permission.Granted)
                {
                    Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.RequestPermissions(permissions, 2);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
    }
}
