/*
 * Pages a filtered list. Setting Items keeps only the entries IncludeItem accepts, orders them
 * with SortAllItems and shows the first page. The page methods copy one slice of AllItems into
 * items. PageIndex is 1-based and maxItems is the page size, with any value that isn't positive
 * treated as 1.
 */
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public abstract class VisibilityPageView<T, TItem> : VisibilityListView<T, TItem> where T : ItemView<TItem>
    {
        public readonly Bindable<int> PageIndex = new Bindable<int>();
        public readonly Bindable<int> NumPages = new Bindable<int>();

        protected List<TItem> AllItems = new List<TItem>();

        public override List<TItem> Items
        {
            // The getter returns the current page, not the full filtered list.
            get { return items; }
            set
            {
                AllItems.Clear();
                if (value != null)
                {
                    for (int i = 0; i < value.Count; i++)
                    {
                        var item = value[i];
                        if (IncludeItem(item))
                        {
                            AllItems.Add(item);
                        }
                    }
                }

                SortAllItems();

                PageIndex.Value = 1;
                var perPage = maxItems > 0 ? maxItems : 1;
                // Example: 11 items with maxItems 5 give 3 pages; an empty list still counts as
                // one page.
                NumPages.Value = Mathf.Max(Mathf.CeilToInt(AllItems.Count / (float)perPage), 1);

                PopulatePage();
            }
        }

        public void SetPageFromItem(TItem item)
        {
            if (maxItems > 0)
            {
                var allIndex = AllItems.IndexOf(item);
                if(allIndex >= 0)
                {
                    // Example: the item at index 7 with maxItems 5 is on zero-based page 1, shown
                    // as PageIndex 2.
                    SetPage(allIndex/maxItems);
                }
            }
        }

        public void NextPage()
        {
            if (NumPages.Value > 0)
            {
                var page = (PageIndex.Value - 1);
                // Wraps around: from page 3 of 3 the next page is 1, and PrevPage goes from 1 back
                // to 3.
                page = (page + 1) % NumPages.Value;
                PageIndex.Value = page + 1;
                PopulatePage();
            }
        }

        public void PrevPage()
        {
            if (NumPages.Value > 0)
            {
                var page = (PageIndex.Value - 1);
                page = (page - 1 + NumPages.Value) % NumPages.Value;
                PageIndex.Value = page + 1;
                PopulatePage();
            }
        }

        private void SetPage(int pageIndex)
        {
            if(pageIndex >= 0 && pageIndex < NumPages.Value)
            {
                // Out-of-range or unchanged pages are ignored, so the page is not repopulated.
                if(PageIndex.Value != pageIndex+1)
                {
                    PageIndex.Value = pageIndex + 1;
                    PopulatePage();
                }
            }
        }

        private void PopulatePage()
        {
            items.Clear();

            // startIndex holds the total count, which clamps the slice; page 3 of 11 items at 5
            // per page takes only index 10.
            var startIndex = AllItems.Count;
            var perPage = maxItems > 0 ? maxItems : 1;
            var offset = Mathf.Min((PageIndex.Value - 1) * perPage, startIndex);
            var end = Mathf.Min(PageIndex.Value * perPage, startIndex);
            for (int i = offset; i < end; i++)
            {
                var item = AllItems[i];
                items.Add(item);
            }

            Refresh();
        }

        /// <summary>
        /// Hook for subclasses to order AllItems before paging; it does nothing here.
        /// </summary>
        protected virtual void SortAllItems() { }
    }
}
