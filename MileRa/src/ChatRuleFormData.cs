/*
 * Pairs a UI toggle with a chat room rule type, which defaults to AllianceOnly.
 */
using MileRa;
using UnityEngine;
using UnityEngine.UI;

public class ChatRuleFormData : MonoBehaviour
{
  #region Serialized Fields

  [SerializeField]
  public Toggle Toggle;

  [SerializeField]
  public CreateChatRoomView.RuleType RuleType = CreateChatRoomView.RuleType.AllianceOnly;

  #endregion
}
