/*
 * Lists events from the view model, lets the user filter them by name, mark favourites and open a
 * detail page. The bound Events collection is loaded by the view model's constructor, and later
 * appearances reload it only while the static flag is false. A favourite tap reads the heart image
 * currently shown to decide whether to like or unlike, and the view model then rebuilds the list
 * from the server's reply.
 */
using System;
using System.Linq;
using System.Net.Http;
using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Utilities;
using Almetec.ViewModels;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Pages.Events
{
    public partial class EventPage : ContentPage
    {
        private int tapCount = 0;
        private EventPageViewModel eventPageViewModel;
        public static bool isFirstTimeEventsLoad;

        public EventPage()
        {
            InitializeComponent();
            BindingContext = eventPageViewModel = new EventPageViewModel();
            isFirstTimeEventsLoad = true;
        }



        void Handle_Refreshing(object sender, EventArgs e)
        {
            listView.EndRefresh();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();


            // The constructor sets this flag to true, so the first appearance relies on the load
            // the view model started when it was created.
            if (!EventPage.isFirstTimeEventsLoad)
                ((BindingContext as EventPageViewModel)).GetEventDataAsync();
        }

        void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            var viewModel = BindingContext as EventPageViewModel;

            listView.BeginRefresh();

            // Matching is a case-insensitive substring test, so typing "gala" keeps "Spring Gala";
            // blank or whitespace text restores the full bound collection.
            if (string.IsNullOrWhiteSpace(e.NewTextValue))
                listView.ItemsSource = viewModel.Events;
            else
                listView.ItemsSource = viewModel.Events.Where(i => i.EventName.ToLower().Contains(e.NewTextValue.ToLower()));

            listView.EndRefresh();
        }

        async void MyListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection removes the row highlight after a tap.
            listView.SelectedItem = null;
        }



        async void MyListView_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            var model = e.Item as Event;

            Acr.UserDialogs.UserDialogs.Instance.ShowLoading("Loading Event details...");


            await Navigation.PushAsync(new EventDetailsPage(model));
            listView.SelectedItem = null;

            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
        }

        void OnImageTapped(object sender, EventArgs args)
        {
            var eventId = (int)((TappedEventArgs)args).Parameter;
            var image = (Image)sender;
            tapCount += 1;

            Image img = (Image)sender;

            // A filled heart means the event is liked, so this tap unlikes it; any other image
            // likes it.
            if(img.Source.ToString() == "File: coloredfavourite.png")
                eventPageViewModel.SaveFavoriteAsync(eventId,false);
            else
                eventPageViewModel.SaveFavoriteAsync(eventId, true);
        }

        async void Handle_Button_Clicked(object sender, EventArgs e)
        {
            var model = (sender as Button).BindingContext as Event;

            Acr.UserDialogs.UserDialogs.Instance.ShowLoading("Loading Event details...");


            await Navigation.PushAsync(new EventDetailsPage(model));

            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
        }
    }
}
