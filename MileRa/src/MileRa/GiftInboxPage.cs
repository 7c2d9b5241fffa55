/*
 * Paged view of the gift inbox that slices GiftState's sorted gifts into pages of giftsPerPage and
 * publishes the current slice as a new list. While the page is shown it subscribes to gift state
 * updates, so any change rebuilds the slice, and OnHide unsubscribes. Page numbers are 1-based and
 * are clamped to the page count on every rebuild.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using Lorsalio.Server;

namespace MileRa
{
    using System.Linq;

    public class GiftInboxPage : GuiPageContent
    {
        [SerializeField]
        private int giftsPerPage = 20;

        public readonly Bindable<int> CurrentPage = new Bindable<int>();
        public readonly Bindable<int> PageCount = new Bindable<int>();
        public Bindable<List<Gift>> CurrentPageGifts = new Bindable<List<Gift>>();

        public override void OnShow(GuiPageParameters parameters)
        {
            GiftState._onUpdateGiftState += RepopulateContent;

            RepopulateContent();
        }

        private void UpdatePageCount()
        {
            // There is always at least one page, even with no gifts; for example, 41 gifts at 20
            // per page gives 3 pages.
            PageCount.Value = Mathf.Max(Mathf.CeilToInt((float)GiftState.Instance.SortedGifts.Count / giftsPerPage), 1);
            CurrentPage.Value = Mathf.Max(1, Mathf.Min(CurrentPage.Value, PageCount.Value));
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            GiftState._onUpdateGiftState -= RepopulateContent;
        }

        public void NextPage()
        {
            // Moving past the last page wraps to page 1, while PreviousPage stops at page 1.
            CurrentPage.Value = CurrentPage.Value + 1;
            if (CurrentPage.Value > PageCount.Value)
            {
                CurrentPage.Value = 1;
            }
            RepopulateContent();
        }

        public void PreviousPage()
        {
            CurrentPage.Value = CurrentPage.Value - 1;
            if (CurrentPage.Value < 1)
            {
                CurrentPage.Value = 1;
            }
            RepopulateContent();
        }

        private void RepopulateContent()
        {
            UpdatePageCount();

            var list = new List<Gift>();
            // Page 3 at 20 per page covers indices 40 to 59, cut short at the end of the list.
            int startIdx = (CurrentPage.Value - 1) * giftsPerPage;
            int endIdx = Mathf.Min(startIdx + giftsPerPage, GiftState.Instance.SortedGifts.Count);
            for (var i = startIdx; i < endIdx; i++)
            {
                list.Add(GiftState.Instance.SortedGifts[i]);
            }
            CurrentPageGifts.Value = list;
        }
    }
}
