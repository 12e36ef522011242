// Stand-in for Xamarin.Forms.Platform.Android: called members only (Forms.Init, Forms.Context,
// FormsAppCompatActivity, WebViewRenderer, PlatformEffect, ExportRenderer, ColorExtensions). No
// renderer runs: LoadApplication plays the part of the renderers that the app relies on (page
// appearing/disappearing, DisplayAlert and DisplayActionSheet answers), see HeadlessPlatform.cs.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        static readonly object subscriber = new object();

        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        // Every DisplayAlert and DisplayActionSheet the app showed, oldest first.
        public static List<AlertArguments> Alerts { get; } = new List<AlertArguments>();

        public static List<ActionSheetArguments> ActionSheets { get; } = new List<ActionSheetArguments>();

        // How the user answers them: by default "accept" (false where there is no accept button)
        // and "cancel".
        public static Func<AlertArguments, bool> AlertAnswer { get; set; } = args => args.Accept != null;

        public static Func<ActionSheetArguments, string> ActionSheetAnswer { get; set; } = args => args.Cancel;

        // Uris given to Device.OpenUri, and whether the app asked to quit.
        public static List<Uri> OpenedUris { get; } = new List<Uri>();

        public static bool QuitRequested { get; internal set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
            {
                return;
            }
            Device.PlatformServices = new HeadlessPlatformServices();
            Device.Info = new HeadlessDeviceInfo();
            // The idiom is always Phone in this stub, while Forms on Android picks Tablet on a
            // device whose smallest screen width is wide enough.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, HeadlessSystemResources>();
            DependencyService.Register<IDeserializer, HeadlessPropertiesStore>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, OnAlert);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, OnActionSheet);
            IsInitialized = true;
        }

        static void OnAlert(Page sender, AlertArguments args)
        {
            lock (Alerts)
            {
                Alerts.Add(args);
            }
            args.SetResult(AlertAnswer(args));
        }

        static void OnActionSheet(Page sender, ActionSheetArguments args)
        {
            lock (ActionSheets)
            {
                ActionSheets.Add(args);
            }
            args.SetResult(ActionSheetAnswer(args));
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target)
            : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        Application application;

        /// <summary>
        /// Empty body here: no content view or toolbar is set up, unlike Forms' activity.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
        }

        protected void LoadApplication(Application application)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }
            if (this.application == application)
            {
                return;
            }
            this.application = application;
            Application.Current = application;
            PageTracker.Track(application);
        }

        // The system back button: the shown page handles it first, then the top modal page is
        // closed, else the activity finishes.
        public override void OnBackPressed()
        {
            if (application == null)
            {
                Finish();
                return;
            }
            Page modal = PageTracker.TopModal(application);
            Page top = modal ?? application.MainPage;
            if (top != null && top.SendBackButtonPressed())
            {
                return;
            }
            if (modal != null)
            {
                application.NavigationProxy.PopModalAsync();
                return;
            }
            Finish();
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs
        where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    // Created for each web view of a shown page (the registered renderer, else this one).
    public class WebViewRenderer : global::Android.Views.ViewGroup
    {
        public WebViewRenderer(Context context)
            : base(context)
        {
        }

        public WebView Element { get; private set; }

        public global::Android.Webkit.WebView Control { get; private set; }

        public void SetElement(WebView element)
        {
            WebView old = Element;
            if (old != null)
            {
                old.PropertyChanged -= OnElementPropertyChanged;
            }
            Element = element;
            element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<WebView>(old, element));
        }

        // A new Source is loaded, as Forms' renderer does.
        void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == WebView.SourceProperty.PropertyName && Element.Source is UrlWebViewSource source)
            {
                Control?.LoadUrl(source.Url);
            }
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            if (Control == null && e.NewElement != null)
            {
                Control = new global::Android.Webkit.WebView(Context);
                Control.SetWebViewClient(new FormsWebViewClient(this));
                if (e.NewElement.Source is UrlWebViewSource source)
                {
                    Control.LoadUrl(source.Url);
                }
            }
        }
    }

    // Tells the element about each load: Navigating when a page starts (a cancel stops the load),
    // Navigated when it finishes.
    public class FormsWebViewClient : global::Android.Webkit.WebViewClient
    {
        readonly WebViewRenderer renderer;

        public FormsWebViewClient(WebViewRenderer renderer)
        {
            this.renderer = renderer;
        }

        public override void OnPageStarted(global::Android.Webkit.WebView view, string url, global::Android.Graphics.Bitmap favicon)
        {
            var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
            ((IWebViewController)renderer.Element).SendNavigating(args);
            if (args.Cancel)
            {
                view.StopLoading();
            }
        }

        public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
        {
            // Navigated always carries Success in this stub, while Forms' client reports Failure
            // for a load that hit an error.
            var args = new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, WebNavigationResult.Success);
            ((IWebViewController)renderer.Element).SendNavigated(args);
        }
    }

    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, global::Android.Views.View>
    {
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self)
        {
            return new global::Android.Graphics.Color((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
        }
    }
}
