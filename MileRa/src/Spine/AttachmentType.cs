/*
 * Spine attachment kinds with lowercase names, numbered from 0, so region is first.
 */
namespace Spine
{
	public enum AttachmentType
	{
		region,
		boundingbox,
		mesh,
		skinnedmesh
	}
}
