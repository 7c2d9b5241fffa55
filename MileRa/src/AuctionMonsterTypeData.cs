/*
 * Unity component holding a monster type, set in the Inspector, defaulting to Beast.
 */
using UnityEngine;

public class AuctionMonsterTypeData : MonoBehaviour
{
    [SerializeField]
    public MileRa.MonsterTypes Type = MileRa.MonsterTypes.Beast;
}
