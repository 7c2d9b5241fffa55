/*
 * Spine blend modes numbered from 0, so normal is the default value.
 */
namespace Spine
{
	public enum BlendMode
	{
		normal,
		additive,
		multiply,
		screen
	}
}
