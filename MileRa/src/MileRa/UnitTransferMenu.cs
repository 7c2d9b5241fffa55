/*
 * Page for moving squads from one base to another. OnShow needs UnitTransferMenuParameters with
 * the source base, subscribes to source changes, base state updates and dropdown selection, then
 * calls Refresh. Refresh leaves the page if the source cannot transfer squads; otherwise it lists
 * the other bases that can hold and transfer squads and keeps the previously chosen one by server
 * id, or falls back to the first. NextBase, PreviousBase and the dropdown all go through
 * OnBaseChanged, which updates the target, its saved id, a 1-based index and the dropdown text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using UnityEngine.Assertions;


namespace MileRa
{
    [System.Serializable]
    // This is what is passed as the parameter when this ui parge is created
    public class UnitTransferMenuParameters : GuiPageParameters
    {
        public UnitTransferMenuParameters(Base squadBase)
        {
            this.squadBase = squadBase;
        }
        public Base squadBase;
    }
    public class UnitTransferMenu : GuiPageContent
    {
        [SerializeField]
        BaseDropDownListView baseDropDownListView;

        public readonly Bindable<Base> FromBase = new Bindable<Base>();
        public readonly Bindable<Base> ToBase = new Bindable<Base>();
        public readonly Bindable<int> ToBaseIndex = new Bindable<int>();
        public readonly Bindable<int> OtherBasesCount = new Bindable<int>();
        /// <summary>
        /// Candidate target bases; the source base is never among them.
        /// </summary>
        public readonly Bindable<List<Base>> otherBases = new Bindable<List<Base>>(new List<Base>());

        /// <summary>
        /// baseIndex starts at -1 so the first selection always counts as a change; baseId keeps
        /// the chosen base across refreshes that rebuild the list.
        /// </summary>
        int baseIndex = -1;
        string baseId = null;
        
        /// <summary>
        /// Shared with the drag-and-drop handler; pairs that BaseState rejects are dropped without
        /// a request.
        /// </summary>
        public static void SwapSquads(Squad squad1, Squad squad2)
        {
            if (!MonoSingleton<BaseState>.Instance.IsValidSwap(squad1, squad2))
                return;

            MonoSingleton<SquadState>.Instance.RequestSwapSquads(squad1, squad2);
        }

        /// <summary>
        /// Wraps around: with 3 bases, index 2 moves to 0. With no other base it does nothing.
        /// </summary>
        public void NextBase()
        {
            int count = otherBases.Value.Count;
            if (count == 0) return;
            // From the initial index -1, (−1 + 1 + 3) % 3 gives 0.
            OnBaseChanged((baseIndex + 1 + count) % count);
        }

        public void PreviousBase()
        {
            int count = otherBases.Value.Count;
            if (count == 0) return;
            // Adding count keeps the operand non-negative: with 3 bases, index 0 goes to (0 − 1 +
            // 3) % 3 = 2.
            OnBaseChanged((baseIndex - 1 + count) % count);
        }

        private void OnBaseChanged(int index)
        {
            // Selecting the current index again changes nothing, including the dropdown text.
            if (baseIndex != index)
            {
                baseIndex = index;
                ToBase.Value = otherBases.Value[baseIndex];
                baseId = ToBase.Value.ServerId;
                // Shown 1-based, so index 0 displays as 1; 0 is kept for the case with no target.
                ToBaseIndex.Value = baseIndex + 1;
                
                if (baseDropDownListView != null)
                {
                    baseDropDownListView.dropDownBox.TopItemText.Value = ToBase.Value.GetName();
                }
                
            }
        }

        public override void OnShow(GuiPageParameters parameters)
        {

            UnitTransferMenuParameters transferParameters = parameters as UnitTransferMenuParameters;

            if (transferParameters == null)
            {
                // Returning here skips all subscriptions, so OnHide has nothing to remove.
                HLOutput.LogError("Tried to open unit transfer dialog without passing a valid base");
                return;
            }
            FromBase.Value = transferParameters.squadBase;

            // Any later change to FromBase, including the one made in BaseStateUpdated, triggers
            // Refresh.
            FromBase.AddListener(Refresh);
            BaseState._onUpdateBaseStates += BaseStateUpdated;

            if (baseDropDownListView != null)
            {
                baseDropDownListView.OnSelected += OnBaseChanged;
            }

            Refresh();
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            FromBase.RemoveListener(Refresh);
            BaseState._onUpdateBaseStates -= BaseStateUpdated;
            if (baseDropDownListView != null)
            {
                baseDropDownListView.OnSelected -= OnBaseChanged;
            }
        }

        private void Refresh()
        {
            if (FromBase.Value == null || !FromBase.Value.CanTransferSquads())
            {
                // The page closes itself when the source base is gone or can no longer transfer
                // squads.
                MenuSystem.Instance.MoveToPreviousPage();
                return;
            }

            otherBases.Value = MonoSingleton<BaseState>.Instance.GetBases(b =>
                    b.CanHoldSquads()
                    && b.ServerId != FromBase.Value.ServerId
                    && b.CanTransferSquads());
            
            OtherBasesCount.Value = otherBases.Value.Count;


            if (otherBases.Value.Count == 0)
            {
                // With no candidate, the index is shown as 0 and there is no target.
                ToBaseIndex.Value = 0;
                ToBase.Value = null;
                return;
            }

            // The saved server id keeps the same target after the list is rebuilt; if that base is
            // no longer a candidate, the first one is used.
            ToBase.Value = otherBases.Value.Find(b => b.ServerId == baseId) ?? otherBases.Value[0];
            OnBaseChanged(otherBases.Value.IndexOf(ToBase));

        }

        private void BaseStateUpdated(Lorsalio.Server.UpdateBaseStates updateBaseStates)
        {
            // Each base named in the update is fetched again from BaseState; whenever the source
            // base is not in the update, Refresh runs directly to re-check whether it is still
            // usable.
            if (ToBase.Value != null && updateBaseStates.bases.Exists(b => b.baseId == ToBase.Value.ServerId))
            {
                ToBase.Value = MonoSingleton<BaseState>.Instance.GetBase(ToBase.Value.ServerId);
            }
            if (FromBase.Value != null && updateBaseStates.bases.Exists(b => b.baseId == FromBase.Value.ServerId))
            {
                FromBase.Value = MonoSingleton<BaseState>.Instance.GetBase(FromBase.Value.ServerId);
            }
            else
            {
                // Parent base may no longer be available, update page accordingly
                Refresh();
            }
        }
    }
}
