
/*
 * Task kinds for phase start and end, and toasts announcing either soon.
 */
using ProtoBuf;
using UnityEngine;
namespace MileRa
{
public enum EntrenchmentTaskTypes
{
PhaseStart = -960791942,
PhaseEnd = -965180230,
PhaseEndSoonToast = -1403896747,
PhaseStartSoonToast = 58834035
}
}
