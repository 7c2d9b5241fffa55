/*
 * A radio button matches a page when its SubPage, cast to int, equals that page number.
 */
using Lorsalio.UI;

namespace MileRa {

	public class MapOverviewSubPageRadioHandler : ButtonRadioHandler<MapOverviewSubPageButtonHandler> {
		protected override bool HandlerMatch(int subPage, MapOverviewSubPageButtonHandler handler) {
			return ((int)handler.SubPage == subPage);
		}
	}
}
