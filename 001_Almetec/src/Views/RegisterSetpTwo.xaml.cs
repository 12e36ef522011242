/*
 * Second registration step: it picks which of the continue, monthly and yearly buttons to show,
 * using the register model's RegStatus and the selected program's trial days and product IDs. Each
 * path calls the configured register-user endpoint with a rank, 1 for continuing without paying
 * and 100 after a purchase or restore. The path then hands the raw response body to
 * SaveUserDataAndNavigatteToLogin, which stores the account and a fresh token in the shared
 * PersistantData singleton. NavigateToLogin then hides the loading dialog and pops to the root
 * page. The register, selectedProgram and account fields are the state these methods share.
 */
using Almetec.CustomRenders;
using Almetec.Models;
using Almetec.Utilities;
using Microsoft.WindowsAzure.Storage.Blob;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almetec.Utilities;
using Newtonsoft.Json;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Views
{
    public partial class RegisterSetpTwo : ContentPage
    {
        /// <summary>
        /// Its fields are formatted into the endpoint URL and copied into the saved account
        /// properties.
        /// </summary>
        readonly RegisterModel register;
        /// <summary>
        /// Set only by SaveUserDataAndNavigatteToLogin, either from the singleton's existing
        /// account or as a new one.
        /// </summary>
        Xamarin.Auth.Account account;
        AllSchoolsSchool selectedProgram;

        /// <summary>
        /// selectedProgram must not be null, because its AppName is read right away for the title.
        /// </summary>
        public RegisterSetpTwo(RegisterModel _register, AllSchoolsSchool _selectedProgram)
        {
            InitializeComponent();
            register = _register;
            selectedProgram = _selectedProgram;
            Title = selectedProgram.AppName;
            // The restore button is hidden on Android, so RestoreClicked can only be reached from
            // it on other platforms.
            if (Device.RuntimePlatform == Device.Android)
            {
                btnRestore.IsVisible = false;
            }

            // RegStatus "1" shows continue and the monthly button and hides yearly; the monthly
            // button's text is not set in this branch.
            if (register.RegStatus == "1")
            {
                btnContinue.IsVisible = true;
                btnItem1.IsVisible = true;
                btnItem2.IsVisible = false;
            }
            else
            {
                btnContinue.IsVisible = true;

                // TrialDays decides the final visibility of continue here; for example, TrialDays
                // 0 hides it even though the line above showed it.
                if (selectedProgram.TrialDays > 0)
                {
                    btnContinue.IsVisible = true;
                }
                else
                {
                    btnContinue.IsVisible = false;
                }

                if (!string.IsNullOrEmpty(selectedProgram.iTunesProductIdMonthy))
                {
                    btnItem1.IsVisible = true;
                    // C2 formats with the current culture's currency and two decimals; for
                    // example, a price of 9.99 shows as "$9.99" under a US-English culture.
                    btnItem1.Text = $"Subscribe monthly for {Convert.ToDecimal(selectedProgram.MonthlyPrice):C2}";
                }
                else
                {
                    btnItem1.IsVisible = false;
                }

                if (!string.IsNullOrEmpty(selectedProgram.iTunesProductIdYearly))
                {
                    btnItem2.IsVisible = true;
                    btnItem2.Text = $"Subscribe yearly for {Convert.ToDecimal(selectedProgram.YearlyPrice):C2}";
                }
                else
                {
                    btnItem2.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Registers with rank 1 and no purchase; the loading dialog opened here is hidden later by
        /// NavigateToLogin.
        /// </summary>
        async void ContinueClicked(object sender, EventArgs e)
        {
            UserDialogs.Instance.ShowLoading("Loading ...");

            int rank = 1;

            var client = new HttpClient();
            // The argument order must match the placeholders in the configured endpoint format
            // string: name, email, pin, app id, app code, then rank.
            var response = await client.GetAsync(string.Format(ConfigurationManager.Instance.Config.RegisterUserEndpoint, register.FullName, register.Email, register.Pin, register.AppId, register.AppCode, rank));
            var content = await response.Content.ReadAsStringAsync();
            await SaveUserDataAndNavigatteToLogin(content);
        }

        /// <summary>
        /// Buys the monthly product; on success PurchaseProduct registers with rank 100 and
        /// navigates away.
        /// </summary>
        async void Item1Clicked(object sender, EventArgs e)
        {
            string productId = selectedProgram.iTunesProductIdMonthy;
            if (Device.RuntimePlatform == Device.Android)
            {
                // The ID is lowercased on Android only; the restore lookup compares upper-cased
                // IDs, so case does not matter there.
                productId = productId.ToLower();
            }

            int rank = 100;

            UserDialogs.Instance.ShowLoading("Validating purchase...");
            await PurchaseProduct(productId, rank);
            UserDialogs.Instance.HideLoading();
        }

        async void Item2Clicked(object sender, EventArgs e)
        {
            string productId = selectedProgram.iTunesProductIdYearly;
            if (Device.RuntimePlatform == Device.Android)
            {
                productId = productId.ToLower();
            }

            int rank = 100;

            UserDialogs.Instance.ShowLoading("Validating purchase...");
            await PurchaseProduct(productId, rank);
            UserDialogs.Instance.HideLoading();
        }

        /// <summary>
        /// Looks up the user's in-app purchases and matches the monthly ID first, then the yearly
        /// one; either match registers with rank 100.
        /// </summary>
        async void RestoreClicked(object sender, EventArgs e)
        {
            UserDialogs.Instance.ShowLoading("Validating purchase...");
            try
            {
                var purchases = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase);
                UserDialogs.Instance.HideLoading();

                // If a product ID on the program is null, ToUpper throws, and the catch below
                // shows the "no purchases" toast.
                if (purchases != null && purchases.Any(p => p.ProductId.ToUpper() == selectedProgram.iTunesProductIdMonthy.ToUpper()))
                {
                    CommonUtility.ShowToast("Your purchase has been restored.");

                    int rank = 100;

                    var client = new HttpClient();
                    var response = await client.GetAsync(string.Format(ConfigurationManager.Instance.Config.RegisterUserEndpoint, register.FullName, register.Email, register.Pin, register.AppId, register.AppCode, rank));
                    var content = await response.Content.ReadAsStringAsync();
                    await SaveUserDataAndNavigatteToLogin(content);
                }
                else if (purchases != null && purchases.Any(p => p.ProductId.ToUpper() == selectedProgram.iTunesProductIdYearly.ToUpper()))
                {
                    CommonUtility.ShowToast("Your purchase has been restored.");

                    int rank = 100;

                    var client = new HttpClient();
                    var response = await client.GetAsync(string.Format(ConfigurationManager.Instance.Config.RegisterUserEndpoint, register.FullName, register.Email, register.Pin, register.AppId, register.AppCode, rank));
                    var content = await response.Content.ReadAsStringAsync();
                    await SaveUserDataAndNavigatteToLogin(content);
                }
                else
                {
                    CommonUtility.ShowToast("No purchases made to restore.");
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch
            {
                // Any failure here, whether from billing, HTTP or navigation, produces the same
                // toast as finding no match.
                CommonUtility.ShowToast("No purchases made to restore.");
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Connects to the billing service, buys the product, and registers the user only when a
        /// purchase object comes back.
        /// </summary>
        async Task PurchaseProduct(string productId, int rank)
        {
            try
            {
                // When the connection fails, the early return still runs the finally block, so
                // disconnect and hide both happen.
                bool connected = await CrossInAppBilling.Current.ConnectAsync();
                if (!connected)
                {
                    CommonUtility.ShowToast("Purchase did not go through.");
                    UserDialogs.Instance.HideLoading();
                    IsBusy = false;
                    return;
                }

                //try purchase 
                var purchase = await CrossInAppBilling.Current.PurchaseAsync(productId, ItemType.InAppPurchase, "apppayload");

                //possibility that a null came through.
                if (purchase == null)
                {
                    //did not purchase
                    CommonUtility.ShowToast("Purchase did not go through.");
                }
                else
                {
                    // The toast is shown before the registration call, so it appears even if that
                    // call later throws.
                    CommonUtility.ShowToast("Purchase is complete.");

                    var client = new HttpClient();
                    // The response body is passed through unchecked;
                    // SaveUserDataAndNavigatteToLogin decides what counts as failure.
                    var response = await client.GetAsync(string.Format(ConfigurationManager.Instance.Config.RegisterUserEndpoint, register.FullName, register.Email, register.Pin, register.AppId, register.AppCode, rank));
                    var content = await response.Content.ReadAsStringAsync();
                    await SaveUserDataAndNavigatteToLogin(content);
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                // The exception message from billing or HTTP is shown to the user as-is.
                UserDialogs.Instance.HideLoading();
                CommonUtility.ShowToast(ex.Message);
            }
            finally
            {
                // This runs on every path, including the early return and caught exceptions.
                IsBusy = false;

                //disconnect from billing engine
                await CrossInAppBilling.Current.DisconnectAsync();
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Only the exact text "false" skips saving; any other body, including empty text or an
        /// error page, saves the account. Navigation happens in both cases.
        /// </summary>
        async Task SaveUserDataAndNavigatteToLogin(string isCreateUserSuccess)
        {
            if (isCreateUserSuccess != "false")
            {
                // Reuses the account already held in the singleton, so signing up again overwrites
                // its properties instead of creating a second account.
                account = SingletonBase<PersistantData>.Current.UserAccount;
                if (account == null)
                {
                    account = new Xamarin.Auth.Account();
                    // Both first_name and last_name get the full name, and a null name becomes
                    // empty text.
                    account.Properties.Add("first_name", register.FullName ?? "");
                    account.Properties.Add("last_name", register.FullName ?? "");
                    account.Properties.Add("user_id", register.Email);
                    account.Properties.Add("user_email", register.Email);
                    account.Properties.Add("user_pin", register.Pin);
                    account.Properties.Add("SelectedAppId", register.AppId.ToString());
                    account.Properties.Add("SelectedSchoolId", ClientConfiguration.SchoolId.ToString());
                    account.Properties.Add("provider", "almetec");

                    var properties = account.Properties;
                    // The token is fetched with the same email and pin just registered and stored
                    // under auth_token.
                    string token = await CommonUtility.GetTokenAsync(register.Email, register.Pin);
                    properties["auth_token"] = token;
                    properties = null;

                    account.Username = register.Email;
                    // The account store entry is keyed by the school name; only this new-account
                    // branch writes to the store.
                    Xamarin.Auth.AccountStore.Create().Save(account, ClientConfiguration.SchoolName);
                    SingletonBase<PersistantData>.Current.UserAccount = account;
                }
                else
                {
                    // The indexer is used here because the keys may already exist, whereas Add on
                    // the new account's empty property list needs unique keys.
                    account.Properties["first_name"] = register.FullName ?? "";
                    account.Properties["last_name"] = register.FullName ?? "";
                    account.Properties["user_id"] = register.Email;
                    account.Properties["user_email"] = register.Email;
                    account.Properties["user_pin"] = register.Pin;
                    account.Properties["SelectedAppId"] = register.AppId.ToString();
                    account.Properties["SelectedSchoolId"] = ClientConfiguration.SchoolId.ToString();
                    account.Properties["provider"] = "almetec";

                    var properties = account.Properties;
                    string token = await CommonUtility.GetTokenAsync(register.Email, register.Pin);
                    properties["auth_token"] = token;
                    properties = null;

                    account.Username = register.Email;
                    SingletonBase<PersistantData>.Current.UserAccount = account;
                }

                // Set in both branches so later pages know which app was chosen.
                SingletonBase<PersistantData>.Current.SelectedAppId = register.AppId;
            }


            await NavigateToLogin();
        }

        private async Task NavigateToLogin()
        {
            // Counts pages from the one below this page down toward index 1, stopping at
            // AppHomePage. For example, the stack [root, AppHomePage, step one, this] gives 1.
            int lastIndex = 0;
            for (int i = Navigation.NavigationStack.Count - 2; i > 0; i--)
            {
                if (Navigation.NavigationStack[i].GetType().Equals(typeof(AppHomePage)))
                {
                    break;
                }

                lastIndex++;
            }

            UserDialogs.Instance.HideLoading();
            // Always returns to the root page, whatever pages are on the stack.
            await Navigation.PopToRootAsync();

        }

        public void ResetNavigationStack()
        {
            try
            {
                if (Navigation != null && Navigation.NavigationStack.Count() > 0)
                {
                    // The stack is copied with ToList because RemovePage changes it during the
                    // loop; any exception is silently ignored.
                    foreach (var page in Navigation.NavigationStack.ToList())
                    {
                        Navigation.RemovePage(page);
                    }
                }
            }
            catch
            {

            }
        }
    }
}
