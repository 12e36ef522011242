/*
 * Backs an activity-log edit page with eight fixed slots, each holding a display text plus an
 * hours and a minutes entry. The constructor copies the description of up to the first eight
 * entries of SchoolsDataSource.Current.Activities into the slot texts, so slot N stands for
 * Activities[N-1]. SaveLogAsync walks the same list by position. It turns each slot's hours and
 * minutes into one duration through GetMinutes and builds a Journal through GetJournal for each
 * slot with a positive duration. It then hands the batch to
 * ActivityLogDataSource.Current.SaveLogAsync. Each Journal also takes app, school, profile and
 * adult-or-kid values from PersistantData and GlobalSettingsDataSource at save time.
 */
using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Utilities;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Almetec.ViewModels
{
    /// <summary>
    /// Slot state lives in separate backing fields rather than a collection. Adding a ninth slot
    /// needs a new field trio, a new property trio, one more constructor branch and one more save
    /// branch.
    /// </summary>
    public class ActivityLogEditPageViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Each slot is a text, hours and minutes triple. Only the hours and minutes feed the saved
        /// duration; the text is for display.
        /// </summary>
        private string _activity1Text;
        private int _activity1Hours;
        private int _activity1Minutes;
        private string _activity2Text;
        private int _activity2Hours;
        private int _activity2Minutes;
        private string _activity3Text;
        private int _activity3Hours;
        private int _activity3Minutes;
        private string _activity4Text;
        private int _activity4Hours;
        private int _activity4Minutes;
        private string _activity5Text;
        private int _activity5Hours;
        private int _activity5Minutes;
        private string _activity6Text;
        private int _activity6Hours;
        private int _activity6Minutes;
        private string _activity7Text;
        private int _activity7Hours;
        private int _activity7Minutes;
        private string _activity8Text;
        private int _activity8Hours;
        private int _activity8Minutes;
        #endregion

        #region Properties
        /// <summary>
        /// Filled by the constructor from an activity's desc. SaveLogAsync reads the activity's
        /// name, not this text, so edits here do not change what is saved.
        /// </summary>
        public string Activity1Text
        {
            get { return _activity1Text; }
            set
            {
                // The property name goes to SetProperty through nameof, so it stays in step if the
                // property is renamed.
                SetProperty(ref _activity1Text, value, nameof(Activity1Text));
            }
        }

        /// <summary>Hours field - zero-based (0-23)</summary>
        public int Activity1Hours
        {
            get { return _activity1Hours; }
            set
            {
                // A value of 24 is folded to 0. Any other value, including negatives or values
                // above 24, is stored unchanged, and GetMinutes later treats negative hours as
                // zero.
                if (value == 24)
                    value = 0;
                SetProperty(ref _activity1Hours, value, nameof(Activity1Hours));
            }
        }

        /// <summary>Minutes field</summary>
        public int Activity1Minutes
        {
            get { return _activity1Minutes; }
            set
            {
                // No range check is made here. A value of 75 is kept as 75, and GetMinutes adds it
                // in full, so 1 hour 75 minutes counts as 135 minutes.
                SetProperty(ref _activity1Minutes, value, nameof(Activity1Minutes));
            }
        }

        public string Activity2Text
        {
            get { return _activity2Text; }
            set
            {
                SetProperty(ref _activity2Text, value, nameof(Activity2Text));
            }
        }

        /// <summary>Hours field - zero-based (0-23)</summary>
        public int Activity2Hours
        {
            get { return _activity2Hours; }
            set
            {
                // Same 24-to-0 folding as Activity1Hours; every slot's hours setter repeats it.
                if (value == 24)
                    value = 0;
                SetProperty(ref _activity2Hours, value, nameof(Activity2Hours));
            }
        }

        /// <summary>Minutes field</summary>
        public int Activity2Minutes
        {
            get { return _activity2Minutes; }
            set
            {
                // Like every minutes setter, this accepts any int; negatives are only dropped
                // later, when the duration is computed.
                SetProperty(ref _activity2Minutes, value, nameof(Activity2Minutes));
            }
        }

        public string Activity3Text
        {
            get { return _activity3Text; }
            set
            {
                SetProperty(ref _activity3Text, value, nameof(Activity3Text));
            }
        }

        /// <summary>Hours field - zero-based (0-23)</summary>
        public int Activity3Hours
        {
            get { return _activity3Hours; }
            set
            {
                if (value == 24)
                    value = 0;
                SetProperty(ref _activity3Hours, value, nameof(Activity3Hours));
            }
        }

        /// <summary>Minutes field</summary>
        public int Activity3Minutes
        {
            get { return _activity3Minutes; }
            set
            {
                SetProperty(ref _activity3Minutes, value, nameof(Activity3Minutes));
            }
        }

        public string Activity4Text
        {
            get { return _activity4Text; }
            set
            {
                SetProperty(ref _activity4Text, value, nameof(Activity4Text));
            }
        }

        /// <summary>Hours field - zero-based (0-23)</summary>
        public int Activity4Hours
        {
            get { return _activity4Hours; }
            set
            {
                if (value == 24)
                    value = 0;
                SetProperty(ref _activity4Hours, value, nameof(Activity4Hours));
            }
        }

        /// <summary>Minutes field</summary>
        public int Activity4Minutes
        {
            get { return _activity4Minutes; }
            set
            {
                SetProperty(ref _activity4Minutes, value, nameof(Activity4Minutes));
            }
        }

        public string Activity5Text
        {
            get { return _activity5Text; }
            set
            {
                SetProperty(ref _activity5Text, value, nameof(Activity5Text));
            }
        }

        /// <summary>Hours field - zero-based (0-23)</summary>
        public int Activity5Hours
        {
            get { return _activity5Hours; }
            set
            {
                if (value == 24)
                    value = 0;
                SetProperty(ref _activity5Hours, value, nameof(Activity5Hours));
            }
        }

        /// <summary>Minutes field</summary>
        public int Activity5Minutes
        {
            get { return _activity5Minutes; }
            set
            {
                SetProperty(ref _activity5Minutes, value, nameof(Activity5Minutes));
            }
        }

        public string Activity6Text
        {
            get { return _activity6Text; }
            set
            {
                SetProperty(ref _activity6Text, value, nameof(Activity6Text));
            }
        }

        /// <summary>Hours field - zero-based (0-23)</summary>
        public int Activity6Hours
        {
            get { return _activity6Hours; }
            set
            {
                if (value == 24) 
                    value = 0;
                SetProperty(ref _activity6Hours, value, nameof(Activity6Hours));
            }
        }

        /// <summary>Minutes field</summary>
        public int Activity6Minutes
        {
            get { return _activity6Minutes; }
            set
            {
                SetProperty(ref _activity6Minutes, value, nameof(Activity6Minutes));
            }
        }

        public string Activity7Text
        {
            get { return _activity7Text; }
            set
            {
                SetProperty(ref _activity7Text, value, nameof(Activity7Text));
            }
        }

        /// <summary>Hours field - zero-based (0-23)</summary>
        public int Activity7Hours
        {
            get { return _activity7Hours; }
            set
            {
                if (value == 24) 
                    value = 0;
                SetProperty(ref _activity7Hours, value, nameof(Activity7Hours));
            }
        }

        /// <summary>Minutes field</summary>
        public int Activity7Minutes
        {
            get { return _activity7Minutes; }
            set
            {
                SetProperty(ref _activity7Minutes, value, nameof(Activity7Minutes));
            }
        }

        /// <summary>
        /// Last slot. An activity at index 8 or beyond in the source list has no slot, so it is
        /// neither shown nor saved.
        /// </summary>
        public string Activity8Text
        {
            get { return _activity8Text; }
            set
            {
                SetProperty(ref _activity8Text, value, nameof(Activity8Text));
            }
        }

        /// <summary>Hours field - zero-based (0-23)</summary>
        public int Activity8Hours
        {
            get { return _activity8Hours; }
            set
            {
                if (value == 24) 
                    value = 0;
                SetProperty(ref _activity8Hours, value, nameof(Activity8Hours));
            }
        }

        /// <summary>Minutes field</summary>
        public int Activity8Minutes
        {
            get { return _activity8Minutes; }
            set
            {
                SetProperty(ref _activity8Minutes, value, nameof(Activity8Minutes));
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Only the texts are set here. All hours and minutes start at 0, so a slot the user never
        /// touches saves nothing.
        /// </summary>
        public ActivityLogEditPageViewModel()
        {
            // A null Activities list leaves every text null. A shorter list leaves the higher
            // slots null, so the page can show fewer than eight activities.
            if (SchoolsDataSource.Current.Activities != null)
            {
                // Each Count guard prevents indexing past the end of the list, and the index is
                // always the slot number minus one.
                if (SchoolsDataSource.Current.Activities.Count > 0)
                    Activity1Text = SchoolsDataSource.Current.Activities[0].desc;
                if (SchoolsDataSource.Current.Activities.Count > 1)
                    Activity2Text = SchoolsDataSource.Current.Activities[1].desc;
                if (SchoolsDataSource.Current.Activities.Count > 2)
                    Activity3Text = SchoolsDataSource.Current.Activities[2].desc;
                if (SchoolsDataSource.Current.Activities.Count > 3)
                    Activity4Text = SchoolsDataSource.Current.Activities[3].desc;
                if (SchoolsDataSource.Current.Activities.Count > 4)
                    Activity5Text = SchoolsDataSource.Current.Activities[4].desc;
                if (SchoolsDataSource.Current.Activities.Count > 5)
                    Activity6Text = SchoolsDataSource.Current.Activities[5].desc;
                if (SchoolsDataSource.Current.Activities.Count > 6)
                    Activity7Text = SchoolsDataSource.Current.Activities[6].desc;
                if (SchoolsDataSource.Current.Activities.Count > 7)
                    Activity8Text = SchoolsDataSource.Current.Activities[7].desc;
            }
        }
        #endregion
       
        #region Methods
        /// <summary>
        /// Returns false without calling the data source when Activities is null; otherwise it
        /// returns whatever ActivityLogDataSource reports. If every slot is zero, the data source
        /// is still called, with an empty list.
        /// </summary>
        public async Task<bool> SaveLogAsync()
        {
            bool success = false;
            // Collects one Journal per slot with a positive duration, in slot order.
            List<Journal> journals = new List<Journal>();
            if (SchoolsDataSource.Current.Activities != null)
            {
                // The same Count guards as the constructor keep slot N paired with
                // Activities[N-1]. Because the list is read again here, the pairing assumes it has
                // not been reordered since the page was built.
                if (SchoolsDataSource.Current.Activities.Count > 0)
                {
                    // Despite the variable name, the value from GetMinutes is hours*3600 +
                    // minutes*60. For example, 2 hours 15 minutes gives 135*60 = 8100.
                    var activityTotalMinutes = GetMinutes(Activity1Hours, Activity1Minutes);
                    // Slots left at 0:00, or with only zero or negative parts, are skipped and
                    // produce no journal row.
                    if (activityTotalMinutes > 0)
                    {
                        journals.Add(GetJournal(activityTotalMinutes, SchoolsDataSource.Current.Activities[0].name));
                    }
                }
                if (SchoolsDataSource.Current.Activities.Count > 1)
                {
                    var activityTotalMinutes = GetMinutes(Activity2Hours, Activity2Minutes);
                    if (activityTotalMinutes > 0)
                    {
                        journals.Add(GetJournal(activityTotalMinutes, SchoolsDataSource.Current.Activities[1].name));
                    }
                }
                if (SchoolsDataSource.Current.Activities.Count > 2)
                {
                    var activityTotalMinutes = GetMinutes(Activity3Hours, Activity3Minutes);
                    if (activityTotalMinutes > 0)
                    {
                        journals.Add(GetJournal(activityTotalMinutes, SchoolsDataSource.Current.Activities[2].name));
                    }
                }
                if (SchoolsDataSource.Current.Activities.Count > 3)
                {
                    var activityTotalMinutes = GetMinutes(Activity4Hours, Activity4Minutes);
                    if (activityTotalMinutes > 0)
                    {
                        journals.Add(GetJournal(activityTotalMinutes, SchoolsDataSource.Current.Activities[3].name));
                    }
                }
                if (SchoolsDataSource.Current.Activities.Count > 4)
                {
                    var activityTotalMinutes = GetMinutes(Activity5Hours, Activity5Minutes);
                    if (activityTotalMinutes > 0)
                    {
                        journals.Add(GetJournal(activityTotalMinutes, SchoolsDataSource.Current.Activities[4].name));
                    }
                }
                if (SchoolsDataSource.Current.Activities.Count > 5)
                {
                    var activityTotalMinutes = GetMinutes(Activity6Hours, Activity6Minutes);
                    if (activityTotalMinutes > 0)
                    {
                        journals.Add(GetJournal(activityTotalMinutes, SchoolsDataSource.Current.Activities[5].name));
                    }
                }
                if (SchoolsDataSource.Current.Activities.Count > 6)
                {
                    var activityTotalMinutes = GetMinutes(Activity7Hours, Activity7Minutes);
                    if (activityTotalMinutes > 0)
                    {
                        journals.Add(GetJournal(activityTotalMinutes, SchoolsDataSource.Current.Activities[6].name));
                    }
                }
                if (SchoolsDataSource.Current.Activities.Count > 7)
                {
                    var activityTotalMinutes = GetMinutes(Activity8Hours, Activity8Minutes);
                    if (activityTotalMinutes > 0)
                    {
                        journals.Add(GetJournal(activityTotalMinutes, SchoolsDataSource.Current.Activities[7].name));
                    }
                }

                // Sends the whole batch in one call and returns its result unchanged.
                success = await ActivityLogDataSource.Current.SaveLogAsync(journals);
            }

            return success;
        }

        /// <summary>
        /// Builds one row from the duration as a string, the activity's name, the selected app and
        /// school from PersistantData, and the profile and adult-or-kid values from
        /// GlobalSettingsDataSource, all read at the moment of saving. Belt and Teacher are left
        /// empty and Gender is fixed to M.
        /// </summary>
        private Journal GetJournal(int totalMinutes, string activityName)
        {
            // PlayedDate uses DateTime.Now.ToString(), so it is local time formatted in the
            // current culture. A null or empty SelectedAdultOrKid is stored as an empty string.
            return new Journal { PlayDuration = totalMinutes.ToString(), ActivityName = activityName, AppId = PersistantData.Current.SelectedAppId, School = PersistantData.Current.SelectedSchoolName, PlayedDate = System.DateTime.Now.ToString(), Belt = string.Empty, Gender = "M", Teacher = string.Empty, AdultOrKid = string.IsNullOrEmpty(GlobalSettingsDataSource.Current.SelectedAdultOrKid) ? string.Empty : GlobalSettingsDataSource.Current.SelectedAdultOrKid, UserName = GlobalSettingsDataSource.Current.SelectedProfile };
        }

        /// <summary>
        /// Each part counts only when it is positive, so negative hours or minutes are ignored
        /// rather than subtracted.
        /// </summary>
        private int GetMinutes(int hours, int minutes)
        {
            // Holds the total minutes until the last step, which multiplies by 60, so the method
            // returns seconds. For example, 1 hour 30 minutes gives 60+30 = 90, returned as 5400.
            int seconds = 0;
            if (hours > 0)
            {
                // Hours become minutes here, for example 3 becomes 180, before any minutes are
                // added.
                seconds = hours * 60;
            }
            if (minutes > 0)
            {
                seconds += minutes;
            }

            return seconds * 60;
        }
        #endregion
    }
}
