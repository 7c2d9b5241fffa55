using System.Collections.Generic;
using UnityEngine;
using Lorsalio.Utils;

namespace Lorsalio.UI
{
  ///<summary>This scriptable object allows mapping different GuiPageIdentifiers to different scene names within the Unity project.
  ///This allows the identifiers to remain stable while the actual scene names can be changed, if needed.</summary>
  public class SceneIdentifierMapper : ScriptableObject
  {
    /// <summary>
    /// AssetCRC hashes this name, so renaming the constant changes the CRC.
    /// </summary>
    public const string AssetName = "SceneIdentifierMapper";
    public static int AssetCRC => CRCUtils.GenerateInt(AssetName);

    [SerializeField]
    List<SceneMapping> scenes = new List<SceneMapping>();

    [System.Serializable]
    private class SceneMapping
    {
      public GuiPageIdentifier Identifier;
      public string Name;

      public SceneMapping(GuiPageIdentifier identifier)
      {
        Identifier = identifier;
        // The default scene name is the identifier's own enum name until edited in the asset.
        Name = identifier.ToString();
      }
    }


    public string GetSceneName(GuiPageIdentifier identifier)
    {
      // Linear search; with duplicate identifiers the first entry wins.
      foreach (var i in scenes)
      {
        if (i.Identifier == identifier)
          return i.Name;
      }
      // An unmapped identifier throws instead of returning null, so a missing entry shows up
      // straight away.
      throw new System.Exception("No matching identifier found in mapper for " + identifier.ToString());
    }
  }
}
