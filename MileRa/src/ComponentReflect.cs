/*
 * Holds one component reference that is serialized so it can be assigned in the inspector.
 */
using UnityEngine;

public class ComponentReflect : MonoBehaviour
{
	[SerializeField]
	Component m_component;
}
