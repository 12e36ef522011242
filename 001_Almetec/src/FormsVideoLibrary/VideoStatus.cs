/*
 * Player states: not ready, playing or paused.
 */
using Xamarin.Forms;

namespace FormsVideoLibrary
{
    public enum VideoStatus
    {
        NotReady,
        Playing,
        Paused
    }
}
