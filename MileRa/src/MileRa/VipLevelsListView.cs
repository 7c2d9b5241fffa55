/*
 * Builds one VipLevelView per VIP level definition and keeps a horizontal snapping scroll in step
 * with the selection. A click, the previous and next buttons, or the release of a drag all lead to
 * SetSelected. SetSelected raises _onLevelSelected, marks the matching card and snaps the scroll
 * to it. CurrentSelection follows the element under the scroll position as it moves.
 * StableSelection changes only on a committed selection or while the user is dragging. Level
 * numbers are taken as list index plus one.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class VipLevelsListView : ListView<VipLevelView>
    {
        private List<VipLevelView> views;

        [SerializeField] private ScrollRectElasticSnap scrollRect;

        public Bindable<int> StableSelection = new Bindable<int>();
        public Bindable<int> CurrentSelection = new Bindable<int>();

        [SerializeField] private float elementWidthRelative = 0.25f;
        [SerializeField] private float nudgeThreshold = 0.5f;

        public event Action<VipLevelDefinition> _onLevelSelected = delegate { };

        public void SetUp(Bindable<int> playerLevelBinder, Bindable<DateTime> playerVipEndDateBinder)
        {
            var levels = GameDefinitions.VipLevels;
            // Views are filled in the dictionary's key order, so index i holds the i-th level key.
            views = Populate(levels.Keys.Count);

            int index = 0;
            foreach (int level in levels.Keys)
            {
                views[index].Set(levels[level], playerLevelBinder, playerVipEndDateBinder);
                // Removing before adding keeps repeated SetUp calls from subscribing the handler
                // twice.
                views[index]._onClick -= OnViewSelected;
                views[index]._onClick += OnViewSelected;
                views[index].Refresh();
                index++;
            }
        }

        public void OnEnable()
        {
            if (scrollRect != null)
            {
                scrollRect._onReleased += SetReleased;
            }
        }

        public void OnDisable()
        {
            if (scrollRect != null)
            {
                scrollRect._onReleased -= SetReleased;
            }
        }

        private void OnViewSelected(VipLevelView selectedView)
        {
            SetSelected(selectedView.Level.Value);
        }

        public void SetSelectedIfHigher(int newLevel)
        {
            if (newLevel > CurrentSelection.Value)
            {
                SetSelected(newLevel);
            }
        }

        public void SetSelected(int level, bool onInitialise = false)
        {
            var definition = GameDefinitions.VipLevels[level];
            _onLevelSelected(definition);

            for (int i = 0; i < views.Count; i++)
            {
                views[i].Selected.Value = views[i].Level.Value == level;
                if (views[i].Selected.Value && scrollRect != null)
                {
                    scrollRect.SnapTo(GetElementScrollPosition(i), onInitialise);
                }
            }

            CurrentSelection.Value = level;
            StableSelection.Value = level;
        }

        public void SetSelectedPrevious()
        {
            // Nothing below level 1 is selected.
            if (StableSelection.Value > 1)
            {
                SetSelected(StableSelection.Value - 1);
            }
        }

        public void SetSelectedNext()
        {
            if (GameDefinitions.VipLevels.ContainsKey(StableSelection.Value + 1))
            {
                SetSelected(StableSelection.Value + 1);
            }
        }

        /// <summary>
        /// Example: with elementWidthRelative 0.25 and 6 views, step is 0.0625, so index 3 sits at
        /// 0.375; results are clamped to 0..1.
        /// </summary>
        private float GetElementScrollPosition(int elementIndex)
        {
            var step = elementWidthRelative / (views.Count - 2);
            return Mathf.Clamp01(step * 2f * elementIndex);
        }

        public void SetReleased(float scrollPosition, Vector2 velocity)
        {
            if (scrollRect != null)
            {
                var closest = FindClosestElement(scrollPosition);
                var relativeVelocity = velocity.x / Screen.width;
                // A fast release moves one element further. Positive x velocity steps back an
                // index and negative steps forward, and the result is clamped to the list.
                if (Mathf.Abs(relativeVelocity) >= nudgeThreshold)
                {
                    closest -= relativeVelocity > 0f ? 1 : -1;
                    closest = Math.Max(0, Math.Min(views.Count - 1, closest));
                }

                // Going through the card's OnClick sends the choice down the same path as a tap.
                views[closest].OnClick();
            }
        }

        public void OnScrollValueChanged(Vector2 scrollPosition)
        {
            // Adding one turns the nearest element's index into a level number.
            CurrentSelection.Value = FindClosestElement(scrollPosition.x) + 1;
            // Outside a drag, such as during a snap, StableSelection keeps the last committed
            // level.
            if (scrollRect != null && scrollRect.IsDragging)
            {
                StableSelection.Value = CurrentSelection.Value;
            }
        }

        private int FindClosestElement(float scrollPosition)
        {
            var closestDistance = float.MaxValue;
            var closestIndex = 0;
            for (int i = 0; i < views.Count; i++)
            {
                var position = GetElementScrollPosition(i);
                var distance = Mathf.Abs(position - scrollPosition);
                // Positions grow with the index, so the scan stops at the first element that is
                // farther away than the one before.
                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    closestIndex = i;
                }
                else
                {
                    break;
                }
            }

            return closestIndex;
        }
    }
}
