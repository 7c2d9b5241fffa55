using System;
using UnityEngine;

/// <summary>
/// Marks a field holding a hash enum (each member is CRCUtils.GenerateInt of its name), so the
/// inspector can list that enum's names for it.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class HashEnumAttribute : PropertyAttribute
{
    public readonly Type EnumType;

    public HashEnumAttribute(Type enumType)
    {
        EnumType = enumType;
    }
}
