/*
 * Tests of the event list, event details and the card-payment popup, run against the shared
 * backend. Each test launches the app fresh, logs in, opens a program and then pushes EventPage
 * directly. It waits until all four events are listed before doing anything else. The helpers
 * chain together: OpenEvents, then OpenEvent, then PayWith, then Error. Whether a payment succeeds
 * is controlled by the store's Payments.AcceptCharges, which is put back in a finally block.
 * Outcomes are read from the store, the popup stack, Forms.Alerts and the URLs loaded by the
 * WebView.
 */
using System.Linq;
using Almetec.Backend;
using Almetec.Host;
using Almetec.Pages.Events;
using Almetec.Views;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    /// <summary>
    /// Nothing in the app opens the events page yet, so each test opens it from a program.
    /// </summary>
    [Collection("app")]
    public class EventTests
    {
        private readonly AppFixture app;

        public EventTests(AppFixture app)
        {
            this.app = app;
        }

        private EventPage OpenEvents()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");
            // The push is waited on before looking for the page, so the page is on the stack when
            // the wait starts.
            Ui.Navigation.PushAsync(new EventPage()).Wait();
            var page = Ui.WaitForPage<EventPage>();
            // Every test here counts on the same four events; the search test narrows them down to
            // one.
            Assert.True(AndroidHost.WaitFor(() => Shown(page).Count() == 4));
            return page;
        }

        private static System.Collections.Generic.IEnumerable<Event> Shown(EventPage page)
        {
            // ItemsSource is read again on each call, so after a search it reflects the filtered
            // list.
            return page.FindByName<ListView>("listView").ItemsSource.Cast<Event>();
        }

        private static EventDetailsPage OpenEvent(EventPage page, string name)
        {
            var list = page.FindByName<ListView>("listView");
            // Single throws if no event, or more than one, has that name.
            Ui.TapRow(list, Shown(page).Single(e => e.EventName == name));
            return Ui.WaitForPage<EventDetailsPage>();
        }

        /// <summary>
        /// Orders the event with these card details in the card popup.
        /// </summary>
        private static CardDetailsPage PayWith(EventDetailsPage details, string card, string expiry, string cvv)
        {
            // SendClicked acts as a tap. The popup opens asynchronously, and the top of the popup
            // stack is the card popup.
            details.FindByName<Button>("OrderButton").SendClicked();
            Assert.True(AndroidHost.WaitFor(() => PopupNavigation.Instance.PopupStack.Any()));
            var popup = (CardDetailsPage)PopupNavigation.Instance.PopupStack.Last();
            popup.FindByName<CustomRenders.AlmetecCheckBox>("chkTerms").IsChecked = true;
            popup.FindByName<Entry>("txtCard").Text = card;
            popup.FindByName<Entry>("txtMonthYear").Text = expiry;
            popup.FindByName<Entry>("txtCvv").Text = cvv;
            Ui.Press(popup, "Pay");
            return popup;
        }

        private static string Error(CardDetailsPage popup)
        {
            var label = popup.FindByName<Label>("lblError");
            // The result of WaitFor is ignored. If no error appears, the empty text is returned,
            // and the caller's Assert.Equal fails while showing that text.
            AndroidHost.WaitFor(() => !string.IsNullOrEmpty(label.Text));
            return label.Text;
        }

        [Fact]
        public void EventsAreListedAndSearchedByName()
        {
            var page = OpenEvents();

            // The lower-case query still finds "Open Tournament", and it is checked without
            // waiting, so the filter applies at once.
            page.FindByName<SearchBar>("searchBar").Text = "tournament";

            Assert.Equal("Open Tournament", Shown(page).Single().EventName);
        }

        [Fact]
        public void FavouriteIsKept()
        {
            var page = OpenEvents();
            var list = page.FindByName<ListView>("listView");
            var workshop = Shown(page).Single(e => e.EventName == "Self-Defense Workshop");
            // Builds a cell from the list's own template, bound to the workshop, to reach the
            // favourite image a row would show.
            var cell = (ViewCell)list.ItemTemplate.CreateContent();
            cell.BindingContext = workshop;
            Ui.Tap(((StackLayout)cell.View).Children.OfType<Image>().Single());

            Assert.True(AndroidHost.WaitFor(() => Shown(page).Any(e => e.Id == workshop.Id && e.IsLiked == true)));
            // A new EventPage loads its events again, so the favourite must come back from stored
            // state, shown as the coloured image.
            Ui.Navigation.PopAsync().Wait();
            Ui.Navigation.PushAsync(new EventPage()).Wait();
            var again = Ui.WaitForPage<EventPage>();
            Assert.True(AndroidHost.WaitFor(() => Shown(again).Any(e => e.Id == workshop.Id && e.IsLikedImage == "coloredfavourite.png")));
        }

        [Fact]
        public void FreeEventCannotBeOrderedAndSoldOutSaysSo()
        {
            var page = OpenEvents();
            // A free event has its order button disabled.
            Assert.False(OpenEvent(page, "Open House").FindByName<Button>("OrderButton").IsEnabled);
            Ui.Navigation.PopAsync().Wait();

            var soldOut = OpenEvent(page, "Black Belt Seminar");
            // Ordering a sold-out event shows a "Sold Out" alert and opens no card popup.
            soldOut.FindByName<Button>("OrderButton").SendClicked();

            Assert.True(AndroidHost.WaitFor(() => Forms.Alerts.Any(a => a.Title == "Sold Out")));
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        [Fact]
        public void BadExpiryDateIsRefusedAndTermsOpen()
        {
            // "1327" read as MMYY is month 13, so the expiry is refused before any charge is
            // tried.
            var popup = PayWith(OpenEvent(OpenEvents(), "Open Tournament"), "4111111111111111", "1327", "123");

            Assert.Equal("Invalid Expiry Date(MMYY)", Error(popup));

            // Opening the terms closes the popup and loads the terms URL in a web page.
            Ui.Press(popup, "Terms & Conditions");
            Ui.WaitForPage<CommonWebPage>();
            Assert.Contains("https://www.dojo-portal.example/#/terms", Android.Webkit.WebView.AllLoadedUrls);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        [Fact]
        public void PurchaseGoesThroughOnlyWhenThePaymentIsAccepted()
        {
            var store = BackendServer.GetStore(app.Backend);
            var details = OpenEvent(OpenEvents(), "Open Tournament");
            // The count is read before paying, so the change can be compared afterwards.
            int left = store.FindEvent(details.Event.Id).TicketsLeft;

            var popup = PayWith(details, "4111111111111111", "0930", "123");
            // Charges are refused unless AcceptCharges is set, so the first Pay fails and leaves
            // the ticket count unchanged.
            Assert.Equal("Payment processor error!", Error(popup));
            Assert.Equal(left, store.FindEvent(details.Event.Id).TicketsLeft);

            try
            {
                // Pay is pressed again on the same popup with the same card details. The finally
                // block turns acceptance back off for the tests that follow.
                store.Payments.AcceptCharges = true;
                Ui.Press(popup, "Pay");
                Assert.True(AndroidHost.WaitFor(() => !PopupNavigation.Instance.PopupStack.Any()));
                Assert.Equal(left - 1, store.FindEvent(details.Event.Id).TicketsLeft);
                // The details page's own event is updated as well as the store.
                Assert.Equal(left - 1, details.Event.NoOfTicketsLeft);
            }
            finally
            {
                store.Payments.AcceptCharges = false;
            }
        }

        [Fact]
        public void GuestOrderingIsSentToTheRegistrationPortalOfTheProgram()
        {
            app.LaunchNew();
            // A guest has no account, so ordering goes to the program's registration portal
            // instead of the card popup.
            Ui.ContinueAsGuest();
            Ui.Navigation.PushAsync(new EventPage()).Wait();
            var page = Ui.WaitForPage<EventPage>();
            Assert.True(AndroidHost.WaitFor(() => Shown(page).Count() == 4));

            OpenEvent(page, "Open Tournament").FindByName<Button>("OrderButton").SendClicked();

            Ui.WaitForPage<CommonWebPage>();
            // appId=501 identifies the program's app in the portal's registration URL.
            Assert.Contains("https://portal.example/Account/Register?appId=501", Android.Webkit.WebView.AllLoadedUrls);
        }
    }
}
