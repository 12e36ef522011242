/*
 * Code-behind for the light theme dictionary; the constructor loads its XAML resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Styles
{
    public partial class LightTheme : ResourceDictionary
    {
        public LightTheme()
        {
            InitializeComponent();
        }
    }
}
