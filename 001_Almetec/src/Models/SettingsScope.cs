/*
 * Three setting scopes: application, manifest or device.
 */
using Xamarin.Forms;

namespace Almetec.Models
{
    public enum SettingsScope
    {
        Application,
        Manifest,
        Device,
    }
}
