/*
 * A component that holds a tile and a highlight object, with no behaviour of its own.
 */
using Lorsalio;
using Lorsalio.Localisation;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class SimpleTileView : MonoBehaviour
    {
        public Tile Tile { get; set; }
        public GameObject Highlight { get; set; }
    }
}
