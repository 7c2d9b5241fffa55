/*
 * Generic component declaring a bindable list output and a write-only dictionary property.
 */
namespace Lorsalio.UI.Binding {
    using System.Collections.Generic;
    using UnityEngine;

    public class DictValueBinder<K, V> : MonoBehaviour {

        public Bindable<List<V>> Output;
        public Dictionary<K, V> Item {
            set {

            }
        }


    }
}
