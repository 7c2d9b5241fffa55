/*
 * Lets the player choose a new rank for an alliance member. OnShow takes the member's view from
 * the parameters and closes the dialog if none was given. Refresh copies the member's current and
 * available levels and starts the snap scroller on the current rank. Scroll selections arrive
 * through CurrentSelection. ConfirmSelection closes the dialog and applies the chosen level
 * through the member view.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileRa{
public class AllianceRankAssignDialog : GuiPageContent
{
    public readonly Bindable<List<AllianceMemberLevels>> AvailableMemberLevels = new Bindable<List<AllianceMemberLevels>>();
    public readonly Bindable<AllianceMemberLevels> CurrentMemberLevel = new Bindable<AllianceMemberLevels>();

    [SerializeField]
    private ScrollRectVerticalSnap scrollRect;

    private AllianceMemberLevels selectedMemberLevel;
    
    private AllianceMemberView memberView;

    /// <summary>
    /// Write-only. Out-of-range indexes are ignored and keep the previous choice; with three
    /// levels, for example, 3 or -1 change nothing.
    /// </summary>
    public int CurrentSelection
    {
        set
        {
            if (AvailableMemberLevels.Value != null && value >= 0 && value < AvailableMemberLevels.Value.Count)
            {
                selectedMemberLevel = AvailableMemberLevels.Value[value];
            }
        }
    }

    public override void OnShow(GuiPageParameters parameters)
    {
        if (parameters is AllianceRankAssignDialogParameters assignDialogParameters)
        {
            memberView = assignDialogParameters.View;  
            Refresh();
        }
        else
        {
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_assign_rank);
        }
    }

    private void Refresh()
    {
        if (AvailableMemberLevels.Value == null)
        {
            AvailableMemberLevels.Value = new List<AllianceMemberLevels>();
        }
        // The list created above is replaced at once by the member view's own list.
        CurrentMemberLevel.Value = memberView.CurrentMemberLevel;
        AvailableMemberLevels.Value = memberView.AvailableMemberLevels;
        // The selection starts at the current rank, so confirming without scrolling reapplies the
        // same rank.
        selectedMemberLevel = CurrentMemberLevel.Value;
        if (scrollRect != null)
        {
            // IndexOf returns -1 when the current rank is not in the list, and then the scroller
            // keeps its default page.
            int index = AvailableMemberLevels.Value.IndexOf(CurrentMemberLevel.Value);
            if (index >= 0)
            {
                scrollRect.SetStartingPage(index);    
            }
        }
    }

    public void ConfirmSelection()
    {
        DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_assign_rank);
        memberView.SetMemberLevel(selectedMemberLevel);
    }
}

public class AllianceRankAssignDialogParameters : GuiPageParameters
{
    public AllianceMemberView View;
}

}//END namespace
