/*
 * Audio contract: play from a URL, then resume, pause or stop.
 */
using Xamarin.Forms;

namespace Almetec.Dependency
{
    public interface IAudio
    {
        void PlayAudioFile(string url);
        void ContinuePlaying();
        void Pause();
        void Stop();
    }
}
