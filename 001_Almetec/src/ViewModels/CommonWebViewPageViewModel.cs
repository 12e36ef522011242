/*
 * Empty view model for the common web view page, with no members.
 */
namespace Almetec.ViewModels
{
    public class CommonWebViewPageViewModel : ViewModelBase
    {
    }
}
