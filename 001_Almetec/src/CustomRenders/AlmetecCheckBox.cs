using Xamarin.Forms;

namespace Almetec.CustomRenders
{
    /// <summary>
    /// A CheckBox that also answers to Checked, which mirrors IsChecked both ways.
    /// </summary>
    public class AlmetecCheckBox : CheckBox
    {
        public bool Checked
        {
            get { return IsChecked; }
            set { IsChecked = value; }
        }

        public AlmetecCheckBox()
        {
        }
    }
}
