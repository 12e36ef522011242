/*
 * Entry subclass with no added members, a distinct type for renderers.
 */
using Xamarin.Forms;

namespace Almetec.CustomRenders
{
    public class AlmetecLogEntry : Entry
    {
        public AlmetecLogEntry()
        {
        }
    }
}
