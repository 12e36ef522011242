/*
 * Describes one place shown in the app: name, description, address, coordinates, hours and contact
 * details, with image and icon names kept as strings. LocationList wraps these in an
 * ObservableCollection so bound lists update as places are added or removed.
 */
using Xamarin.Forms;

namespace Almetec
{
    public class AppLocation
    {
        public int Id { get; set; }
        public string LocationName { get; set; }
        public string Description { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string LocationIcon { get; set; }
        public string LocationImage { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string HoursOfOperation { get; set; }
        public string Website { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailId { get; set; }
        [TypeConverter(typeof(VisualElement.VisibilityConverter))]
        public bool? IsLocIconPresent { get; set; }

        public AppLocation()
        {
        }
    }


    public class LocationList
    {

        /// <summary>
        /// Assigning a new collection raises no change notice, since LocationList does not
        /// implement INotifyPropertyChanged.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<AppLocation> SchoolLocations { get; set; }
        public LocationList()
        { }
    }
}
