/*
 * Prepares one belt's details for display. Setting SelectedBeltItem builds SkillList from that
 * belt's skills in reverse order, stamping each skill with the belt's image and colour code. The
 * other properties read styling and the tab straight from SchoolBussinessLogic.Current.SelectedApp
 * on each get.
 */
using Almetec.BusinessLogic;
using Almetec.Models;
using Almetec.Utilities;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Almetec.ViewModels
{
    public class BeltItemDetailsPageViewModel : ViewModelBase
    {
        private Beltitem _selectedBeltItem;
        public Beltitem SelectedBeltItem
        {
            get { return _selectedBeltItem; }
            set
            {
                // The value is stored before the skill list is built. A null value passes
                // SetProperty but then throws NullReferenceException at the skills check. If the
                // belt has no skills, SkillList keeps its earlier value.
                SetProperty(ref _selectedBeltItem, value, "SelectedBeltItem");
                var skillList = new ObservableCollection<Skills>();
                if (_selectedBeltItem.skills != null)
                {
                    // Reverse puts the last skill first. The assignments below change the skill
                    // objects themselves, so any other holder of them also sees the belt's image
                    // and colour code.
                    foreach( var skill in _selectedBeltItem.skills.Reverse())
                    {
                        skill.backgroundImage = _selectedBeltItem.image;
                        skill.colorcode = _selectedBeltItem.colorcode;
                        skillList.Add(skill);
                    }
                    SkillList = skillList;
                }

            }
        }
        private ObservableCollection<Skills> _skillList;
        public ObservableCollection<Skills> SkillList
        {
            get { return _skillList; }
            set { SetProperty(ref _skillList, value, "SkillList"); }
        }
        public AlmetecRoot SelectedApp
        {
            get { return SchoolBussinessLogic.Current.SelectedApp; }
        }
        public string AppBackgroundImage
        {
            get
            {
                // Order of choice: the belt's backgroundImage, then the school's background image,
                // then GetDefaultBackground.
                if (string.IsNullOrEmpty(SelectedBeltItem?.backgroundImage))
                {
                    if (string.IsNullOrEmpty(SchoolBussinessLogic.Current.SchoolBackgroundImage))
                    {
                        return GetDefaultBackground;
                    }

                    return SchoolBussinessLogic.Current.SchoolBackgroundImage;
                }


                return SelectedBeltItem?.backgroundImage;
            }
        }
        public string BackgroundOpacity
        {
            // These getters follow the SelectedApp.school.app chain with no null checks, so a
            // missing link throws.
            get { return SchoolBussinessLogic.Current.SelectedApp.school.app.BackgroundOpacity; }
        }
        public string BeltOpacity
        {
            get { return SchoolBussinessLogic.Current.SelectedApp.school.app.BeltsOpacity; }
        }
        public string BeltsFontColor
        {
            // Returns the curriculum's BackgroundColor value under this name.
            get { return SchoolBussinessLogic.Current.SelectedApp.school.app.curriculum.BackgroundColor; }
        }
        public string FontColor
        {
            get { return SchoolBussinessLogic.Current.SelectedApp.school.app.curriculum.FontColor; }
        }
        public string FontSize
        {
            get { return SchoolBussinessLogic.Current.SelectedApp.school.app.curriculum.FontSize; }
        }       
        public Tab AppTab
        {
            get { return SchoolBussinessLogic.Current.SelectedApp.school.tab; }
        }

    }

}
