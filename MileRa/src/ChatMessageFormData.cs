/*
 * Holds inspector-assigned references to a chat form's message and participant input fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatMessageFormData : MonoBehaviour
{
  #region Serialized Fields

  [SerializeField]
  public InputField MessageField;

  [SerializeField]
  public InputField ParticipantField;

  #endregion
}
