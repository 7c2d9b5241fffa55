/*
 * String constants for layer names; the first five match the layers Unity defines by default.
 */
using UnityEngine;

namespace Lorsalio.Utils
{
  public class LayerNames
  {
    public const string Default = "Default";
    public const string TransparentFX = "TransparentFX";
    /// <summary>
    /// The value contains a space that the identifier lacks.
    /// </summary>
    public const string IgnoreRaycast = "Ignore Raycast";
    public const string Water = "Water";
    public const string UI = "UI";
    public const string Debug = "Debug";
    public const string Spine = "Spine";
    public const string Siege = "Siege";
    public const string UI_3D = "UI_3D";
    public const string Hero = "Hero";
    public const string UI_Render = "UI_Render";
  }
}
