
/*
 * Three entrenchment kinds, each pinned to a fixed explicit integer value.
 */
using ProtoBuf;
using UnityEngine;
namespace MileRa
{
public enum EntrenchmentTypes
{
Emergency = -1646202867,
Daily = -2043242971,
Holiday = 471905233
}
}
