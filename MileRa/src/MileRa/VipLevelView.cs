/*
 * Shows one VIP level card. It copies the level number and XP from its definition and flags
 * whether it is the player's current or next level. It fills its effect list gradually through a
 * coroutine whose start delay grows with the card's distance from PlayerLevel. Clicks go out
 * through _onClick to any listener.
 */
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class VipLevelView : ItemView<VipLevelDefinition>
    {
        public readonly Bindable<int> Level = new Bindable<int>();
        public readonly Bindable<int> Xp = new Bindable<int>();
        public readonly Bindable<int> PlayerLevel = new Bindable<int>();
        public readonly Bindable<System.DateTime> VipEndDate = new Bindable<System.DateTime>();
        public readonly Bindable<bool> Selected = new Bindable<bool>();
        public readonly Bindable<List<EffectDefinition>> Effects = new Bindable<List<EffectDefinition>>();
        public readonly Bindable<bool> IsCurrentLevel = new Bindable<bool>();
        public readonly Bindable<bool> IsNextLevel = new Bindable<bool>();

        public event System.Action<VipLevelView> _onClick = delegate { };

        private Coroutine populatingCoroutine;

        /// <summary>
        /// PlayerLevel and VipEndDate are bound to bindables passed in by the caller, so every card
        /// set up this way follows the same sources.
        /// </summary>
        public void Set(VipLevelDefinition level, Bindable<int> playerVipLevel, Bindable<System.DateTime> playerVipEndDateBinder)
        {
            Item = level;
            PlayerLevel.BindTo(playerVipLevel);
            VipEndDate.BindTo(playerVipEndDateBinder);
        }

        public override void Refresh()
        {
            base.Refresh();
            if (Item != null)
            {
                Level.Value = Item.Level;
                Xp.Value = Item.Xp;
                IsCurrentLevel.Value = PlayerState.me.VipLevel == Level.Value;
                IsNextLevel.Value = PlayerState.me.VipLevel + 1 == Level.Value;
                
                // The same list object is reused and cleared in place rather than replaced.
                if(Effects.Value == null)
                {
                    Effects.Value = new List<EffectDefinition>();
                }
                Effects.Value.Clear();
                // A running fill is stopped first; otherwise two coroutines would append to the
                // same list and repeat effects.
                if (populatingCoroutine != null)
                {
                    StopCoroutine(populatingCoroutine);
                    populatingCoroutine = null;
                }

                // Example: PlayerLevel 2 and card level 6 give a 0.2 second delay, so cards nearer
                // the player's level fill first.
                var levelDifference = Mathf.Abs(PlayerLevel.Value - Level.Value);
                populatingCoroutine = StartCoroutine(PopulateEffects(0.05f* levelDifference));
                PopulateImages(Item.Images);
            }
        }

        public void OnClick()
        {
            _onClick(this);
        }
        private IEnumerator PopulateEffects(float initialDelay)
        {
            if(initialDelay > 0f)
            {
                yield return new WaitForSeconds(initialDelay);
            }

            for(int i = 0; i < Item.Effects.Count; i+=1)
            {
                Effects.Value.Add(Item.Effects[i]);
                // Adding to the list assigns no new Value, so MarkChanged is needed to signal the
                // change; one effect appears per frame.
                Effects.MarkChanged();
                yield return new WaitForEndOfFrame();
            }
            populatingCoroutine = null;
        }
    }
}
