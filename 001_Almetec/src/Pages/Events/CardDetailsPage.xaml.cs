/*
 * A popup page that takes card details to buy one event. The constructor records the school, user,
 * event, discount text and taxed price. OnAppearing shows that price. On submit, the page checks
 * the terms box and then validates the card fields one at a time. It then posts a
 * BuyEventPlayload. On success it broadcasts the matching event from the response through
 * MessagingCenter and closes itself.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Acr.UserDialogs;
using Almetec.Utilities;
using Almetec.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Pages.Events
{
    public partial class CardDetailsPage : PopupPage
    {
        /// <summary>
        /// Set once in the constructor and only read afterwards, when the price label is filled and
        /// the payload is built.
        /// </summary>
        int SchoolId;
        int UserId;
        int EventId;
        decimal PriceWithTax;
        string Discountdetails;
        public CardDetailsPage(int schoolId, int userId, int eventId, string discountdetails, decimal priceWithTax)
        {
            SchoolId = schoolId;
            EventId = eventId;
            UserId = userId;
            Discountdetails = discountdetails;
            PriceWithTax = priceWithTax;
            InitializeComponent();
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            // For example, 1234.5 is shown as "$ 1,234.50" under an en-US culture.
            lblPrice.Text = "$ " + PriceWithTax.ToString("n2");
        }

        async void Terms_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CommonWebPage("https://www.dojo-portal.example/#/terms", "Terms & Conditions"), App.IsAnimationEnabled);
            // The terms page is pushed first, and only then is this popup dismissed.
            await PopupNavigation.Instance.PopAsync();
        }

        async void Handle_Clicked(object sender, EventArgs e)
        {
            var Cardnumber = txtCard.Text;
            var Cvv = txtCvv.Text;
            var expirydate = txtMonthYear.Text;
            // Checks run in the order terms, card, expiry, CVV; the first one that fails sets
            // lblError and stops, so only one message is shown at a time.
            if (chkTerms.Checked)
            {
                // Only presence and a length of at least 16 characters are checked here, not the
                // characters themselves.
                if (Cardnumber == null || Cardnumber.Length < 16)
                {
                    lblError.Text = "Please Enter a Valid Credit Card Number";
                    return;
                }
                // Month must be 01–12 followed by two digits: "0125" passes, while "1325", "125"
                // and "01/25" fail.
                var expdateRegex = new Regex("^(0[1-9]|1[0-2])[0-9][0-9]$");
                if (expirydate == null || !expdateRegex.IsMatch(expirydate))
                {
                    lblError.Text = "Invalid Expiry Date(MMYY)";
                    return;
                }
                // Exactly three or four digits: "123" and "1234" pass, and "12" or "12a" fail.
                var cvvRegex = new Regex("^[0-9]{3,4}$");
                if (Cvv == null || !cvvRegex.IsMatch(Cvv))
                {
                    lblError.Text = "Invalid CVV";
                    return;
                }

                var Payload = new BuyEventPlayload
                {
                    EventId = EventId,
                    SchoolId = SchoolId,
                    UserId = UserId,
                    Discount = Discountdetails,
                    CardNumber = Cardnumber,
                    CVV=Cvv,
                    ExpDate = expirydate,
                    FullName = "Test User",
                };
                // The loading dialog is shown before the awaited post, and each of the two result
                // branches hides it again.
                UserDialogs.Instance.ShowLoading("Verifying purchase...");
                var content = new StringContent(JsonConvert.SerializeObject(Payload), Encoding.UTF8, "application/json");
                var result = await CommonUtility.PostAsyncContent(App.CurrentConfiguration.BuyEventUrl, content);
                if (result.IsSuccessStatusCode)
                {
                    var myJsonResponse = await result.Content.ReadAsStringAsync();

                    EventList Evnetlist = new EventList();
                    Evnetlist = JsonConvert.DeserializeObject<EventList>(myJsonResponse);
                    // Only the first event whose Id equals EventId is broadcast; if none matches,
                    // nothing is sent but the popup still closes.
                    foreach (var item in Evnetlist.Events)
                    {
                        if (item.Id == EventId)
                        {
                            // Subscribers registered for sender CardDetailsPage with an Event
                            // argument and this message key receive the updated event.
                            MessagingCenter.Send<CardDetailsPage, Event>(this, "", item);
                            break;
                        }
                    }
                    UserDialogs.Instance.HideLoading();
                    await PopupNavigation.Instance.PopAsync();
                }
                else
                {
                    // Any non-success status shows the same message, and the popup stays open so
                    // the user can retry.
                    lblError.Text = "Payment processor error!";
                    UserDialogs.Instance.HideLoading();
                }
            }
            else
                lblError.Text = "Accept our Waiver and Agreement to proceed.";
        }
    }
}
