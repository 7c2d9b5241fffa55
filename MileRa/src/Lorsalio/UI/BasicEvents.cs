/*
 * Fires one inspector-wired event whenever the component is enabled and another whenever it is
 * disabled, so scene setup can react to activation.
 */
using UnityEngine;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Events/Basic Events")]
    public class BasicEvents : MonoBehaviour {
        [SerializeField]
        UnityEngine.Events.UnityEvent m_onEnable = new UnityEngine.Events.UnityEvent();
        [SerializeField]
        UnityEngine.Events.UnityEvent m_onDisable = new UnityEngine.Events.UnityEvent();

        protected void OnEnable() {
            m_onEnable.Invoke();
        }

        protected void OnDisable() {
            m_onDisable.Invoke();
        }
    }
}
