/*
 * Binds NumberConditional to Color values as a menu node, adding no members.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Conditional/Number Conditional Colour")]
  public class NumberConditionalColour : NumberConditional<Color> { }
}
