/*
 * Contract exposing a player's settable status and duration.
 */
using System;
using Xamarin.Forms;

namespace FormsVideoLibrary
{
    public interface IVideoPlayerController
    {
        VideoStatus Status { get; set; }
        TimeSpan Duration { get; set; }

    }
}
