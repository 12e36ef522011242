/*
 * Exposes the shared data source's current tab, read live on each access, and a selected app that
 * notifies bound views when changed.
 */
using Almetec.Models;
using Almetec.DataAccess;
using Almetec.Utilities;

namespace Almetec.ViewModels
{
    public class SocialMediaViewModel : ViewModelBase
    {
        private AlmetecRoot _selectedApp;

        public Tab AppTab { get => SchoolsDataSource.Current.Tab; }

        public AlmetecRoot SelectedApp { get => _selectedApp; set => SetProperty(ref _selectedApp, value); }

        public SocialMediaViewModel() { }
    }
}
