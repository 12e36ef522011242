/*
 * Contract that asynchronously returns a picked video file as a string.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FormsVideoLibrary
{
    public interface IVideoPicker
    {
        Task<string> GetVideoFileAsync();
    }
}
