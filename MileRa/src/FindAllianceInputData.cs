/*
 * Unity component holding the alliance search name input and its error label.
 */
using UnityEngine;
using UnityEngine.UI;

public class FindAllianceInputData : MonoBehaviour
{
    [SerializeField]
    public InputField InputName;
    [SerializeField]
    public Text ErrorLabel;
}
