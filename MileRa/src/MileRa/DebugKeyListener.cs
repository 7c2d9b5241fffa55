/*
 * Declares an empty behaviour with no members or engine callbacks.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
  public class DebugKeyListener : MonoBehaviour
  {
  }
}
