/*
 * Holds the room search MessengerPage runs when shown; with the empty constructor the string stays
 * empty, so SearchAndOpen does nothing.
 */
using System;
using Lorsalio.UI;

namespace MileRa
{
	[Serializable]
	public class MessengerPageParameters : GuiPageParameters
	{
		public MessengerPageRoomSearchType roomOpenSearchType;
		public string roomOpenSearchString = string.Empty;

		public MessengerPageParameters()
		{
		}

		public MessengerPageParameters(MessengerPageRoomSearchType searchType, string searchString)
		{
			roomOpenSearchString = searchString;
			roomOpenSearchType = searchType;
		}
	}
}
