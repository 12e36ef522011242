/*
 * Shows the user's school programs, as a signed-in user or a guest, and moves them into the one
 * they choose. The constructor restores the selected app and school ids from the saved account in
 * the PersistantData singleton. It then binds an AppHomePageViewModel, built either on the schools
 * passed in or on cached JSON. OnAppearing, SchoolSelected and the logout handler write the
 * selection or the credentials to the account properties and to the saved settings.
 * GetDataAndNavigate then loads the program through the view model and pushes its landing page.
 * Static flags on App, such as isProfileBackClicked and isInitialLaunch, decide whether
 * OnAppearing goes straight into a saved program.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.ViewModels;
using System.Threading.Tasks;

using System;
using Acr.UserDialogs;
using Xamarin.Auth;
using System.Linq;
using Com.OneSignal;
using FFImageLoading.Forms;
using Xamarin.Essentials;

namespace Almetec.Views
{
    public partial class AppHomePage : ContentPage
    {
        /// <summary>
        /// True until the first load of schools or programs finishes. OnAppearing uses it so a list
        /// with a single program opens that program on the first appearance and not again
        /// afterwards.
        /// </summary>
        private bool IsInitalLoad { get; set; }
        /// <summary>
        /// Read in the constructor and again by RetryAction. LoadDataAsync fetches schools only
        /// while it is true and otherwise shows the retry alert.
        /// </summary>
        private bool isConnected;
        /// <summary>
        /// Copy of the saved account taken in the constructor. Selections are written into its
        /// Properties and then assigned back to the singleton, so the two stay the same.
        /// </summary>
        private Account account;
        /// <summary>
        /// Guest mode. It turns the toolbar button into Back, and it lets a guest into a program
        /// only when that program needs no subscription.
        /// </summary>
        private bool IsGuest { get; set; }
        /// <summary>
        /// When true, a tap leads into registration instead of opening the program, and OnAppearing
        /// skips its automatic jump into a saved program.
        /// </summary>
        private bool newRegistration;
        /// <summary>
        /// The full app record fetched on the last tap. Its subscription flag and prices choose
        /// between opening the program and the registration paths.
        /// </summary>
        private AlmetecRoot selApp;
        /// <summary>
        /// The schools passed to the constructor, or the schools rebuilt from the cached
        /// SelectedSchoolApps JSON when null was passed.
        /// </summary>
        private SchoolsRoot allSchools;
        private AllSchoolsSchool SelectedSchool;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Almetec.Views.AppHomePage"/> class.
        /// </summary>
        /// <param name="_allSchools">All schools.</param>
        /// <param name="isGuest">If set to <c>true</c> is guest.</param>
        public AppHomePage(SchoolsRoot  _allSchools,bool isGuest = false, bool _newRegistration = false)
        {
            isConnected = CommonUtility.IsConnectedToInternet();
            account = SingletonBase<PersistantData>.Current.UserAccount;
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            this.IsInitalLoad = true;
            IsGuest = isGuest;
            newRegistration = _newRegistration;
            allSchools = _allSchools;
            NavigationPage.SetBackButtonTitle(this, "");
            // A plain view model is bound first, so the page still has a binding context when
            // neither branch below replaces it.
            BindingContext = new AppHomePageViewModel();

            this.IsBusy = true;
            // An account whose user_id is empty is treated like a guest here, so the button reads
            // Back instead of a logout label.
            if (isGuest || (SingletonBase<PersistantData>.Current.UserAccount != null && SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] == ""))
            {
                logout.Text = "Back";
            }

            // A zero app id in memory means nothing has been chosen in this session. If the id
            // saved on the account is non-empty it is restored: stored "12" becomes 12. Otherwise
            // the zero is written back as the text "0", so the property exists for the later
            // checks.
            if (SingletonBase<PersistantData>.Current.SelectedAppId == 0)
            {
                if (SingletonBase<PersistantData>.Current.UserAccount.Properties["SelectedAppId"].ToString() != "")
                {
                    SingletonBase<PersistantData>.Current.SelectedAppId = Convert.ToInt32(SingletonBase<PersistantData>.Current.UserAccount.Properties["SelectedAppId"].ToString());
                }
                else
                {

                    SingletonBase<PersistantData>.Current.UserAccount.Properties["SelectedAppId"] = SingletonBase<PersistantData>.Current.SelectedAppId.ToString();
                }
            }

            // The school id is restored the same way, by converting the stored text: "5" becomes
            // 5.
            if (SingletonBase<PersistantData>.Current.SelectedSchoolId == 0)
            {
                SingletonBase<PersistantData>.Current.SelectedSchoolId = Convert.ToInt32(SingletonBase<PersistantData>.Current.UserAccount.Properties["SelectedSchoolId"].ToString());
            }

            // When no schools were passed in, the cached JSON list is used. If that cache is empty
            // as well, the user is sent to login, unless they are a guest or have just registered.
            if (allSchools == null)
            {
                if (SingletonBase<PersistantData>.Current.SelectedSchoolApps != "" && SingletonBase<PersistantData>.Current.SelectedSchoolApps.Length > 0)
                {
                    allSchools = JsonConvert.DeserializeObject<SchoolsRoot>(SingletonBase<PersistantData>.Current.SelectedSchoolApps);
                    BindingContext = new AppHomePageViewModel()
                    {
                        SelectedSchoolApps = allSchools
                    };
                }
                else
                {
                    // Setting this flag stops OnAppearing from opening the saved program
                    // automatically.
                    App.isProfileBackClicked = true;
                    if (!isGuest && !newRegistration)
                    {
                        // Not awaited, because a constructor cannot await. The push completes
                        // after construction has returned.
                        Navigation.PushAsync(new LoginPage(), App.IsAnimationEnabled);
                    }
                }
            }
            else
            {
                BindingContext = new AppHomePageViewModel()
                {
                    SelectedSchoolApps = allSchools
                };

                // If the first name, last name or phone on the schools data is empty, the
                // UpdateInfo page opens modally so the missing details can be entered first.
                if ((allSchools.AllSchools.First == "" || allSchools.AllSchools.Last == "" || allSchools.AllSchools.Phone == ""))
                {
                    Navigation.PushModalAsync(new Pages.Authentication.UpdateInfo(allSchools), true);
                }
            }
        }

        /// <summary>
        /// Handles a tap on a program in the list. It saves the choice to the account and to the
        /// settings, fetches the full app record, and then either opens the program or starts
        /// registration or admin contact.
        /// </summary>
        private async void SchoolSelected(object sender, ItemTappedEventArgs e)
        {
            if (e.Item != null && e.Item is AllSchoolsSchool)
            {
                var allSchoolSchool = e.Item as AllSchoolsSchool;
                // The new ids go onto the singleton and the account before the first await. Code
                // that reads SelectedAppId during the awaits below therefore already sees the
                // tapped program.
                SingletonBase<PersistantData>.Current.SelectedAppId = allSchoolSchool.AppId;
                account.Properties["SelectedAppId"] = SingletonBase<PersistantData>.Current.SelectedAppId.ToString();
                account.Properties["SelectedSchoolId"] = allSchoolSchool.SchoolId.ToString();
                account.Properties["SelectedApp"] = JsonConvert.SerializeObject(e.Item);
                SingletonBase<PersistantData>.Current.UserAccount = account;

                await SingletonBase<PersistantData>.Current.SaveSettings("SelectedSchoolId", allSchoolSchool.SchoolId.ToString());
                await SingletonBase<PersistantData>.Current.SaveSettings("SelectedAppId", allSchoolSchool.AppId.ToString());
                await SingletonBase<PersistantData>.Current.SaveSettings("SelectedAppName", allSchoolSchool.AppName);
                // The tapped item is stored as JSON, here and on the account above, so
                // LoadDataAsync and OnAppearing can rebuild the last chosen program on a later launch.
                await SingletonBase<PersistantData>.Current.SaveSettings("SelectedApp", JsonConvert.SerializeObject(e.Item));
                // The key contains the app id, so app 42 gives "SelectedAppBackground42". Saving
                // an empty value clears any stored background for that program only.
                await SingletonBase<PersistantData>.Current.SaveSettings("SelectedAppBackground" + allSchoolSchool.AppId.ToString(), "");

                UserDialogs.Instance.ShowLoading("Loading details...");
                // The full app record is fetched while a loading dialog is shown. Its subscription
                // flag and prices drive every branch below.
                selApp = await SingletonBase<DataAccess.SchoolsDataSource>.Current.GetApp(allSchoolSchool.AppId, true);
                UserDialogs.Instance.HideLoading();
                // Only the text "false", in any letter case, counts as free. Any other value, an
                // empty one included, means a subscription is required.
                bool free = selApp.school.app.IsSubscriptionRequired.ToLower() == "false" ? true : false;
                // Signed-in users, and guests on a free program, go straight in. A new
                // registration always takes the other branch.
                if ((!IsGuest || free) && !newRegistration)
                {
                    await GetDataAndNavigate(allSchoolSchool);
                }
                else
                {
                    string contactUs = selApp.school.links.contacturl;
                    // A price that fails to parse becomes 0, which counts as no price. A monthly
                    // price of 9.99 gives product1 = 9.99, and on iOS that leads into the
                    // registration paths.
                    double.TryParse(selApp.school?.app?.MonthlyPrice.ToString() , out double product1);
                    double.TryParse(selApp.school?.app?.YearlyPrice.ToString(), out double product2);

                    // Only on iOS, and only with at least one positive price, does the flow go to
                    // registration or to the admin contact prompt. Every other case opens the
                    // generic registration web page.
                    if ((product1 > 0 || product2 > 0) && Device.RuntimePlatform == Device.iOS)
                    {
                        if (newRegistration)
                        {
                            var data = new RegisterModel();
                            string userName = SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"];
                            string password = SingletonBase<PersistantData>.Current.UserAccount?.Properties["user_pin"];
                            // If the saved credentials are non-empty and the id is not the fixed
                            // guest id, the second registration step opens prefilled. Otherwise
                            // the full Register page opens for this school.
                            if (userName != "" && userName != "guest@prirazo.com" && password != "")
                            {
                                data.Email = userName;
                                data.Pin = password;
                                // The app id is read back from the account property that was set
                                // from the tapped item above.
                                data.AppId = Convert.ToInt32(account.Properties["SelectedAppId"]);
                                await Navigation.PushAsync(new RegisterSetpTwo(data,allSchoolSchool), App.IsAnimationEnabled);
                            }
                            else
                            {
                                await Navigation.PushAsync(new Register(allSchoolSchool, true), App.IsAnimationEnabled);
                            }
                                

                        }

                        else
                        {
                            
                            // A user who is not newly registering gets a toast, then a confirm
                            // dialog. Accepting it opens the school's contact link inside the app.
                            ToastConfig toastConfig = new ToastConfig("Please contact your school admin to get access to all content");
                            var confirmConfig = new ConfirmConfig
                            {
                                Title = "Registration required!",
                                OnAction = async (obj) =>
                                {
                                        if (obj)
                                    {
                                        await Navigation.PushAsync(new CommonWebPage(contactUs, "Contact us"), App.IsAnimationEnabled);
                                    }
                                }
                            };

                            UserDialogs.Instance.Toast(toastConfig);
                            UserDialogs.Instance.Confirm(confirmConfig);
                            // The handler returns at once. The confirm callback runs later, when
                            // the user answers.
                            return;
                        }

                    }
                    else
                    {
                        // This web page is built from fixed texts, not from the school's contact
                        // link.
                        await Navigation.PushAsync(new CommonWebPage("Registration", "Register"), App.IsAnimationEnabled);
                    }

                }
            }
        }

        /// <summary>
        /// Used as the Retry action of the connection failure alert. It runs on the main thread
        /// because LoadDataAsync shows dialogs and changes the bound view model.
        /// </summary>
        private void RetryAction()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                isConnected = CommonUtility.IsConnectedToInternet();
                await LoadDataAsync();
            });
        }

        /// <summary>
        /// Raises the appearing event.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "apphomepage";
            if (Navigation.NavigationStack.Count != 0)
            {
                // The page view is recorded under the title of the top page on the stack, which
                // can be a page pushed above this one.
                DependencyService.Get<Dependency.IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);
            }
            if (SingletonBase<PersistantData>.Current?.UserAccount != null)
            {
                if (SingletonBase<PersistantData>.Current?.UserAccount.Properties["user_id"] != "")
                {
                    // A non-empty user_id is shown in a toast. A guest or a cleared account shows
                    // none.
                    CommonUtility.ShowToast($"Logged in as {SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"]}", ToastPosition.Top);
                }
            }
            // A guest's programs are loaded only when the view model has none yet, so coming back
            // to this page does not load them again.
            if (IsGuest)
            {
                logout.Text = "Back";
                if (this.BindingContext is AppHomePageViewModel && (this.BindingContext as AppHomePageViewModel).AllSchools != null && (this.BindingContext as AppHomePageViewModel).AllSchools.Count > 0)
                {
                    //do nothing
                }
                else
                {
                    UserDialogs.Instance.ShowLoading("Loading schools...");
                    await (this.BindingContext as AppHomePageViewModel).LoadAppDataAsync(IsGuest);
                    UserDialogs.Instance.HideLoading();
                }
            }

            // The automatic opening of a program only happens when a schools list exists and the
            // user is not in the middle of a new registration.
            if (!newRegistration && (this.BindingContext as AppHomePageViewModel)?.SelectedSchoolApps != null && (this.BindingContext as AppHomePageViewModel)?.SelectedSchoolApps?.AllSchools != null)
            {
                SingletonBase<PersistantData>.Current.UserAccount = this.account;
                // A stored app id of "0" means no choice yet, so the first school in the list
                // becomes the selection on the account.
                if (this.account.Properties["SelectedAppId"] == "0")
                {
                    this.account.Properties["SelectedAppId"] = (this.BindingContext as AppHomePageViewModel).SelectedSchoolApps.AllSchools.school[0].AppId.ToString();
                    this.account.Properties["SelectedSchoolId"] = (this.BindingContext as AppHomePageViewModel)?.SelectedSchoolApps.AllSchools.school[0].SchoolId.ToString();
                    SingletonBase<PersistantData>.Current.UserAccount = this.account;
                }
                // The id of the first school in the list is saved on every appearance that reaches
                // this point, whatever program was chosen before.
                await SingletonBase<PersistantData>.Current.SaveSettings("SelectedSchoolId", (this.BindingContext as AppHomePageViewModel)?.SelectedSchoolApps.AllSchools.school[0].SchoolId.ToString());
                // On the first appearance with exactly one program, that program is saved as the
                // selection and opened directly, so the user never sees a list of one. The flag is
                // then cleared, so later appearances do not open it again.
                if (this.IsInitalLoad && (this.BindingContext as AppHomePageViewModel).SelectedSchoolApps.AllSchools.school.Count == 1)
                {
                    await SingletonBase<PersistantData>.Current.SaveSettings("SelectedAppId", (this.BindingContext as AppHomePageViewModel).SelectedSchoolApps.AllSchools.school[0].AppId.ToString());
                    var allSchoolSchool = (this.BindingContext as AppHomePageViewModel).SelectedSchoolApps.AllSchools.school[0];
                    await SingletonBase<PersistantData>.Current.SaveSettings("SelectedAppId", (this.BindingContext as AppHomePageViewModel).SelectedSchoolApps.AllSchools.school[0].AppId.ToString());
                    await SingletonBase<PersistantData>.Current.SaveSettings("SelectedAppName", (this.BindingContext as AppHomePageViewModel).SelectedSchoolApps.AllSchools.school[0].AppName);
                    await SingletonBase<PersistantData>.Current.SaveSettings("SelectedApp", JsonConvert.SerializeObject((this.BindingContext as AppHomePageViewModel).SelectedSchoolApps.AllSchools.school[0]));
                    await GetDataAndNavigate(allSchoolSchool);
                    this.IsInitalLoad = false;
                    allSchoolSchool = null;
                }
                else
                {
                    // Otherwise the program saved on the account is opened again, but only while
                    // isProfileBackClicked is unset. OnDisappearing sets that flag, so coming back
                    // here shows the list.
                    if (!App.isProfileBackClicked && SingletonBase<PersistantData>.Current.UserAccount.Properties.ContainsKey("SelectedApp") && SingletonBase<PersistantData>.Current.UserAccount.Properties["SelectedApp"] != "")
                    {
                        var allSchoolSchool = JsonConvert.DeserializeObject<AllSchoolsSchool>(SingletonBase<PersistantData>.Current.UserAccount.Properties["SelectedApp"]);
                        await GetDataAndNavigate(allSchoolSchool);
                    }
                }
            }
            // LoadDataAsync runs on every appearance, after any automatic navigation above.
            await LoadDataAsync();
        }

        protected override void OnDisappearing()
        {
            // Setting the flag here keeps the next OnAppearing from opening the saved program
            // again straight away.
            App.isProfileBackClicked = true;
            base.OnDisappearing();
        }

        /// <summary>
        /// A real user is asked whether to remember their credentials: Yes keeps them, No clears
        /// them, and both return to the root page. The fixed guest id is always cleared. An empty
        /// user_id, or no account at all, only returns to the root page.
        /// </summary>
        private async void OnLogoutClicked(object sender, EventArgs e)
        {
            if (SingletonBase<PersistantData>.Current.UserAccount != null)
            {
                if (SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] != "" && SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] != "guest@prirazo.com")
                {
                    var confirmConfig = new ConfirmConfig
                    {
                        Title = "Do you want to remember saved user name and password ?",
                        OkText = "Yes",
                        CancelText = "No",
                        OnAction = async (obj) =>
                        {
                            // The logout flag is set for both answers before any navigation.
                            App.isLogoutClicked = true;
                            if (obj)
                            {
                                await Navigation.PopToRootAsync(App.IsAnimationEnabled);
                            }
                            else
                            {

                                await ClearCredentials();
                                await Navigation.PopToRootAsync(App.IsAnimationEnabled);
                            }
                        }
                    };
                    UserDialogs.Instance.Confirm(confirmConfig);

                }
                else if(SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] == "guest@prirazo.com")
                {
                    await ClearCredentials();
                    await Navigation.PopToRootAsync(App.IsAnimationEnabled);
                }
                else
                {
                    await Navigation.PopToRootAsync(App.IsAnimationEnabled);
                }
            }
            else
            {
                await Navigation.PopToRootAsync(App.IsAnimationEnabled);
            }
        }

        /// <summary>
        /// Blanks the saved settings and the account's property values, saves the blanked account
        /// to the AccountStore, and then deletes the UserAccount setting. The keys are kept with
        /// empty values, so later Properties["user_id"] reads return "" instead of throwing for a
        /// missing key.
        /// </summary>
        private async Task ClearCredentials()
        {
            await SingletonBase<PersistantData>.Current.SaveSettings("SelectedAppId", "");
            await SingletonBase<PersistantData>.Current.SaveSettings("SelectedAppName", "");
            await SingletonBase<PersistantData>.Current.SaveSettings("UserName", "");
            await SingletonBase<PersistantData>.Current.SaveSettings("PasswordPIN", "");
            await SingletonBase<PersistantData>.Current.SaveSettings("SelectedApp", "");
            await SingletonBase<PersistantData>.Current.SaveSettings("UserAccount", "");
            await SingletonBase<PersistantData>.Current.SaveSettings("auth_token", "");
            if (this.account != null)
            {
                this.account.Properties["first_name"] = "";
                this.account.Properties["last_name"] = "";
                this.account.Properties["user_id"] = "";
                this.account.Properties["user_pin"] = "";
                this.account.Properties["SelectedAppId"] = "";
                this.account.Properties["SelectedAppName"] = "";
                this.account.Properties["UserName"] = "";
                this.account.Properties["PasswordPIN"] = "";
                this.account.Properties["SelectedApp"] = "";
                this.account.Properties["UserAccount"] = "";
                this.account.Properties["auth_token"] = "";
                // The blanked account is stored under the configured school id, which replaces the
                // stored credentials for that school.
                AccountStore.Create().Save(this.account, ClientConfiguration.SchoolId.ToString());
            }
            // This runs after the empty value was saved above, so the UserAccount setting ends up
            // removed.
            SingletonBase<PersistantData>.Current.DeleteSettings("UserAccount");
        }

        private async Task LoadDataAsync()
        {
            // This local copy hides the field of the same name. It is the singleton's current
            // account, not the copy taken in the constructor.
            var account = SingletonBase<PersistantData>.Current.UserAccount;

            if (account != null)
            {
                // An empty username, or the fixed guest id, is replaced with the account's
                // user_id, so the schools load below receives that id.
                if (account.Username == "" || account.Username == "guest@prirazo.com")
                {
                    account.Username = account.Properties["user_id"];
                    SingletonBase<PersistantData>.Current.UserAccount = account;
                }
            }
            if (isConnected)
            {
                // With a saved program and a non-empty profile, schools load only if the list is
                // still empty. The return then skips the check for no programs further down.
                if (JsonConvert.DeserializeObject<AllSchoolsSchool>(SingletonBase<PersistantData>.Current.GetSettings("SelectedApp")) != null && SingletonBase<PersistantData>.Current.UserProfile != "")
                {
                    if ((this.BindingContext as AppHomePageViewModel).AllSchools == null || (this.BindingContext as AppHomePageViewModel).AllSchools.Count == 0)
                    {
                        UserDialogs.Instance.ShowLoading("Loading schools...");
                        await (this.BindingContext as AppHomePageViewModel).LoadDataAsync(account?.Username);
                        UserDialogs.Instance.HideLoading();
                        this.IsInitalLoad = false;
                    }
                    return;
                }
                else
                {
                    this.IsInitalLoad = true;
                    if (this.IsInitalLoad)
                    {
                        UserDialogs.Instance.ShowLoading("Loading schools...");
                        await (this.BindingContext as AppHomePageViewModel).LoadDataAsync(account?.Username);
                        UserDialogs.Instance.HideLoading();
                        this.IsInitalLoad = false;
                    }
                }
            }
            else
            {
                // When offline, an alert is shown with a Retry button instead of loading anything.
                AlertConfig alert = new AlertConfig();
                alert.OkText = "Retry";
                alert.Title = "Connection Failure";
                alert.Message = "You are not connectd to the internet";
                // Retry reruns the whole load on the main thread, after reading the connection
                // state again.
                alert.OnAction += RetryAction;
                UserDialogs.Instance.Alert(alert);
            }

            // When AllSchools is null, ?.Count == 0 is false. Only a list that loaded but holds no
            // programs triggers this alert, whose OK returns from this page.
            if ((this.BindingContext as AppHomePageViewModel).AllSchools?.Count == 0)
            {
                AlertConfig alert = new AlertConfig()
                {
                    Message = "You don't have access to any programs.",
                    OkText = "OK",
                    OnAction = () =>
                    {
                        App.isLogoutClicked = true;
                        this.Navigation.PopAsync();
                    },
                };
                UserDialogs.Instance.Alert(alert);
            }
        }

        /// <summary>
        /// Opens one program. It loads the program's data through the view model and tags the push
        /// notification user. It then pushes the landing page chosen by the program's settings, or
        /// leaves the page if the load failed or gave no school.
        /// </summary>
        private async Task GetDataAndNavigate(AllSchoolsSchool allSchoolSchool)
        {
            UserDialogs.Instance.ShowLoading("Getting Application details...");
            // A rating prompt is requested through the dependency service each time a program is
            // opened.
            DependencyService.Get<Dependency.IAppRating>().RateApp();
            (this.BindingContext as AppHomePageViewModel).SelectedSchool = allSchoolSchool;
            (this.BindingContext as AppHomePageViewModel).AppBackgroundImage = null;

            // The flag is set when loading the app data throws. The user account is then dropped,
            // this page is popped, and nothing below runs.
            bool networkConnect = false;
            try
            {
                await (this.BindingContext as AppHomePageViewModel).LoadAppDataAsync(IsGuest);
                UserDialogs.Instance.HideLoading();
            }
            catch
            {
                networkConnect = true;
            }
            if (networkConnect)
            {
                SingletonBase<PersistantData>.Current.UserAccount = null;
                UserDialogs.Instance.HideLoading();
                await Navigation.PopAsync();
                return;
            }
            // The onboarding screens open only on the very first launch of the installed app, and
            // only while App.isFirstLaunch is set.
            if (VersionTracking.IsFirstLaunchEver && App.isFirstLaunch)
            {
                await Navigation.PushModalAsync(new OnboardingScreens());
            }
            // Nothing below runs unless the saved profile text is longer than 100 characters or
            // the user is a guest. In the other case the call simply ends, with the loading dialog
            // already hidden.
            if (SingletonBase<PersistantData>.Current.UserProfile.Length > 100 || this.IsGuest)
            {
                BottomBar.SelectedApp = (this.BindingContext as AppHomePageViewModel).SelectedApp;
                await SingletonBase<PersistantData>.Current.SaveSettings("SelectedAppName", BottomBar.SelectedApp.school.app.name);
                // One notification tag holds the school name. A second tag is keyed by app id: app
                // 42 sends "AppName42" with the value "true".
                Com.OneSignal.OneSignal.Current.SendTag("SchoolName", SingletonBase<PersistantData>.Current.SelectedSchoolName);
                Com.OneSignal.OneSignal.Current.SendTag("AppName" + SingletonBase<PersistantData>.Current.SelectedAppId, "true");
                if ((this.BindingContext as AppHomePageViewModel).SelectedApp.school != null)
                {
                    // The selected school is kept both in the application properties and in
                    // App.SelectedSchoolApp.
                    Xamarin.Forms.Application.Current.Properties["SelectedSchool"] = (this.BindingContext as AppHomePageViewModel).SelectedApp.school;
                    App.SelectedSchoolApp = (this.BindingContext as AppHomePageViewModel).SelectedApp.school;
                    // Only "true", in any letter case, tags the user as Admin. Any other value
                    // tags them as Student.
                    if (App.SelectedSchoolApp?.app.isAdmin.ToLower() == "true")
                    {
                        Com.OneSignal.OneSignal.Current.SendTag("UserType", "Admin");
                    }
                    else
                    {
                        Com.OneSignal.OneSignal.Current.SendTag("UserType", "Student");
                    }

                    if (App.SelectedSchoolApp?.app.Channels != null)
                    {
                        try
                        {
                            // Channels is a comma-separated list, and each entry becomes a tag
                            // whose key and value are the same: "news,events" sends news=news and
                            // events=events. Any exception here is swallowed, so tagging cannot
                            // stop the navigation below.
                            var channels = App.SelectedSchoolApp?.app.Channels.Split(',').ToList();

                            foreach (var item in channels)
                            {
                                Com.OneSignal.OneSignal.Current.SendTag(item, item);
                            }
                        }
                        catch (Exception) { }
                    }

                    // The first program opened in this launch follows its LandingPage setting, but
                    // only if it has a curriculum. A program without one gets an alert, and the
                    // alert's OK removes the cached app data.
                    if (App.isInitialLaunch)
                    {
                        if ((this.BindingContext as AppHomePageViewModel).SelectedApp.school.app.curriculum != null)
                        {
                            // The flag is cleared before the push, so later openings take the
                            // simpler branch below.
                            App.isInitialLaunch = false;
                            // "search", in any letter case, pushes the belts list and then Search
                            // on top of it, so going back from Search lands on the list.
                            // "SocialMediaFeed" must match exactly.
                            if ((this.BindingContext as AppHomePageViewModel).SelectedApp.school.app.LandingPage.ToLower() == "search")
                            {
                                await Navigation.PushAsync(new BeltsListPage((this.BindingContext as AppHomePageViewModel).SelectedSchool, (this.BindingContext as AppHomePageViewModel).SelectedApp, IsGuest), App.IsAnimationEnabled);
                                await Navigation.PushAsync(new Search(null, App.IsAnimationEnabled));
                            }
                            else if ((this.BindingContext as AppHomePageViewModel).SelectedApp.school.app.LandingPage == "SocialMediaFeed")
                            {
                                await Navigation.PushAsync(new SocialMedia((this.BindingContext as AppHomePageViewModel).SelectedSchool, (this.BindingContext as AppHomePageViewModel).SelectedApp, IsGuest));
                            }
                            else
                            {
                                await Navigation.PushAsync(new BeltsListPage((this.BindingContext as AppHomePageViewModel).SelectedSchool, (this.BindingContext as AppHomePageViewModel).SelectedApp, IsGuest), App.IsAnimationEnabled);
                            }
                        }
                        else
                        {
                            AlertConfig alert = new AlertConfig
                            {
                                Message = "No content available for " + (this.BindingContext as AppHomePageViewModel).SelectedApp.school.app.name,
                                OkText = "OK",
                                OnAction = RemoveSelectedApp
                            };
                            UserDialogs.Instance.Alert(alert);
                        }
                    }
                    else
                    {
                        // Later openings ignore the search landing page: they go to the social
                        // feed or the belts list.
                        if ((this.BindingContext as AppHomePageViewModel).SelectedApp.school.app.LandingPage == "SocialMediaFeed")
                        {
                            await Navigation.PushAsync(new SocialMedia((this.BindingContext as AppHomePageViewModel).SelectedSchool, (this.BindingContext as AppHomePageViewModel).SelectedApp, IsGuest = false));
                        }
                        else
                        {
                            await Navigation.PushAsync(new BeltsListPage((this.BindingContext as AppHomePageViewModel).SelectedSchool, (this.BindingContext as AppHomePageViewModel).SelectedApp, IsGuest), App.IsAnimationEnabled);
                        }

                    }
                }
                else
                {
                    // If the loaded app has no school, the account is dropped and this page is
                    // popped.
                    SingletonBase<PersistantData>.Current.UserAccount = null;
                    await Navigation.PopAsync();
                }
            }
        }

        /// <summary>
        /// Runs from the "no content" alert. It deletes the cached app setting for the selected id,
        /// so id 42 removes "AppXml42", sets the logout flag and returns to the root page. If an
        /// exception occurs, it only hides the loading dialog.
        /// </summary>
        private void RemoveSelectedApp()
        {
            try
            {
                int selectedAppId = SingletonBase<PersistantData>.Current.SelectedAppId;
                SingletonBase<PersistantData>.Current.DeleteSettings("AppXml" + selectedAppId.ToString());
                App.isLogoutClicked = true;
                // Not awaited, because this is a plain Action callback and cannot await.
                Navigation.PopToRootAsync();
            }
            catch
            {
                UserDialogs.Instance.HideLoading();
            }
        }
    }
}
