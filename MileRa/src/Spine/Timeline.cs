/*
 * Contract for a timeline that is applied to a skeleton between lastTime and time, with an events
 * list and an alpha value.
 */
namespace Spine
{
	public interface Timeline
	{
		void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> events, float alpha);
	}
}
