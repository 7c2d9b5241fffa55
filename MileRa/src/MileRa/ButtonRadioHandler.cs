/*
 * Turns on the radio toggle whose button handler matches a sub page number, with the match rule
 * supplied by a subclass. The first call looks up one handler per toggle in toggleList and caches
 * them. SetSubPage turns on the first matching entry by index and changes nothing when none match.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
    public abstract class ButtonRadioHandler<T> : Lorsalio.RadioHandler where T : ButtonHandler
    {
        System.Collections.Generic.List<T> handlers;

        protected abstract bool HandlerMatch(int subPage, T handler);

        public void SetSubPage(int subPage)
        {
            PopulateHandlers();

            for(int i = 0; i < handlers.Count; ++i)
            {
                if (handlers[i] != null && HandlerMatch(subPage, handlers[i]))
                {
                    SetOn(i);
                    break;
                }
            }
        }

        private void PopulateHandlers()
        {
            if(handlers == null)
            {
                // Built in toggleList order so indices line up with SetOn; toggles without a T
                // component stay null and are skipped. The cache is never rebuilt.
                handlers = new System.Collections.Generic.List<T>(toggleList.Count);
                for (int i=0; i < toggleList.Count; ++i)
                {
                    handlers.Add(null);
                    handlers[i] = toggleList[i].toggleObject.gameObject.GetComponent<T>();
                }
            }
        }
    }
}
