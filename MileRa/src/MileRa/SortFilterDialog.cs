/*
 * Hosts a sort or filter list built by the caller. The public OnShow reads parameters from the
 * parent GuiPage, localises the title and subtitle, and has the generator build the list into the
 * container. The generator receives this dialog; OnConfirm reads its GetCurrentSelection and
 * passes the result to the confirm callback.
 */
using System;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    [System.Serializable]
    public class SortFilterDialogParameters : GuiPageParameters
    {
        public Strings Title;
        public Strings SubTitle;
        public Action<int?> OnConfirmPressed;
        /// <summary>
        /// Builds the list view under the given container with the snap scroller and returns the
        /// component that OnDisable destroys.
        /// </summary>
        public Func<Transform, ScrollRectVerticalSnap, SortFilterDialog, Component> ListViewGenerator;

        // Constructor
        public SortFilterDialogParameters(Func<Transform, ScrollRectVerticalSnap, SortFilterDialog, Component> listViewGenerator, Strings title, Strings subTitle, Action<int?> onConfirmPressed)
        {
            Title = title;
            SubTitle = subTitle;
            OnConfirmPressed = onConfirmPressed;
            ListViewGenerator = listViewGenerator;
        }
    }

    public class SortFilterDialog : MonoBehaviour
    {
        /// <summary>
        /// Must be set before OnConfirm runs when a confirm callback exists, because it is invoked
        /// there without a null check.
        /// </summary>
        public Func<int?> GetCurrentSelection;

        public readonly Bindable<string> Title = new Bindable<string>();
        public readonly Bindable<string> SubTitle = new Bindable<string>();

        [SerializeField]
        private Transform container;

        [SerializeField]
        private ScrollRectVerticalSnap verticalSnap;

        private Component view;
        private SortFilterDialogParameters sortParams;

        public void OnShow()
        {
            // The GuiPage is taken from the immediate parent only; nothing higher up is searched.
            GuiPage page = gameObject.transform.parent.gameObject.GetComponent<GuiPage>();
            sortParams = page.PageParameters as SortFilterDialogParameters;

            if (sortParams != null)
            {
                Title.Value = StringTable.GetString(sortParams.Title);
                SubTitle.Value = StringTable.GetString(sortParams.SubTitle);
                view = sortParams.ListViewGenerator(container, verticalSnap, this);
                verticalSnap.EnableResetPageObject = false;
            }
        }

        public void OnDisable()
        {
            if (view != null)
            {
                // Destroying a Component removes only that component, not its GameObject.
                Destroy(view);
            }
        }

        public void OnConfirm()
        {
            if (sortParams != null && sortParams.OnConfirmPressed != null)
            {
                sortParams.OnConfirmPressed(GetCurrentSelection());
            }
        }
    }
}
