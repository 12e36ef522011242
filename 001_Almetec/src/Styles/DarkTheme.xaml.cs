/*
 * Code-behind for the dark theme dictionary; the constructor loads its XAML resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Styles
{
    public partial class DarkTheme : ResourceDictionary
    {
        public DarkTheme()
        {
            InitializeComponent();
        }
    }
}
