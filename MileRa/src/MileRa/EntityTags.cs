
/*
 * Tags an entity can carry, mostly research prerequisites, plus None.
 */
using ProtoBuf;
using UnityEngine;
namespace MileRa
{
public enum EntityTags
{
ResearchBugsPrerequisite = -537964737,
ResearchBeastsPrerequisite = 554583537,
ResearchDemihumansPrerequisite = 1929049067,
ResearchUndeadPrerequisite = 1823302591,
ResearchCryptidsPrerequisite = -1009867531,
ResearchGiantsPrerequisite = -394223356,
ResearchDemonsPrerequisite = 1027799776,
ResearchDragonsPrerequisite = 371345369,
ResearchArkPrerequisite = 590102138,
/// <summary>
/// Same integer as EntrenchmentPhaseTypes.None, so casting through int between the two enums keeps
/// None.
/// </summary>
None = -1225125244
}
}
