using System;
using System.IO;
using Almetec.Host;
using Microsoft.AspNetCore.Builder;
using Xamarin.Auth;
using Xamarin.Essentials;
using Xunit;

namespace Almetec.Tests
{
    /// <summary>
    /// Starts the backend replacement once per run; each test launches the app afresh, as a user
    /// opening it, with the device's saved settings and accounts in a folder of the run's own.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public const string Url = "http://127.0.0.1:5091";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "almetec-tests-" + Guid.NewGuid().ToString("N"));

        public WebApplication Backend { get; }

        public AppFixture()
        {
            Directory.CreateDirectory(folder);
            Preferences.FilePath = Path.Combine(folder, "preferences.json");
            AccountStore.FilePath = Path.Combine(folder, "accounts.json");
            Backend = AndroidHost.StartBackend(Url);
            AndroidHost.StartBlobStorage();
        }

        /// <summary>
        /// A first launch on a new device: nothing saved.
        /// </summary>
        public void LaunchNew()
        {
            Preferences.Clear();
            File.Delete(AccountStore.FilePath);
            Restart();
        }

        /// <summary>
        /// Starts the app again as a new process would, keeping what it stored.
        /// </summary>
        public void Restart()
        {
            Ui.Dialogs.Shown.Clear();
            Ui.Dialogs.ConfirmAnswer = config => true;
            App.isFirstLaunch = true;
            App.isInitialLaunch = true;
            App.isProfileBackClicked = false;
            Java.Interop.TwilioChatService.Restart();
            AndroidHost.LaunchApp();
        }

        public void Dispose()
        {
            Backend.StopAsync().Wait();
            Directory.Delete(folder, true);
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
