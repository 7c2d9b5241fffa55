/*
 * Two Unity PropertyAttribute subclasses. Each one only stores the Type passed to its constructor
 * in the public field m_propType.
 */
using System;
using UnityEngine;

public class BitMaskAttribute : PropertyAttribute
{
    public Type m_propType;
    public BitMaskAttribute(Type aType)
    {
        m_propType = aType;
    }
}

public class BitMaskNonFlagsAttribute : PropertyAttribute
{
    public Type m_propType;
    public BitMaskNonFlagsAttribute(Type aType)
    {
        m_propType = aType;
    }
}
