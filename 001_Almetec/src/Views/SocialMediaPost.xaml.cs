/*
 * Sends the text box's content to the social feed endpoint of the selected app, as JSON. On
 * success it shows a toast and closes the page; on any failure it shows an alert and stays open.
 */
using System;
using System.Net.Http;
using System.Text;
using Almetec.Utilities;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Views
{
    /// <summary>
    /// Writes a post to the program's social feed (CuratorEndPoint).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SocialMediaPost : ContentPage
    {
        public SocialMediaPost()
        {
            InitializeComponent();
        }

        async void PostClicked(object sender, EventArgs e)
        {
            // Empty or whitespace-only text sends nothing and shows no message.
            if (string.IsNullOrWhiteSpace(postText.Text))
                return;
            var account = PersistantData.Current.UserAccount;
            string user = account?.Properties["user_id"] ?? "";
            var payload = new Pages.SocialMediaPayload.SocialMediaPayload
            {
                feed_id = Guid.NewGuid(),
                post_text = postText.Text,
                username = user,
                profile_name = $"{account?.Properties["first_name"]} {account?.Properties["last_name"]}".Trim()
            };
            // The endpoint is a format string: {0} takes the selected app id and {1} the user id.
            var url = string.Format(ClientConfiguration.CuratorEndPoint, PersistantData.Current.SelectedAppId, user);
            var response = await CommonUtility.PostAsyncContent(url, new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json"));
            // A null response counts as a failure, the same as any non-success status.
            if (response?.IsSuccessStatusCode == true)
            {
                CommonUtility.ShowToast("Your post has been sent.");
                await Navigation.PopAsync(App.IsAnimationEnabled);
            }
            else
            {
                CommonUtility.ShowAlert("Your post could not be sent. Please try again later.");
            }
        }
    }
}
