using System;
using UnityEngine;

namespace Lorsalio.Utils
{
    /// <summary>
    /// 32 on/off bits, one per index. With a plain (non-flags) enum, bit n stands for the member
    /// whose value is n.
    /// </summary>
    [Serializable]
    public struct BitFlags32
    {
        [SerializeField] int m_bits;

        public static explicit operator BitFlags32(int bits)
        {
            return new BitFlags32 { m_bits = bits };
        }

        /// <summary>
        /// The bits of every member of a plain enum set.
        /// </summary>
        public static int AllSelectedNonFlags<T>()
        {
            int bits = 0;
            foreach (object value in Enum.GetValues(typeof(T)))
            {
                bits |= 1 << Convert.ToInt32(value);
            }
            return bits;
        }

        public bool isIndexSet(int index)
        {
            return (m_bits & (1 << index)) != 0;
        }
    }
}
