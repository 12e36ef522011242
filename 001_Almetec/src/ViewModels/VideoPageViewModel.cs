/*
 * Holds the URL of the video being shown and notifies bindings when it changes.
 */
namespace Almetec.ViewModels
{
    public class VideoPageViewModel:ViewModelBase
    {
        private string _currentVedioUrl;

        public string CurrentVedioUrl
        {
            get
            {
                return _currentVedioUrl;
            }
            set
            {
                SetProperty(ref _currentVedioUrl, value);
            }
        }
    }
}
