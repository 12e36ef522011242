/*
 * Shows one event's details and lets the user order tickets for it. The constructor binds the
 * event, fills the name and login fields from the stored profile, renders the long description in
 * a web view and wires map taps on the two address labels. Ordering goes through
 * SelectOptionAsync. For a registered user on a paid event with tickets left, it opens a
 * card-details popup; otherwise it shows a sold-out alert or, for a guest, a registration prompt.
 * The shared _TaskCompletion links the popup to the pending order: an Event message from
 * CardDetailsPage completes it with true, and the popup disappearing completes it with false.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Almetec.Utilities;
using Almetec.DataAccess;
using Acr.UserDialogs;

using Almetec.Views;
using Rg.Plugins.Popup.Services;
using System.Threading.Tasks;

namespace Almetec.Pages.Events
{
    public partial class EventDetailsPage : ContentPage
    {
        public Event Event;
        int SchoolId, UserId;
        private bool IsGuest { get; set; }
        string DiscountDetails;
        /// <summary>
        /// Holds the result of the order in progress; SelectOptionAsync replaces it for each order,
        /// and the message handler and popup handler complete it.
        /// </summary>
        TaskCompletionSource<bool> _TaskCompletion;
        public EventDetailsPage(Event ent)
        {
            InitializeComponent();
            BindingContext = Event = ent;

            // Convert.ToInt32 throws if the stored "SelectedSchoolId" is not an integer string.
            SchoolId = Convert.ToInt32(PersistantData.Current.UserAccount.Properties["SelectedSchoolId"].ToString());
            UserId = GlobalSettingsDataSource.Current.UserProfileId;
            LoginUserName.Text = PersistantData.Current.UserAccount.Properties["user_id"];
            // FirstName holds "first, last" split on the comma, so "Ann, Lee" gives "Ann" here and
            // "Lee" below. "Ann" alone gives an empty last name, because the split has only one
            // part.
            txtFirstName.Text = App.CurrentProfile.FirstName != "" ? App.CurrentProfile.FirstName.Split(',')[0].Trim() : "";
            txtLastName.Text = App.CurrentProfile.FirstName.Split(',').Length > 1 ? App.CurrentProfile.FirstName.Split(',')[1].Trim() : "";

            // A purchase in CardDetailsPage sends the updated Event. This rebinds the page and
            // completes the pending order with true before the popup's Disappearing handler can
            // set false.
            MessagingCenter.Subscribe<CardDetailsPage, Event>(this, "", (sender, arg) =>
            {
                BindingContext = Event = arg;
                EventPage.isFirstTimeEventsLoad = false;
                _TaskCompletion?.TrySetResult(true);
            });
            // The description is wrapped in a minimal HTML page so that it renders in a sans-serif
            // 14 font.
            WebView.Source = new HtmlWebViewSource { Html = "<!DOCTYPE html><html><head><style>" + " *{ font-family: sans-serif; font-size: 14}" + "</style></head><body>" + Event.LongDesc + "</body></html>" };
            if (Event.Price == decimal.Zero)
            {
                OrderButton.IsEnabled = false;
            }
            // Only the caption changes here. The button stays enabled for paid events, and
            // SelectOptionAsync shows the sold-out alert.
            if (Event.NoOfTicketsLeft == 0)
            {
                OrderButton.Text = "Sold Out";
            }
            LabelClickFunction();
        }

        private void LabelClickFunction()
        {
            Address1.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // The two address parts are joined with a space and encoded for the query
                    // string, so '&', '#' and '?' stay in the address. Platforms other than iOS
                    // and Android do nothing.
                    var geoQueryText = System.Net.WebUtility.UrlEncode($"{Event.Address1} {Event.Address2}");
                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            Device.OpenUri(new Uri($"http://maps.apple.com/?daddr=" + geoQueryText)); break;
                        case Device.Android:
                            Device.OpenUri(new Uri($"http://maps.google.com/?daddr=" + geoQueryText)); break;
                    }
                })
            });
            Address2.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // Spaces become '+' and the two parts are joined directly, with no further
                    // encoding.
                    var geoQueryText = $"{Event.Address1.Replace(" ", "+")}{Event.Address2.Replace(" ", "+")}";
                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            Device.OpenUri(new Uri($"http://maps.apple.com/?daddr=" + geoQueryText)); break;
                        case Device.Android:
                            Device.OpenUri(new Uri($"http://maps.google.com/?daddr=" + geoQueryText)); break;
                    }
                })
            });
        }

        async void On_OrderButton_Clicked(object sender, EventArgs e)
        {
            await SelectOptionAsync();
        }
        private async Task<bool> SelectOptionAsync(bool isGuest = false)
        {
            IsGuest = isGuest;
            DiscountDetails = txtDiscount.Text?.ToString();
            _TaskCompletion = new TaskCompletionSource<bool>();
            // The popup opens only for a non-guest on a paid event with tickets left. Every other
            // case falls to the branches below.
            if (!App.isGuestUser && Event.Price != decimal.Zero && Event.NoOfTicketsLeft != 0)
            {
                var cardDetails = new CardDetailsPage(SchoolId, UserId, Event.Id, DiscountDetails, Event.PriceWithTax);
                // Closing the popup ends the order; a purchase has already completed it with true.
                cardDetails.Disappearing += (sender, e) => _TaskCompletion.TrySetResult(false);
                await PopupNavigation.Instance.PushAsync(cardDetails);
            }
            else if (Event.NoOfTicketsLeft == 0)
            {
                await DisplayAlert("Sold Out", "", "OK");
                _TaskCompletion.TrySetResult(false);
            }
            else
            {
                // A registered user on a free event with tickets left gets no dialog; the order
                // just ends with false.
                if (App.isGuestUser)
                {
                    var confirmConfig = new ConfirmConfig
                    {
                        Title = $"Registration is required to purchase the Events",
                        OkText = "Ok",
                        CancelText = "Cancel",
                        OnAction = async (obj) =>
                        {
                            if (obj)
                            {
                                await Navigation.PushAsync(new CommonWebPage("Registration", "Register"), App.IsAnimationEnabled);
                            }
                        }
                    };
                    // The confirm is not awaited, so the result below is false whichever button
                    // the guest picks. OK then opens the registration page.
                    UserDialogs.Instance.Confirm(confirmConfig);
                }
                _TaskCompletion.TrySetResult(false);
            }
            // Waits until the popup closes, a purchase message arrives, or a branch above has
            // already set false.
            return await _TaskCompletion.Task;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
