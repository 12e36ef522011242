/*
 * Lists the user's chat groups and opens a chosen group's conversation. Each time the page
 * appears, the view model reloads the groups while a loading dialog is shown. Selecting a group
 * tags this device in OneSignal with the group's Sid and stamps a read time on the persisted user
 * account. It then connects the messenger with the account's auth token and pushes MainChatPage
 * only if that connection reports success. The messenger is resolved once in the constructor and
 * shared by every selection.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using Almetec.Dependency;
using Almetec.Helpers;
using Almetec.Utilities;
using Almetec.ViewModels;
using Com.OneSignal;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Almetec.Views
{
	public partial class ChatGroups : ContentPage
	{
        /// <summary>
        /// Resolved once when the page is built; every group selection connects through this same
        /// instance.
        /// </summary>
        private ITwilioMessenger twilioMessenger;
        public ChatGroups()
		{
			InitializeComponent();
            twilioMessenger = DependencyService.Get<ITwilioMessenger>();
            NavigationPage.SetBackButtonTitle(this, "");
            App.isProfileBackClicked = true;
            BindingContext = new ChatGroupsViewModel();
		}
        public Models.ChatGroup ChatGroup;
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // App.CurrentPageName is app-wide state; MainChatPage overwrites it with
            // "mainchatpage" and clears it when it disappears.
            App.CurrentPageName = "chatgroups";
            if (Navigation.NavigationStack.Count > 0)
            {
                DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);
            }

            UserDialogs.Instance.ShowLoading("Loading Chat Groups...", MaskType.Gradient);
            // Runs on every appearance, so coming back from a chat reloads the list; the loading
            // dialog stays up until the await completes.
            await (BindingContext as ChatGroupsViewModel).LoadChatGroups();
            UserDialogs.Instance.HideLoading();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            var account = SingletonBase<PersistantData>.Current.UserAccount;
            // Uses the device's local time, unlike the selection handler, and sets the property on
            // the account object without assigning it back to UserAccount.
            account.Properties["lastreadtime"] = DateTime.Now.ToString();
        }

		async void GroupSelectedAsync(object sender, SelectedItemChangedEventArgs e)
		{
            // A null SelectedItem means the selection was cleared rather than made, so there is
            // nothing to open.
            if (e.SelectedItem == null)
                return;
            string groupName = (e.SelectedItem as Models.ChatGroup).GroupName;
            string groupUniqueName = (e.SelectedItem as Models.ChatGroup).UniqueName;
            
            // The group's Sid is sent as both the key and the value of the OneSignal tag.
            OneSignal.Current.SendTag((e.SelectedItem as Models.ChatGroup).Sid, (e.SelectedItem as Models.ChatGroup).Sid);
            var account = SingletonBase<PersistantData>.Current.UserAccount;
            // UTC shifted back five hours, then the account is assigned back through the
            // UserAccount setter.
            account.Properties["lastreadtime"] = DateTime.UtcNow.AddHours(-5).ToString();
            SingletonBase<PersistantData>.Current.UserAccount = account;
            

            UserDialogs.Instance.ShowLoading($"Connecting to {groupName}");

            IsBusy = true;

            // Returns a bool; the loading dialog is hidden on both outcomes, but the chat page
            // opens only on true.
            var messaging = await twilioMessenger.InitializeAsync(e.SelectedItem as Models.ChatGroup,account.Properties["auth_token"]);
            IsBusy = false;
            if (messaging)
            {
                UserDialogs.Instance.HideLoading();
                // Passing true tells MainChatPage the messenger is already connected, so it skips
                // its own background connection.
                await Navigation.PushAsync(new MainChatPage(groupName, e.SelectedItem as Models.ChatGroup,true));

            }
            else
                UserDialogs.Instance.HideLoading();

            groupName = null;
            groupUniqueName = null;
		}
	}
}
