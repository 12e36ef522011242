/*
 * WebView client used by HybridWebViewRenderer that adds page-level steps on top of the Forms
 * client. At every page start it loads a small cookie library into the page and writes a cookie
 * through it. After every page finish it defines the C# bridge function again. Both callbacks
 * clear the cache, and any certificate error cancels the load.
 */
using Android.Graphics;
using Android.Net.Http;
using Android.Webkit;
using System;
using Xamarin.Forms.Platform.Android;

namespace Almetec.Droid.CustomRenderers
{
    public class WebViewTestClient : FormsWebViewClient
    {
        public WebViewTestClient(WebViewRenderer renderer) : base(renderer)
        {
        }

        public override void OnPageStarted(Android.Webkit.WebView view, string url, Bitmap favicon)
        {
            // Minified script that defines window.Cookies with set, get, getJSON, remove and
            // withConverter, and gives back any earlier window.Cookies through noConflict; it must
            // be evaluated before the Cookies.set call below.
            const string CookieScript = "!function(e){var " +
             "n;if(\"function\"==typeof define&&define.amd&&(define(e),n=!0)," +
             "\"object\"==typeof exports&&(module.exports=e(),n=!0),!n)" +
             "{var t=window.Cookies,o=window.Cookies=e();o.noConflict=fun" +
             "ction(){return window.Cookies=t,o}}}(function(){function e" +
             "(){for(var e=0,n={};e<arguments.length;e++){var t=arguments" +
             "[e];for(var o in t)n[o]=t[o]}return n}function n(e){return " +
             "e.replace(/(%[0-9A-Z]{2})+/g,decodeURIComponent)}return fun" +
             "ction t(o){function r(){}function i(n,t,i){if(\"undefined\"" +
             "!=typeof document){\"number\"==typeof(i=e({path:\"/\"},r.de" +
             "faults,i)).expires&&(i.expires=new Date(1*new Date+864e5*i." +
             "expires)),i.expires=i.expires?i.expires.toUTCString():\"\";t" +
             "ry{var c=JSON.stringify(t);/^[\\{\\[]/.test(c)&&(t=c)}catch(e" +
             "){}t=o.write?o.write(t,n):encodeURIComponent(String(t)).repl" +
             "ace(/%(23|24|26|2B|3A|3C|3E|3D|2F|3F|40|5B|5D|5E|60|7B|7D|7C" +
             ")/g,decodeURIComponent),n=encodeURIComponent(String(n)).repl" +
             "ace(/%(23|24|26|2B|5E|60|7C)/g,decodeURIComponent).replace(" +
             "/[\\(\\)]/g,escape);var f=\"\";for(var u in i)i[u]&&(f+=\"; " +
             "\"+u,!0!==i[u]&&(f+=\"=\"+i[u].split(\";\")[0]));return docu" +
             "ment.cookie=n+\"=\"+t+f}}function c(e,t){if(\"undefined\"!=ty" +
             "peof document){for(var r={},i=document.cookie?document.cookie." +
             "split(\"; \"):[],c=0;c<i.length;c++){var f=i[c].split(\"=\"),u=" +
             "f.slice(1).join(\"=\");t||'\"'!==u.charAt(0)||(u=u.slice(1,-1))" +
             ";try{var a=n(f[0]);if(u=(o.read||o)(u,a)||n(u),t)try{u=JSON.pa" +
             "rse(u)}catch(e){}if(r[a]=u,e===a)break}catch(e){}}return e?r[e" +
             "]:r}}return r.set=i,r.get=function(e){return c(e,!1)},r.getJSON" +
             "=function(e){return c(e,!0)},r.remove=function(n,t){i(n,\"\",e" +
             "(t,{expires:-1}))},r.defaults={},r.withConverter=t,r}(functio" +
             "n(){})});";
            string VDCKUNITECOOKE = string.Empty;
            view.EvaluateJavascript(CookieScript, null);
            // Sets cookie CookieKey with a 30-day expiry on the given domain; this relies on the
            // script above having defined Cookies in the page.
            view.EvaluateJavascript("Cookies.set('CookieKey','" + VDCKUNITECOOKE + "',{expires : 30, domain : '.yourdomain.com' })", null);
            base.OnPageStarted(view, url, favicon);
            // Passing true also removes disk-cached files, matching the NoCache mode set in the
            // renderer.
            view.ClearCache(true);

        }


        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            base.OnPageFinished(view, url);
            // A loaded page starts without the bridge function, so it is defined again for it.
            view.EvaluateJavascript(HybridWebViewRenderer.JavaScriptFunction, null);
            view.ClearCache(true);
        }

        public override void OnReceivedSslError(Android.Webkit.WebView view, SslErrorHandler handler, SslError error)
        {
            // Cancel stops the load for a certificate error of any kind; the base handler is
            // called after that decision.
            handler.Cancel();
            base.OnReceivedSslError(view, handler, error);
        }
    }
}
