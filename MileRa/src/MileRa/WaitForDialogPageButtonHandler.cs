/*
 * Disables its button when clicked and re-enables it when the dialog system next reports a page
 * update. With specificPageOnly, it waits until the desired page opens instead. Enabling also
 * unsubscribes, and OnEnable re-enables the button.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
  public class WaitForDialogPageButtonHandler : ButtonHandler
  {
    #region Serialized Fields

    [SerializeField]
    bool specificPageOnly;

    [SerializeField]
    GuiPageIdentifier desiredPage;

    #endregion

    void OnEnable()
    {
      this.EnableButton();
    }

    void DisableButton()
    {
      if(this.button != null)
      {
        this.button.interactable = false;

        // Removing before adding keeps a double click from subscribing twice; with no button,
        // nothing is subscribed.
        DialogSystem.Instance.OnPagesUpdated -= DialogPageLoaded;
        DialogSystem.Instance.OnPagesUpdated += DialogPageLoaded;
      }
    }

    void DialogPageLoaded(GuiPageIdentifier openedPage, GuiPageIdentifier closedPage)
    {
      if (this.specificPageOnly && openedPage != this.desiredPage)
        return;

      this.EnableButton();
    }

    void EnableButton()
    {
      if (this.button != null)
      {
        this.button.interactable = true;
      }

      DialogSystem.Instance.OnPagesUpdated -= DialogPageLoaded;
    }

    protected override void OnClick()
    {
      DisableButton();
    }
  }
}
