/*
 * Keeps a row of Toggle pips in step with a Carousel: one active pip per child, with the pip at
 * CurrentIndex switched on every frame. Clicking a pip snaps the carousel to that child. Awake
 * adopts the Toggles already under this object, and OnEnable and OnDisable subscribe to and
 * unsubscribe from ChildCountChanged. SetPipCount spawns more pips from pipPrefab when the count
 * grows and hides extras when it shrinks.
 */
using System.Collections.Generic;

using Lorsalio.Utils;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileRa
{
    public class CarouselPips : UIBehaviour
    {
        [SerializeField] private Carousel carousel;
        [SerializeField] private Toggle pipPrefab;

        private List<Toggle> pips = new List<Toggle>();

        protected override void Awake()
        {
            Toggle[] currentPips = GetComponentsInChildren<Toggle>();

            for (int i = 0; i < currentPips.Length; i++)
            {
                pips.Add(currentPips[i]);
                InitialisePip(i);
            }
        }

        protected override void OnEnable()
        {
            if (carousel == null)
            {
                return;
            }
            carousel.ChildCountChanged.AddListener(SetPipCount);
            SetPipCount(carousel.Children.Count);
        }

        protected override void OnDisable()
        {
            if (carousel == null)
            {
                return;
            }
            carousel.ChildCountChanged.RemoveListener(SetPipCount);
        }

        protected virtual void Update()
        {
            if (carousel == null)
            {
                return;
            }
            RefreshSelection(carousel.CurrentIndex);
        }

        private void InitialisePip(int index)
        {
            // The lambda captures this pip's index. Checking it against CurrentIndex stops
            // RefreshSelection's own isOn writes from starting a redundant snap.
            pips[index].onValueChanged.AddListener((bool selected) =>
            {
                if (selected && index != carousel.CurrentIndex)
                {
                    carousel.SnapTo(index);

                }
            });
        }

        private void SetPipCount(int count)
        {
            if (pips.Count < count)
            {
                // Pips are never destroyed. Extra ones are hidden and reused when the count grows
                // again.
                for (int i = pips.Count; i < count; i++)
                {
                    pips.Add(ObjectUtils.SpawnPrefab(pipPrefab, transform));
                    InitialisePip(i);
                }
            }

            for (int i = 0; i < pips.Count; i++)
            {
                pips[i].gameObject.SetActive(i < count);
            }
            RefreshSelection(carousel.CurrentIndex);
        }

        private void RefreshSelection(int selectedIndex)
        {
            for (int i = 0; i < pips.Count; i++)
            {
                // Setting isOn raises onValueChanged, which is the listener that InitialisePip
                // added.
                pips[i].isOn = i == selectedIndex;
            }
        }
    }
}
