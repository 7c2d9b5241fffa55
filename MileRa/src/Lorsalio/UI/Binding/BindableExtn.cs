/*
 * Replaces a list-valued bindable's value only when the new list differs element by element under
 * the default equality comparer, so an unchanged list causes no assignment.
 */
using System;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding
{
    public static class BindableExtn
    {
        /// <summary>
        /// Sets the list if the values inside the list are different
        /// </summary>
        public static void SetListValue<ValueT>(this Bindable<List<ValueT>> source, List<ValueT> value)
        {
            bool listSame = false;
            List<ValueT> current = source.Value;
            
            if (current != null && current.Count == value.Count)
            {
                listSame = true;
                for (int i = 0; i < current.Count; i++)
                {
                    if (!EqualityComparer<ValueT>.Default.Equals(current[i], value[i]))
                    {
                        listSame = false;
                        break;
                    }
                }
            }
    
            if (listSame == false)
            {
                // Stores a copy, so later edits to the caller's list don't alter the stored one.
                List<ValueT> nextList = new List<ValueT>(value);
                source.Value = nextList;
            }
        }
    }
}
