/*
 * Fetches the event list for the selected school and user profile and keeps an observable Events
 * collection in step with it for data binding. The initial load, started from the constructor, and
 * a favourite change each send a request built from a configured URL format. Each then replaces
 * the contents of Events with the deserialized reply. Every event gets a heart image name from its
 * like state, which the page later reads back to decide the next favourite action.
 */
using Almetec.DataAccess;
using Almetec.Utilities;
using Almetec.ViewModels;
using MvvmHelpers.Commands;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using static Almetec.App;

namespace Almetec.Pages.Events
{
    public class EventPageViewModel : ViewModelBase
    {
        public ObservableCollection<Event> Events { get; set; }
        static readonly string EventsListUrl = App.CurrentConfiguration.EventsUrl;
        public EventPageViewModel()
        {
            Events = new ObservableCollection<Event>();
            GetEventDataAsync();
        }

        public async void GetEventDataAsync()
        {

            // The school id is re-read from the account properties before each request; a
            // non-numeric value makes Convert.ToInt32 throw.
            SingletonBase<PersistantData>.Current.SelectedSchoolId = Convert.ToInt32(SingletonBase<PersistantData>.Current.UserAccount.Properties["SelectedSchoolId"].ToString());

            var response = await CommonUtility.GetApiContentAsync(string.Format(App.CurrentConfiguration.EventsUrl, SingletonBase<PersistantData>.Current.SelectedSchoolId,SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId));

            // On a non-success status, Events keeps its previous contents.
            if (response.IsSuccessStatusCode)
            {
                var account = await response.Content.ReadAsStringAsync();

                var eventList = new EventList();
                if (Events != null && account != null)
                {
                    eventList = JsonConvert.DeserializeObject<EventList>(account);
                }

                // Clearing before adding lets the bound list show exactly the items returned, with
                // null entries skipped.
                Events.Clear();
                foreach (var item in eventList.Events)
                {
                    if (item != null)
                    {
                        // A null IsLiked counts as not liked.
                        if (item.IsLiked != null && item.IsLiked.Value == true)
                        {
                            item.IsLikedImage = "coloredfavourite.png";
                        }
                        else
                        {
                            item.IsLikedImage = "favourite.png";
                        }

                        Events.Add(item);
                    }
                }
            }
        }

        public async void SaveFavoriteAsync(int eventId, bool isLiked)
        {
            SingletonBase<PersistantData>.Current.SelectedSchoolId = Convert.ToInt32(SingletonBase<PersistantData>.Current.UserAccount.Properties["SelectedSchoolId"].ToString());
            // The format arguments go in this order: school id, profile id, event id and the like
            // flag, which formats as True or False.
            var response = await CommonUtility.GetApiContentAsync(string.Format(App.CurrentConfiguration.EventsFavoriteUrl, SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId, eventId, isLiked));

            if (response.IsSuccessStatusCode)
            {
                var account = await response.Content.ReadAsStringAsync();

                var eventList = new EventList();
                if (Events != null && account != null)
                {
                    eventList = JsonConvert.DeserializeObject<EventList>(account);
                }

                // The reply is read as a full event list and replaces the collection, so the page
                // sees the updated heart images.
                Events.Clear();
                foreach (var item in eventList.Events)
                {
                    if (item != null)
                    {
                        if (item.IsLiked != null && item.IsLiked.Value == true)
                        {
                            item.IsLikedImage = "coloredfavourite.png";
                        }
                        else
                        {
                            item.IsLikedImage = "favourite.png";
                        }

                        Events.Add(item);
                    }
                }
            }
        }
    }
}
