/*
 * Unity component holding an auction sort type, set in the Inspector, defaulting to time
 * ascending.
 */
using UnityEngine;
using MileRa;

public class AuctionSortData : MonoBehaviour
{
    [SerializeField]
    public AuctionSortTypes SortType = AuctionSortTypes.TimeAscending;
}
