using System;

namespace MileRa
{
    /// <summary>
    /// The value a bound field shows in the editor, where no game data fills it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EditorValueAttribute : Attribute
    {
        public readonly object Value;

        public EditorValueAttribute(object value)
        {
            Value = value;
        }
    }
}
