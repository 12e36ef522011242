/*
 * Shows a Play Store rating prompt through UserDialogs, limited by a call counter in
 * Xamarin.Essentials preferences. Each RateApp call adds one to AppReviewCount. The prompt shows
 * only while IsRated is false and the count is 3 or 4. Accepting opens the store listing by a
 * market: URI, falling back to the web store URL, and sets IsRated true; declining sets it false.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Almetec.Dependency;
using Acr.UserDialogs;
using Android.Runtime;
using Almetec.Utilities;

namespace Almetec.Droid.DependencyServices
{
    /// <summary>
    /// Rate. Used to rate the app.
    /// </summary>
    public class AppRating : IAppRating
    {
        /// <summary>
        /// Rates the app.
        /// </summary>
        public void RateApp()
        {
            int count = Xamarin.Essentials.Preferences.ContainsKey("AppReviewCount") ? Xamarin.Essentials.Preferences.Get(
                "AppReviewCount", 0) : 0;
            count = count + 1;
            Xamarin.Essentials.Preferences.Set("AppReviewCount", count);
            var rated = Xamarin.Essentials.Preferences.ContainsKey("IsRated") ? Xamarin.Essentials.Preferences.Get(
                "IsRated", false) : false;
            var dialog = UserDialogs.Instance;
            var schoolName = ClientConfiguration.SchoolName;
            // Example: a stored 0 becomes 1, so no prompt; the third call gives 3 and prompts;
            // from the fifth call on, the count is 5 or more and the prompt never appears again.
            if (!rated && count > 2 && count < 5)
            {
                // This is the application context, not an activity, so the intents below need the
                // NewTask flag to start.
                Android.Content.Context activity = Android.App.Application.Context;
                var url = "market://details?id=" + activity?.PackageName;
                var confirmConfig = new ConfirmConfig
                {
                    Title = "Enjoying " + schoolName + "? Rate it on the Playstore",
                    OkText = "Ok",
                    CancelText = "Not Now",
                    OnAction = async obj =>
                    {
                        // This also writes the count plus one, as a string, to the app's settings
                        // store under the same key name.
                        await Almetec.Utilities.PersistantData.Current.SaveSettings("AppReviewCount", "" + (count + 1));
                        if (obj)
                        {
                            try
                            {
                                // This throws NameNotFoundException when the Play Store package is
                                // missing; that catch only logs, so no page opens, yet IsRated is
                                // still set true below.
                                activity.PackageManager.GetPackageInfo("com.android.vending", PackageInfoFlags.Activities);
                                string link = url;
                                global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(link);
                                Intent intent = new Intent(Intent.ActionView, uri);
                                intent.SetFlags(ActivityFlags.NewTask);
                                activity.StartActivity(intent);
                            }
                            catch (PackageManager.NameNotFoundException e)
                            {
                                System.Console.WriteLine(e.Message);
                            }
                            catch (ActivityNotFoundException)
                            {
                                // The fallback opens the https store page, which a browser can
                                // handle when no app accepts the market: URI.
                                var packageName = activity?.PackageName;
                                // This can be expected in an Emulator.  Check your values if you are getting this on a real device
                                var uri = global::Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + packageName);

                                var intent = new Intent(Intent.ActionView, uri);
                                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset);
                                activity.StartActivity(intent);
                            }
                            Xamarin.Essentials.Preferences.Set("IsRated", true);
                        }
                        else
                        {
                            Xamarin.Essentials.Preferences.Set("IsRated", false);
                        }
                    }
                };
                dialog.Confirm(confirmConfig);
            }
        }
    }
}
