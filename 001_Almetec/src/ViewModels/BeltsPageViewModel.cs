/*
 * Supplies the belts page with its background image: the selected school's background when one is
 * set, otherwise the default background from ViewModelBase.
 */
using Almetec.BusinessLogic;
using Almetec.Models;
using Almetec.Utilities;
using MvvmHelpers;
using Newtonsoft.Json;
using System.Resources;
using Xamarin.Forms;
using Acr.UserDialogs;
using System.Net.Http;
namespace Almetec.ViewModels
{
    public class BeltsPageViewModel : ViewModelBase
    {
        public string AppBackgroundImage
        {
            get
            {
                // An empty string counts as unset, the same as null.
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
    }
}
