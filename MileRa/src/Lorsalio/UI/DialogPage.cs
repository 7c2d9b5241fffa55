/*
 * GuiPage subclass that declares no members of its own.
 */
using UnityEngine;

namespace Lorsalio.UI {
  public class DialogPage : GuiPage {
  }
}
