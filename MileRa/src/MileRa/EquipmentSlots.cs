/*
 * Body slots for equipment plus Invalid; no member is 0, so default(EquipmentSlots) matches none.
 */
using ProtoBuf;
using UnityEngine;
namespace MileRa
{
public enum EquipmentSlots
{
Head = 1855579351,
Torso = 804553162,
Hands = 1854213815,
Legs = 879907265,
Feet = -140687740,
Invalid = 992181093
}
}
