/*
 * Keeps a stack of reusable T instances. The constructor fills it with startSize new items, and
 * AllocateItem takes the most recently added one. When the stack is empty, AllocateItem first adds
 * growSize fresh items and then tries again. ReleaseItem pushes an item back without checking
 * where it came from, so releasing one instance twice lets it be handed out twice.
 */
using System.Collections.Generic;

namespace MileRa
{
    public class GenericPool<T> where T : new()
    {
        private List<T> thePool;
        int growSize;

        public GenericPool(int startSize, int growSize)
        {
            this.growSize = growSize;
            thePool = new List<T>(startSize);
            GrowPool(startSize);
        }

        public T AllocateItem()
        {
            if (thePool.Count > 0)
            {
                int lastIndex = thePool.Count - 1;
                T itemAtIndex = thePool[lastIndex];
                thePool.RemoveAt(lastIndex);
                return itemAtIndex;
            }

            GrowPool(growSize);
            return AllocateItem();
        }

        public void ReleaseItem(T item)
        {
            thePool.Add(item);
        }

        void GrowPool(int itemsToAdd)
        {
            for (int i = 0; i < itemsToAdd; i++)
                thePool.Add(new T());
        }
    }
}
