/*
 * Specialises the generic ViewManager for Card items shown through CardView.
 */
using UnityEngine;

namespace MileRa
{
    public class CardViewManager : ViewManager<CardView, Card, CardViewManager>
    {
    }
}
