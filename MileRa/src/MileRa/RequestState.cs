/*
 * Tracks a request's outcome; Requesting is 0, the default value.
 */
namespace MileRa {
	public enum RequestState {
		Requesting = 0,
		Success = 1,
		Fail = 2,
	}
}
