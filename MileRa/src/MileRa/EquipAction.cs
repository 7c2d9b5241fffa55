
/*
 * Direction of an equipment change; Attach is 0, the enum's default value.
 */
using ProtoBuf;
using UnityEngine;
namespace MileRa
{
public enum EquipAction
{
Attach = 0,
Detach = 1
}
}
