// Host stand-in: the start command. Starts the backend replacement and the app, prints the first
// page; given a user and PIN it logs in and prints the page that follows.
using System;
using System.Globalization;
using System.Threading.Tasks;
using Almetec.Views;
using Xamarin.Forms;

namespace Almetec.Host
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            string url = Environment.GetEnvironmentVariable("ALMETEC_BACKEND_URL") ?? "http://127.0.0.1:5080";
            // The device's GPS fix: "lat,lon", by default at the seeded school's main location.
            var position = (Environment.GetEnvironmentVariable("ALMETEC_POSITION") ?? "39.7817,-89.6501").Split(',');
            Xamarin.Essentials.Geolocation.DevicePosition = new Xamarin.Essentials.Location(
                double.Parse(position[0], CultureInfo.InvariantCulture), double.Parse(position[1], CultureInfo.InvariantCulture));
            var backend = AndroidHost.StartBackend(url);
            AndroidHost.StartBlobStorage();
            AndroidHost.LaunchApp();
            AndroidHost.WaitFor(() => AndroidHost.VisibleTexts(AndroidHost.CurrentPage).Count > 0, 3000);
            Console.WriteLine(AndroidHost.Describe(AndroidHost.CurrentPage));
            if (args.Length == 2 && AndroidHost.CurrentPage is LoginPage login)
            {
                login.FindByName<Entry>("userName").Text = args[0];
                login.FindByName<Entry>("password").Text = args[1];
                login.FindByName<Button>("loginButton").SendClicked();
                AndroidHost.WaitFor(() => AndroidHost.CurrentPage != login || !string.IsNullOrEmpty(login.FindByName<Label>("errorText").Text));
                AndroidHost.WaitFor(() => AndroidHost.VisibleTexts(AndroidHost.CurrentPage).Count > 0, 3000);
                Console.WriteLine();
                Console.WriteLine(AndroidHost.Describe(AndroidHost.CurrentPage));
            }
            await backend.StopAsync();
        }
    }
}
