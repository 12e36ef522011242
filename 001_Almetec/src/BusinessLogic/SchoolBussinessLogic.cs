/*
 * Two settable values: a background image string and a selected app record.
 */
using Almetec.Models;
using Almetec.Utilities;

namespace Almetec.BusinessLogic
{
    public class SchoolBussinessLogic : SingletonBase<SchoolBussinessLogic>
    {
		public string SchoolBackgroundImage { get; set; }
		public AlmetecRoot SelectedApp { get; set; }
    }
}
