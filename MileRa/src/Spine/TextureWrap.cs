/*
 * Texture wrap modes numbered from 0, so MirroredRepeat is the default value.
 */
namespace Spine
{
	public enum TextureWrap
	{
		MirroredRepeat,
		ClampToEdge,
		Repeat
	}
}
