/*
 * Supplies badge images for a swipeable badge view, along with the badge list itself. The
 * constructor turns each badge cached in PersistantData into an item with a decoded image, a
 * running number from 500 and a transparent colour. It also wires a command that moves
 * CurrentIndex by one step. GetBadgesAsync prefers that same cache and falls back to
 * BadgesDataSource, storing what it fetched back into the cache.
 */
using System;
using System.Collections.ObjectModel;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.DataAccess;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Windows.Input;
using System.Linq;
using Almetec.BusinessLogic;
using System.Text.RegularExpressions;
using FFImageLoading;
using System.IO;

namespace Almetec.ViewModels
{
    public class BadgesPageViewModel : ViewModelBase
    {
        ObservableCollection<AlmetecSchoolBadge> _badges;
        int _currentIndex = 0;
        public ICommand PanPositionChangedCommand { get; }
        /// <summary>
        /// Starting number for the item Number values. Each badge added takes the current value and
        /// then increments it, so three badges get 500, 501 and 502.
        /// </summary>
        private int _ImageCount = 500;
        public BadgesPageViewModel()
        {
             // Items reflects the cache at construction time only; badges cached later are not
             // added by this constructor.
             Items = new ObservableCollection<object>();            
            if (SingletonBase<PersistantData>.Current.Badges != null && SingletonBase<PersistantData>.Current.Badges.Count > 0)
            {
                foreach (var badge in SingletonBase<PersistantData>.Current.Badges)
                {
                    Items.Add(new { ImageSource = ConvertUri(badge.icon), Number = _ImageCount++, Color = Color.Transparent });
                }
            }

            // The parameter is unboxed to bool: true steps forward and false steps back, while a
            // null or non-bool parameter throws. No bounds are applied, so the index can go below
            // zero or past Items.Count.
            PanPositionChangedCommand = new Command((v) =>
            {
                if ((bool)v)
                {
                    CurrentIndex += 1;
                }
                else
                {
                    CurrentIndex -= 1;
                }
            });
        }

        public int CurrentIndex
        {
            get { return _currentIndex; }
            // The setter only stores the value, with no SetProperty call.
            set
            {
                _currentIndex = value;
            }
        }
        public ObservableCollection<object> Items { get; }



        public ObservableCollection<AlmetecSchoolBadge> Badges
        {
            get { return _badges; }
            set { SetProperty(ref _badges, value, "Badges"); }
        }


        public string AppBackgroundImage
        {
            get
            {
                // Falls back to GetDefaultBackground when the school has no background image set.
                if (string.IsNullOrEmpty(SchoolBussinessLogic.Current.SchoolBackgroundImage))
                {
                    return GetDefaultBackground;
                }

                return SchoolBussinessLogic.Current.SchoolBackgroundImage;
            }
        }



        public async Task<ObservableCollection<AlmetecSchoolBadge>> GetBadgesAsync()
        {
            var badgesobj = new ObservableCollection<AlmetecSchoolBadge>();
            // A non-null cache wins even when empty: an empty list yields an empty Badges and no
            // fetch. Only a null cache triggers a call to BadgesDataSource.
            if (SingletonBase<PersistantData>.Current.Badges != null)
            {
                foreach (AlmetecSchoolBadge item in SingletonBase<PersistantData>.Current.Badges)
                {

                    badgesobj.Add(item);
                }

                Badges = badgesobj;
            }
            else
            {
                var dataObject = await BadgesDataSource.Current.GetBadgesAsync();

                // When the fetch returns null, Badges keeps its previous value, which may be null,
                // and that value is returned.
                if (dataObject != null)
                {
                    foreach (AlmetecSchoolBadge item in dataObject.school.badges)
                    {

                        badgesobj.Add(item);
                    }
                    SingletonBase<PersistantData>.Current.Badges = badgesobj.ToList();
                    Badges = badgesobj;
                }
            }

            return Badges;
        }

        /// <summary>
        /// Decodes a bare base64 string into an ImageSource, returning null for null or empty
        /// input. The input gets a PNG data-URI prefix, and the regex takes everything after the
        /// prefix's comma. That is the whole input unless it contains a line break, where '.' stops
        /// matching. Invalid base64 makes Convert.FromBase64String throw FormatException.
        /// </summary>
        private ImageSource ConvertUri(string datauri)
        {
            if (!string.IsNullOrEmpty(datauri))
            {
                var regex = new Regex(@"data:image/(?<type>.+?),(?<data>.+)");
                var match = regex.Match("data:image/png;base64," + datauri);
                var base64Data = match.Groups["data"].Value;
                var binData = System.Convert.FromBase64String(base64Data);
                using (var stream = new MemoryStream(binData))
                {
                    // The factory builds a fresh MemoryStream over binData on each call, so the
                    // image can still be read after the using block ends.
                    var res = ImageSource.FromStream(() => new MemoryStream(binData));
                    return res;
                }

            }
            return null;
        }
    }
}
