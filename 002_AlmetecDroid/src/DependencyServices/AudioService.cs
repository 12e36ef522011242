/*
 * Holds at most one Android MediaPlayer. Each PlayAudioFile releases the previous player, prepares
 * the new url in the background and starts playback from the Prepared event.
 */
using Almetec.Dependency;
using Android.Media;

namespace Almetec.Droid.DependencyServices
{
    /// <summary>
    /// Plays audio from a url with Android's MediaPlayer, one file at a time.
    /// </summary>
    public class AudioService : IAudio
    {
        private MediaPlayer player;

        public void PlayAudioFile(string url)
        {
            Stop();
            player = new MediaPlayer();
            // Start waits for the Prepared event because PrepareAsync returns before the source is
            // ready.
            player.Prepared += (sender, e) => ((MediaPlayer)sender).Start();
            player.SetDataSource(url);
            player.PrepareAsync();
        }

        public void ContinuePlaying()
        {
            // Does nothing before the first play or after Stop.
            player?.Start();
        }

        public void Pause()
        {
            player?.Pause();
        }

        public void Stop()
        {
            if (player == null)
                return;
            player.Stop();
            // Release frees the player's native resources, and clearing the field turns later
            // calls into no-ops.
            player.Release();
            player = null;
        }
    }
}
