/*
 * Abstract base for alert components: subclasses implement Collect, and the tile binding and the
 * ready and complete callbacks start as empty delegates.
 */
using Lorsalio.UI.Binding;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileRa
{
    public abstract class Alert : MonoBehaviour
    {
        public abstract void Collect();
        public Bindable<CityTile> Tile = new Bindable<CityTile>();
        public Action OnAlertReady = () => { };
        public Action OnAlertComplete = () => { };
    }
}
