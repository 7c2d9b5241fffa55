
/*
 * Phase states of an entrenchment, declared Preparation to Cooldown, plus None.
 */
using ProtoBuf;
using UnityEngine;
namespace MileRa
{
public enum EntrenchmentPhaseTypes
{
None = -1225125244,
Preparation = -1962096669,
Active = 1142539387,
Recovery = -896536454,
Cooldown = -407941270
}
}
