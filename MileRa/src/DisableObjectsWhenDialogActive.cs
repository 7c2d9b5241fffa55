/*
 * Hides a set of scene objects while one dialog page is open and shows them again when another
 * page opens. While the component is enabled it listens to the dialog system's page-update event.
 * Each update checks only the opened page against the two configured pages and ignores the closed
 * page.
 */
using Lorsalio.UI;
using Lorsalio.Utils;
using UnityEngine;

public class DisableObjectsWhenDialogActive : MonoBehaviour
{
    [SerializeField, HashEnum(typeof(GuiPageIdentifier))]
    private GuiPageIdentifier pageToDisableObjects;
    [SerializeField, HashEnum(typeof(GuiPageIdentifier))]
    private GuiPageIdentifier pageToEnableObjects;
    [SerializeField]
    private GameObject[] objectsToDisable = null;

    private void OnEnable()
    {
        DialogSystem.Instance.OnPagesUpdated += DialogOpened;
    }

    private void OnDisable()
    {
        DialogSystem.Instance.OnPagesUpdated -= DialogOpened;
    }

    private void DialogOpened(GuiPageIdentifier openedPage, GuiPageIdentifier closedPage)
    {
        if (objectsToDisable != null)
        {
            // If both fields hold the same page, hiding wins. Any other page leaves the objects as
            // they are.
            if (openedPage == pageToDisableObjects)
            {
                EnableObjects(false);
            }
            else if (openedPage == pageToEnableObjects)
            {
                EnableObjects(true);
            }
        }
    }

    private void EnableObjects(bool value)
    {
        for (var i = 0; i < objectsToDisable.Length; ++i)
        {
            objectsToDisable[i].SetActive(value);
        }
    }
}
