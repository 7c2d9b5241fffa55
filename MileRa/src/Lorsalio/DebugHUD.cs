/*
 * Holds an inspector-assigned array of GameObjects; its Awake has no body.
 */
using UnityEngine;

namespace Lorsalio
{
    public class DebugHUD : MonoBehaviour
    {
        [SerializeField]
        GameObject[] m_hudElements;

        void Awake()
        {
        }
    }
}
