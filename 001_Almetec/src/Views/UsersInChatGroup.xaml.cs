/*
 * Lists a chat group's members through a view model. When a member is tapped, it looks up the chat
 * group for that member's email and starts the messenger with the stored account's auth token. If
 * that succeeds, it opens a chat page. A loading dialog and IsBusy cover the attempt.
 */
using Acr.UserDialogs;
using Almetec.Helpers;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsersInChatGroup : ContentPage
    {
        ITwilioMessenger twilioMessenger;
        public UsersInChatGroup(ChatGroup chatGroup)
        {
            InitializeComponent();
            // This is resolved once per page and reused for every selection.
            twilioMessenger = DependencyService.Get<ITwilioMessenger>();
            this.Title = "Member of " + chatGroup.GroupName;
            // An empty title leaves the next page's back button with no text.
            NavigationPage.SetBackButtonTitle(this, "");
            this.BindingContext = new UsersInChatGroupViewModel(chatGroup);
        }

        async void ConnectToUserAsync(object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            // The handler also runs when the selection becomes null, and such events do nothing.
            if (e.SelectedItem != null)
            {
                var account = SingletonBase<PersistantData>.Current.UserAccount;
                var otherAddress = (e.SelectedItem as ChatUser).Email;
                _ = (e.SelectedItem as ChatUser).Email;

                // The loading notice stays up until the messenger finishes, and every path below
                // hides it, so a failed connection leaves no notice over the page.
                UserDialogs.Instance.ShowLoading("Connecting to " + (otherAddress), null);
                IsBusy = true;
                try
                {
                    var chatGroup = await SingletonBase<ChatDataSource>.Current.GetChatGroupAsync(otherAddress);
                    // If the account has no auth_token entry, the indexer throws, and the catch
                    // below handles it by hiding the dialog.
                    if (await twilioMessenger.InitializeAsync(chatGroup, account.Properties["auth_token"]))
                    {
                        UserDialogs.Instance.HideLoading();
                        // The third argument is passed as true when the page is opened from this
                        // member list.
                        await Navigation.PushAsync(new MainChatPage(otherAddress, chatGroup, true));
                    }
                    else
                    {
                        UserDialogs.Instance.HideLoading();
                    }
                }
                catch (Exception)
                {
                    // Errors are not shown to the user, and the page stays as it was.
                    UserDialogs.Instance.HideLoading();
                }
                finally
                {
                    // Because this runs in finally, IsBusy is cleared after success, after a false
                    // result and after an exception.
                    IsBusy = false;
                }
            }

        }
    }
}
