// Host stand-in: plays Android's part so the app starts on this machine. It starts the backend
// replacement on 127.0.0.1 and the blob storage emulator, points the app's server addresses at
// them, creates MainActivity, calls OnCreate, and describes the page the app then shows. No
// renderer runs: what a page "shows" is read from its elements.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Almetec.Backend;
using Almetec.Droid;
using Microsoft.AspNetCore.Builder;
using Microsoft.WindowsAzure.Storage;
using Xamarin.Forms;

namespace Almetec.Host
{
    public static class AndroidHost
    {
        /// <summary>
        /// Starts the backend replacement and points every absolute address of the app at it.
        /// </summary>
        public static WebApplication StartBackend(string url)
        {
            var backend = BackendServer.Start(url);
            string api = url + ClientConfiguration.Api_Version;
            ClientConfiguration.Base_Url = url;
            ClientConfiguration.AuthTokenUrl = url + "/api/token";
            ClientConfiguration.CuratorEndPoint = api + "/PostCuratorMessage?AppId={0}&email={1}";
            ClientConfiguration.UpdateProfileImage = api + "/UpdateUserProfileImage";
            ClientConfiguration.StartBudoCast = url + "/api/A1/StartBudoCast?schoolId={0}&appId={1}&LiveCastUrl={2}&notification={3}";
            ClientConfiguration.TwilioServiceUrl = url + "/token?identity={0}&device={1}&channelId={2}&token={3}";
            return backend;
        }

        /// <summary>
        /// Starts the blob storage emulator (the npm package azurite) on 127.0.0.1:10000 unless
        /// one answers there, points the app at it and makes the container pictures go to. The
        /// emulator started here is stopped when this process ends.
        /// </summary>
        public static void StartBlobStorage()
        {
            if (!Listening(10000))
            {
                var azurite = Process.Start(new ProcessStartInfo("azurite-blob",
                    "--blobHost 127.0.0.1 --blobPort 10000 --inMemoryPersistence --skipApiVersionCheck --loose --silent --disableTelemetry")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                });
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => azurite.Kill();
                WaitFor(() => Listening(10000), 30000);
            }
            ClientConfiguration.BlobStorageConnectionString = "UseDevelopmentStorage=true";
            CloudStorageAccount.Parse(ClientConfiguration.BlobStorageConnectionString).CreateCloudBlobClient()
                .GetContainerReference("almetec").CreateIfNotExistsAsync().Wait();
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// What Android does at launch: create the activity and call its OnCreate.
        /// </summary>
        public static MainActivity LaunchApp()
        {
            var activity = new MainActivity();
            activity.PerformCreate(null);
            return activity;
        }

        /// <summary>
        /// The page on top: a modal page, else the current page of the navigation stack.
        /// </summary>
        public static Page CurrentPage
        {
            get
            {
                var main = Application.Current.MainPage;
                var modal = main.Navigation.ModalStack.LastOrDefault();
                if (modal != null)
                    return modal;
                return main is NavigationPage navigation ? navigation.CurrentPage : main;
            }
        }

        /// <summary>
        /// Waits until the condition holds (the app works on other threads); false on timeout.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (DateTime.UtcNow < deadline)
            {
                if (condition())
                    return true;
                Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>
        /// The page's type and title, then each visible text it shows, one a line.
        /// </summary>
        public static string Describe(Page page)
        {
            var lines = VisibleTexts(page).Select(text => "  " + text).Prepend($"{page.GetType().Name}: {page.Title}");
            return string.Join(Environment.NewLine, lines);
        }

        public static List<string> VisibleTexts(Page page)
        {
            var lines = new List<string>();
            if (page is ContentPage content && content.Content != null)
                CollectTexts(content.Content, lines, "");
            return lines;
        }

        private static void CollectTexts(Element element, List<string> lines, string indent)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label when !string.IsNullOrEmpty(label.Text):
                    lines.Add(indent + label.Text);
                    break;
                case Button button when !string.IsNullOrEmpty(button.Text):
                    lines.Add(indent + "[" + button.Text + "]");
                    break;
                case Entry entry:
                    lines.Add(indent + "<" + (string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text) + ">");
                    break;
                case ListView list when list.ItemsSource != null:
                    // Without a renderer no cells exist, so each item's cell is made from the
                    // template as the renderer would.
                    foreach (var item in list.ItemsSource)
                    {
                        var cell = list.ItemTemplate?.CreateContent() as Cell;
                        if (cell == null)
                            continue;
                        cell.BindingContext = item;
                        if (cell is TextCell textCell)
                            lines.Add(indent + "- " + textCell.Text);
                        else if (cell is ViewCell viewCell)
                            CollectTexts(viewCell.View, lines, indent + "- ");
                    }
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                CollectTexts(child, lines, indent);
        }
    }
}
