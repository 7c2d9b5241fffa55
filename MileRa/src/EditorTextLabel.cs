using UnityEngine;
using UnityEngine.UI;

// ONLY USE THIS IN EDITOR, NEVER COMMIT WITH THIS COMPONENT ON
public class EditorTextLabel : MonoBehaviour
{}
