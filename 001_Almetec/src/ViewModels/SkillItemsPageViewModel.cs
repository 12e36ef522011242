/*
 * Prepares one selected skill's items and the page's styling for display. Setting SelectedSkills
 * rebuilds SkillItems in reverse order and copies the skill's background image and color code onto
 * every item. The opacities, fonts and tab come from the selected app in SchoolBussinessLogic and
 * are read on each access.
 */
using Almetec.BusinessLogic;
using Almetec.Models;
using Almetec.Utilities;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Almetec.ViewModels
{
    public class SkillItemsPageViewModel : ViewModelBase
    {
        public string BackgroundImage { get; set; }
        Skills _selectedSkills;

        public Skills SelectedSkills
        {
            get { return _selectedSkills; }
            set
            {
                SetProperty(ref _selectedSkills, value);
                ObservableCollection<Skillitem> SkillItemsList = new ObservableCollection<Skillitem>();
                // A null skill item list gives an empty SkillItems. A null skill itself throws.
                if (_selectedSkills.skillitem != null)
                {
                    // Items are added last-first, so a skill with items A, B, C yields SkillItems
                    // C, B, A. The item objects themselves are modified, so the skill's own list
                    // sees the copied values too.
                    foreach (var item in _selectedSkills.skillitem.Reverse())
                    {
                        item.backgroundImage = _selectedSkills.backgroundImage;
                        item.colorcode = _selectedSkills.colorcode;
                        SkillItemsList.Add(item);
                        
                    }
                }
                // A new collection is assigned each time, so the previous list is replaced rather
                // than cleared.
                SkillItems = SkillItemsList;
            }
        }
        ObservableCollection<Skillitem> _skillItems;

        public ObservableCollection<Skillitem> SkillItems
        {
            get { return _skillItems; }
            set { SetProperty(ref _skillItems, value); }
        }
        public AlmetecRoot SelectedApp
        {
            get
            {
                return SingletonBase<SchoolBussinessLogic>.Current.SelectedApp;
            }
        }

        /// <summary>
        /// Picks the skill's own page background first, then the school background, then
        /// GetDefaultBackground. SelectedSkills must be set before this is read.
        /// </summary>
        public string AppBackgroundImage
        {
            get
            {
                if (string.IsNullOrEmpty(_selectedSkills.pageBackgroundImage))
                {

                    if (string.IsNullOrEmpty(SingletonBase<SchoolBussinessLogic>.Current.SchoolBackgroundImage))
                    {
                        return GetDefaultBackground;
                    }
                    return SingletonBase<SchoolBussinessLogic>.Current.SchoolBackgroundImage;
                }
                return _selectedSkills.pageBackgroundImage;
            }
        }

        /// <summary>
        /// These properties read through SelectedApp.school.app on each access, so they follow
        /// whichever app SchoolBussinessLogic currently holds.
        /// </summary>
        public string BackgroundOpacity
        {
            get
            {
                return SingletonBase<SchoolBussinessLogic>.Current.SelectedApp.school.app.BackgroundOpacity;
            }

        }
        public string BeltOpacity
        {
            get
            {
                return SingletonBase<SchoolBussinessLogic>.Current.SelectedApp.school.app.BeltsOpacity;
            }

        }
        /// <summary>
        /// The value returned is the curriculum's BackgroundColor.
        /// </summary>
        public string BeltsFontColor
        {
            get
            {
                return SingletonBase<SchoolBussinessLogic>.Current.SelectedApp.school.app.curriculum.BackgroundColor;
            }

        }
        public string FontColor
        {
            get
            {
                return SingletonBase<SchoolBussinessLogic>.Current.SelectedApp.school.app.curriculum.FontColor;
            }

        }
        public string FontSize
        {
            get
            {
                return SingletonBase<SchoolBussinessLogic>.Current.SelectedApp.school.app.curriculum.FontSize;
            }
        }
        public Tab AppTab
        {
            get
            {
                return SingletonBase<SchoolBussinessLogic>.Current.SelectedApp.school.tab;
            }
        }
    }
}
