/*
 * Radio group for alliance sub-page buttons, matching a button when its SubPage enum value equals
 * the integer sub-page given.
 */
using Lorsalio.ChatServer;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
public class AllianceMenuRadioHandler : ButtonRadioHandler<AllianceMenuSubPageButtonHandler>
{
    protected override bool HandlerMatch(int subPage, AllianceMenuSubPageButtonHandler handler)
    {
        return (int)handler.SubPage == subPage;
    }
}
}
