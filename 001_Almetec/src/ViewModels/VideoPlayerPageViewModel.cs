/*
 * Drives a video player page from a selected skill, skill item and video. Setting SelectedSkills
 * fills SkillItems in reverse order. Setting SelectedSkillItem loads its videos into Vedios and
 * points CurrentVedioUrl at the first one. Setting SelectedVedioUrl switches CurrentVedioUrl to
 * that video. CurrentVedioUrl is the value the player follows, and both selections write to it.
 */
using Almetec.Models;
using Almetec.Utilities;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Almetec.BusinessLogic;

namespace Almetec.ViewModels
{
    public class VideoPlayerPageViewModel : ViewModelBase
    {
        public string BackgroundImage { get; set; }
        Skills _selectedSkills;

        /// <summary>
        /// Expects a skill whose skillitem list is non-null. Items are added last-first, so A, B, C
        /// becomes C, B, A. Unlike the skill items page, no background or color is copied onto the
        /// items.
        /// </summary>
        public Skills SelectedSkills
        {
            get { return _selectedSkills; }
            set
            {
                SetProperty(ref _selectedSkills, value);
                ObservableCollection<Skillitem> SkillItemsList = new ObservableCollection<Skillitem>();

                foreach (var item in _selectedSkills.skillitem.Reverse())
                {
                    SkillItemsList.Add(item);
                }
                SkillItems = SkillItemsList;

            }
        }
        Skillitem _selectedSkillItem;

        public Skillitem SelectedSkillItem
        {
            get { return _selectedSkillItem; }
            set
            {
                SetProperty(ref _selectedSkillItem, value);
                // With no videos the URL becomes an empty string. Otherwise the first video's URL
                // is used, and Vedios lists all of the videos in their original order.
                if (_selectedSkillItem.videos.Length > 0)
                    CurrentVedioUrl = _selectedSkillItem.videos[0].url;
                else
                    CurrentVedioUrl = "";
                ObservableCollection<Video> VideosList = new ObservableCollection<Video>();
                foreach (var item in _selectedSkillItem.videos)
                {
                    VideosList.Add(item);
                }
                Vedios = VideosList;
            }
        }

        ObservableCollection<Video> _vedios;
        public ObservableCollection<Video> Vedios
        {
            get { return _vedios; }
            set { SetProperty(ref _vedios, value); }
        }

        string _currentVedioUrl;
        public string CurrentVedioUrl
        {
            get { return _currentVedioUrl; }
            set { SetProperty(ref _currentVedioUrl, value); }
        }
        /// <summary>
        /// True only when running on Android.
        /// </summary>
        public bool IsFullScreenButtonRequired => Device.RuntimePlatform == "Android";

        Video _selectedVedioUrl;
        /// <summary>
        /// Copies the chosen video's url into CurrentVedioUrl, so a non-null video is expected.
        /// </summary>
        public Video SelectedVedioUrl
        {
            get { return _selectedVedioUrl; }
            set
            {
                SetProperty(ref _selectedVedioUrl, value);
                CurrentVedioUrl = SelectedVedioUrl.url;
            }
        }

        public ObservableCollection<Skillitem> SkillItems
        {
            get { return _skillItems; }
            set { SetProperty(ref _skillItems, value); }
        }
        ObservableCollection<Skillitem> _skillItems;

        /// <summary>
        /// Returns BackgroundImage when it is set, and otherwise GetDefaultBackground, which gives
        /// the school background or its fixed fallback.
        /// </summary>
        public string AppBackgroundImage
        {
            get
            {
                if (string.IsNullOrEmpty(BackgroundImage))
                {
                    if (string.IsNullOrEmpty(BackgroundImage))
                    {
                        return GetDefaultBackground;
                    }
                    return SingletonBase<SchoolBussinessLogic>.Current.SchoolBackgroundImage;
                }
                return BackgroundImage;
            }
        }
    }
}
