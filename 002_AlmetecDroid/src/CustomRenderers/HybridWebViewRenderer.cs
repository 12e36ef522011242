/*
 * Android renderer for HybridWebView that configures the native WebView and links page script to
 * the Forms element. When a HybridWebView is attached, it installs WebViewTestClient, turns off
 * caching, enables JavaScript, DOM storage and cookies (including third-party cookies) and sets a
 * DownloadListener. It then registers a JSBridge as jsBridge and defines invokeCSharpAction, so
 * page script calling invokeCSharpAction(data) reaches JSBridge.InvokeAction and then
 * HybridWebView.InvokeAction. Last, it loads the element's Uri as a web address, as inline HTML or
 * as an empty page.
 */
using Android.Content;
using Android.Graphics;
using Android.Webkit;
using Almetec.CustomRenders;
using Almetec.Droid.CustomRenderers;
using Java.Interop;
using Plugin.CurrentActivity;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(HybridWebView), typeof(HybridWebViewRenderer))]
namespace Almetec.Droid.CustomRenderers
{
    public class HybridWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Shared with WebViewTestClient.OnPageFinished; the name jsBridge here must match the
        /// interface name registered in OnElementChanged.
        /// </summary>
        internal const string JavaScriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";

        public HybridWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if (Control != null && e.NewElement is HybridWebView)
            {
                Control.SetWebViewClient(new WebViewTestClient(this));

                Control.ClearSslPreferences();
                Control.Settings.SetAppCacheEnabled(false);

                // Use the regular webview settings.
                Control.Settings.DatabaseEnabled = true;
                Control.Settings.DomStorageEnabled = true;
                Control.Settings.AllowFileAccessFromFileURLs = false;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;

                Control.Settings.CacheMode = CacheModes.NoCache;
                Control.Settings.AllowContentAccess = true;
                Control.Settings.AllowFileAccess = true;
                Control.Settings.JavaScriptEnabled = true;

                CookieManager cookieManager = CookieManager.Instance;
                cookieManager.SetAcceptCookie(true);
                cookieManager.SetAcceptThirdPartyCookies(Control, true);

                try
                {
                    Control.SetDownloadListener(new DownloadListener());
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                // When the renderer is reused for a new element, the earlier bridge is removed
                // before a fresh one is added under the same name.
                if (e.OldElement != null)
                {
                    Control.RemoveJavascriptInterface("jsBridge");
                    
                }
                Control.AddJavascriptInterface(new JSBridge(this), "jsBridge");
                // Runs before any page has loaded; pages loaded later get the function from
                // WebViewTestClient.
                InjectJS(JavaScriptFunction);
                if (e.NewElement != null)
                {
                    var uri = (e.NewElement as HybridWebView).Uri.ToString();
                    if (uri.StartsWith("http") || uri.StartsWith("https"))
                    {
                        Control.LoadUrl(uri);
                    }
                    else if (uri.StartsWith("<"))
                    {
                        // The Uri text itself becomes the page content, with no base URL.
                        Control.LoadData(uri, "text/html", null);
                    }
                    else
                    {
                        string fileContent = "<html><body></body></html>";
                        Control.LoadData(fileContent, "text/html", null);
                    }
                }
            }
        }
        void InjectJS(string script)
        {
            if (Control != null)
            {
                // The javascript: scheme runs the script in the current document instead of
                // navigating away.
                Control.LoadUrl(string.Format("javascript: {0}", script));
            }
        }
    }

    /// <summary>
    /// The page's jsBridge object: invokeAction hands the page's data to the HybridWebView's
    /// registered action.
    /// </summary>
    public class JSBridge : Java.Lang.Object
    {
        /// <summary>
        /// A weak reference, so the bridge held by the Java WebView does not keep the renderer
        /// alive; once the renderer is collected, InvokeAction does nothing.
        /// </summary>
        readonly WeakReference<HybridWebViewRenderer> hybridWebViewRenderer;

        public JSBridge(HybridWebViewRenderer hybridRenderer)
        {
            hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
        }

        /// <summary>
        /// JavascriptInterface exposes the method to page script, and Export gives it the Java name
        /// invokeAction that the injected function calls.
        /// </summary>
        [JavascriptInterface]
        [Export("invokeAction")]
        public void InvokeAction(string data)
        {
            if (hybridWebViewRenderer.TryGetTarget(out var hybridRenderer))
                (hybridRenderer.Element as HybridWebView)?.InvokeAction(data);
        }
    }
}
