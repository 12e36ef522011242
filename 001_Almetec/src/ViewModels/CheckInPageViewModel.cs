/*
 * Drives the check-in page: it loads past check-in messages for display and works out which of the
 * selected school app's locations can be checked into right now. A location qualifies when the
 * device's position is within its check-in radius and the current time of day falls inside a
 * timing's window, widened by the early and late check-in minutes, for a timing whose day names
 * today. Height is set to 70 per qualifying location. CheckInUserAsync calls the check-in endpoint
 * and replaces Messages with the list it returns.
 */
using Almetec.Models;
using Almetec.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json;
using Almetec.DataAccess;

namespace Almetec.ViewModels
{
    public class CheckInPageViewModel : ViewModelBase
    {
        ObservableCollection<CheckinMessage> _messages;

        public ObservableCollection<CheckinMessage> Messages
        {
            get { return _messages; }
            set
            {
                SetProperty(ref _messages, value);
            }
        }

       

         ObservableCollection<Location> _classesForCheckin;

        public ObservableCollection<Location> ClassesForCheckin
        {
            get { return _classesForCheckin; }
            set
            {
                SetProperty(ref _classesForCheckin, value);
            }
        }

        int count;

        public async Task GetNotificationsAsync()
        {
            var responseCheckIns = await NotificationsDataSource.Current.GetCheckInsAsync();

            var checkinResponse = responseCheckIns;
            var notificationCollection = new ObservableCollection<CheckinMessage>();
            foreach (var item in checkinResponse)
            {
                try
                {
                    // Sent is reformatted with the current culture's general short date and time
                    // pattern; if conversion fails, the exception is swallowed and the ClassName
                    // prefix on the next line is skipped for that item, though the item is still
                    // added.
                    item.Sent = String.Format("{0:g}", Convert.ToDateTime(item.Sent));
                    item.ClassName = "Class Name: " + item.ClassName;
                }
                catch (Exception)
                {


                }
                notificationCollection.Add(item);
            }

            Messages = notificationCollection;
        
            var classlocationCollection = new ObservableCollection<Location>();
            // The counter is reset on each call, so Height reflects only this run's matches.
            count = 0;
            var availableClassesForTimeString = string.Empty;
            foreach (var item in App.SelectedSchoolApp.app.Locations.Location)
            {
                // Latitude, longitude and radius are parsed with the invariant culture, so "12.5"
                // reads the same on any device; a location is kept only when the distance returned
                // for unit 'M' is no more than CheckinRadius.
                if (CommonUtility.DistanceBetween(App.location.Latitude, App.location.Longitude, Convert.ToDouble(item.Lat, CultureInfo.InvariantCulture), Convert.ToDouble(item.Lon, CultureInfo.InvariantCulture), 'M') <= Convert.ToDouble(item.CheckinRadius, CultureInfo.InvariantCulture))
                {
                    foreach (var timing in App.SelectedSchoolApp.app.Timings.Timing)
                    {
                        if (item != null && item.StartTime != null)
                        {
                            // EarlyCheckin is negated and LateCheckin added: StartTime 18:00,
                            // EndTime 19:00, early 15 and late 10 give a window from 17:45 to
                            // 19:10.
                            var earlyCheckin = TimeSpan.FromMinutes(Convert.ToInt16(timing.EarlyCheckin) * (-1));
                            var lateCheckin = TimeSpan.FromMinutes(Convert.ToInt16(timing.LateCheckin));
                            var startTime = Convert.ToDateTime(item.StartTime).TimeOfDay.Add(earlyCheckin);
                            var endTime = Convert.ToDateTime(item.EndTime).TimeOfDay.Add(lateCheckin);

                            var currentTime = DateTime.Now.TimeOfDay;
                            var classday = timing.Day;

                            // Both bounds are strict, so a current time of exactly 17:45 or 19:10
                            // in that example falls outside the window.
                            if (currentTime > startTime && currentTime < endTime)
                            {
                                // The day is matched against the English day name, the language of
                                // the timing data, whatever the device's culture.
                                if (classday == DateTime.Now.ToString("dddd", CultureInfo.InvariantCulture))
                                {
                                    count = count + 1;
                                    classlocationCollection.Add(item);
                                    // Leaving the timing loop after the first match adds each
                                    // location at most once.
                                    break;
                                }
                            }
                            else
                            {
                                if (classday == DateTime.Now.ToString("dddd", CultureInfo.InvariantCulture))
                                {
                                    availableClassesForTimeString += "Check into " + item.ClassName + " available between " + startTime + " and " + endTime + "\n";
                                }
                            }
                        }

                    }
                }
            }

            // Three qualifying locations give a Height of 210.
            Height = count * 70;

            ClassesForCheckin = classlocationCollection;
            // With no qualifying location a toast is shown at the bottom for 2500 milliseconds.
            if (ClassesForCheckin.Count == 0)
            {
                CommonUtility.ShowToast("No checkin-in is available a this time.", Acr.UserDialogs.ToastPosition.Bottom,2500);
            }
        }

        int height;
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
                OnPropertyChanged("Height");
            }
        }


        bool _isCheckInAvailable;
        public bool IsCheckInAvailable
        {
            get { return _isCheckInAvailable; }
            set
            {
                SetProperty(ref _isCheckInAvailable, value);

            }
        }


        public async Task CheckInUserAsync(int appId, int userProfileId, String ProfileId, DateTime checkinTime, String programName)
        {
            // CheckinEndpoint is filled with appId, userProfileId, ProfileId, checkinTime and
            // programName as placeholders {0} through {4}, with the time formatted by the current
            // culture.
            HttpResponseMessage responseMessage = await CommonUtility.GetApiContentAsync(String.Format(App.CurrentConfiguration.CheckinEndpoint, appId, userProfileId, ProfileId, checkinTime, programName));
            // On a non-success status, Messages is left unchanged.
            if (responseMessage.IsSuccessStatusCode)
            {
                var jsonResult = await responseMessage.Content.ReadAsStringAsync();
                var deserializedResult = JsonConvert.DeserializeObject<List<CheckinMessage>>(jsonResult);

                var notificationCollection = new ObservableCollection<CheckinMessage>();
                foreach (var item in deserializedResult)
                {
                    try
                    {
                        // Unlike GetNotificationsAsync, this path reformats only Sent and adds no
                        // "Class Name: " prefix.
                        item.Sent = String.Format("{0:g}", Convert.ToDateTime(item.Sent));
                    }
                    catch
                    {
                    }
                    notificationCollection.Add(item);
                }

                Messages = notificationCollection;
            }
        }

    }
}
