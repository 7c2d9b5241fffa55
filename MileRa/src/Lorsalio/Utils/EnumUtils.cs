using System;

namespace Lorsalio.Utils
{
    public static class EnumUtils
    {
        /// <summary>
        /// A new array of the enum's values, in order of value.
        /// </summary>
        public static T[] GetValues<T>()
        {
            return (T[])Enum.GetValues(typeof(T));
        }
    }
}
