/*
 * Wraps one server global setting. Type, labels, images and value type are fixed at construction,
 * while the value is kept as a raw string.
 */
using System.Collections.Generic;
using Lorsalio.Server;
using UnityEngine;

namespace MileRa
{
  public class SettingDefinition
  {
    public string Value { get; private set; }
    public readonly GlobalSettings Type;
    public readonly Dictionary<LabelTypes, Strings> Labels;
    public readonly Dictionary<ImageTypes, int> Images;
    public readonly ValueTypes ValueType;

    public SettingDefinition(Lorsalio.Server.Settings settingDef)
    {
      Value = settingDef.value;
      Type = (GlobalSettings)settingDef.type;
      Images = settingDef.image.ToDictionary();
      Labels = settingDef.label.ToDictionary();
      ValueType = (ValueTypes)settingDef.valueType;
    }

    /// <summary>
    /// This is the only way to change Value after construction; callers parse the string
    /// themselves.
    /// </summary>
    public void SetValue(string newValue)
    {
      this.Value = newValue;
    }
  }
}
