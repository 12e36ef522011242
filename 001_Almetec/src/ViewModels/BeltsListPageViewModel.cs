/*
 * Backs the belts list page by exposing the belt items in reverse of the data source's order,
 * along with display settings read from the currently selected school app. Several appearance
 * properties have no backing field and read SchoolBussinessLogic.Current.SelectedApp again on
 * every get. The refresh command deletes the stored app settings entry, fetches the app again and
 * stores it as the selected app. It then rebuilds the belt list through LoadBelts, with a loading
 * dialog shown while it works.
 */
using Almetec.BusinessLogic;
using Almetec.Models;
using Almetec.Utilities;
using MvvmHelpers;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using System.Windows.Input;
using Xamarin.Forms;
using Acr.UserDialogs;
using System.Net.Http;
using Newtonsoft.Json;
using Almetec.DataAccess;
using DLToolkit.Forms.Controls;

namespace Almetec.ViewModels
{
    public class BeltsListPageViewModel : ViewModelBase
    {
        private int _chatMsgCount = 0;
        public int ChatMsgCount
        {
            get { return _chatMsgCount; }
            set
            {
                SetProperty(ref _chatMsgCount, value);
            }
        }
        private ObservableCollection<Beltitem> _belts;

        public ObservableCollection<Beltitem> Belts
        {
            get { return _belts; }
            set
            {
                SetProperty(ref _belts, value);
            }
        }
        private AllSchoolsSchool _selectedSchool;

        public AllSchoolsSchool SelectedSchool
        {
            get { return _selectedSchool; }
            set
            {
                SetProperty(ref _selectedSchool, value);

            }
        }

        public AlmetecRoot SelectedApp
        {
            get
            {
                return SchoolBussinessLogic.Current.SelectedApp;
            }
        }
        /// <summary>
        /// Read through the whole selected-app chain on each get; nothing here raises a change
        /// notification for it, so a binding sees a newly selected app's name only when it reads
        /// the property again.
        /// </summary>
        public string Title
        {
            get
            {
                return SchoolBussinessLogic.Current.SelectedApp.school.app.curriculum.name;
            }
        }

        public string AppBackgroundImage
        {
            get
            {
                // An empty string is treated like null, so the default background is used unless
                // the school has a non-empty image set.
                if (string.IsNullOrEmpty(SchoolBussinessLogic.Current.SchoolBackgroundImage))
                {
                    return ViewModelBase.GetDefaultBackground;
                }
                else
                {
                    return SchoolBussinessLogic.Current.SchoolBackgroundImage;
                }
            }
        }

        private string _profileImage;

        public string ProfileImage
        {
            get
            {
                // With no stored value the name is built from the selected profile image id, for
                // example id "3" gives "profilesmall3.png".
                if (string.IsNullOrEmpty(_profileImage))
                {
                    return "profilesmall" + GlobalSettingsDataSource.Current.SelectedProfileImageId + ".png";
                }
                else
                {
                    // A stored value starting with "https" is not returned; the selected profile
                    // image id is returned in its place.
                    if (_profileImage.StartsWith("https"))
                        return GlobalSettingsDataSource.Current.SelectedProfileImageId;
                    else
                        return _profileImage;
                }
            }
            set
            {
                SetProperty(ref _profileImage, value);
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get
            {
                return _isRefreshing;
            }
            // Raises the change notification on every set without comparing against the old value.
            set
            {
                _isRefreshing = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Static, so every instance of this view model reads and writes the same template type.
        /// </summary>
        private static string _pageTemplateType;
        public string PageTemplateType
        {
            get { return _pageTemplateType; }
            set
            {
                SetProperty(ref _pageTemplateType, value);
            }
        }

        public string BackgroundOpacity
        {
            get
            {
                return SchoolBussinessLogic.Current.SelectedApp.school.app.BackgroundOpacity;
            }
        }

        public string BeltOpacity
        {
            get
            {
                return SchoolBussinessLogic.Current.SelectedApp.school.app.BeltsOpacity;
            }
        }

        public string BeltsFontColor
        {
            get
            {
                return SchoolBussinessLogic.Current.SelectedApp.school.app.curriculum.BackgroundColor;
            }
        }

        public string FontColor
        {
            get
            {
                return SchoolBussinessLogic.Current.SelectedApp.school.app.curriculum.FontColor;
            }
        }

        public string FontSize
        {
            get
            {
                return SchoolBussinessLogic.Current.SelectedApp.school.app.curriculum.FontSize;
            }
        }

        public Models.Tab AppTab
        {
            get
            {
                return SchoolsDataSource.Current.Tab;
            }
        }

        public void LoadBelts()
        {
            // When the data source has no belt items, Belts keeps whatever collection it held
            // before.
            if (SchoolsDataSource.Current.BeltItems != null)
            {
                ObservableCollection<Beltitem> objitem = new ObservableCollection<Beltitem>();
                // Enumerable.Reverse yields a reversed sequence without altering the source, so
                // items [White, Yellow, Black] become Belts [Black, Yellow, White].
                foreach (var item in Enumerable.Reverse(SchoolsDataSource.Current.BeltItems))
                {
                    objitem.Add(item);
                }
                Belts = objitem;
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                // A new Command is built on each read of this property.
                return new Command(async () =>
                {
                    IsRefreshing = true;
                    UserDialogs.Instance.ShowLoading("Checking for updates...",MaskType.Clear);
                    // The stored settings entry keyed "AppXml" plus the selected app id is deleted
                    // before GetApp is called for that id with true.
                    PersistantData.Current.DeleteSettings("AppXml" + PersistantData.Current.SelectedAppId);
                    var appResponse = await SchoolsDataSource.Current.GetApp(PersistantData.Current.SelectedAppId, true);

                    SchoolBussinessLogic.Current.SelectedApp = appResponse;

                    // Belts is rebuilt only after the fresh app has been stored as the selected
                    // app; then the dialog is hidden and IsRefreshing is cleared.
                    LoadBelts();
                    UserDialogs.Instance.HideLoading();
                    IsRefreshing = false;
                });
            }
        }
        
    }
}
