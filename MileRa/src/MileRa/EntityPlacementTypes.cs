
/*
 * Named placement kinds for entities, each pinned to an explicit integer value.
 */
using ProtoBuf;
using UnityEngine;
namespace MileRa
{
public enum EntityPlacementTypes
{
Inner = 1704605318,
Outer = 2087925022,
PreExisting = 1592237806,
Obstruction = -70277492,
Attackable = -578770202,
MapBuildable = 1730203166,
MapNonBuildable = 878734268
}
}
