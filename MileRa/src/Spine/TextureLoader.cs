/*
 * Contract for loading a texture for an atlas page from a path and releasing it; the texture is
 * typed only as object.
 */
namespace Spine
{
	public interface TextureLoader
	{
		void Load(AtlasPage page, string path);

		void Unload(object texture);
	}
}
