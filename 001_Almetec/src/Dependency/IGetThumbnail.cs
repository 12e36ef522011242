/*
 * Contract that returns thumbnail bytes for a given media file.
 */
using Plugin.Media.Abstractions;

namespace Almetec.Dependency
{
	public interface IGetThumbnail
	{
		byte[] getThumbnail(MediaFile file);
	}
}
