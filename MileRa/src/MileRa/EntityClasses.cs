/*
 * Names entity classes; None has an explicit value, so default(EntityClasses), which is zero, is
 * not None.
 */
namespace MileRa {
	public enum EntityClasses : int {
		None = -1225125244,
		Resource = -2057463899,
		Research = 1848062833,
		Military = 2074255019,
	}
}
