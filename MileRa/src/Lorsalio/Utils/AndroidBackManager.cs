/*
 * Each frame Escape is pressed (Unity reports the Android back key as Escape), the press goes to
 * the first layer that can handle it. An open dialog is closed; failing that, the menu returns to
 * its previous page; failing that, a localised quit confirmation is shown whose confirm action
 * quits the application.
 */
using Lorsalio.UI;
using Lorsalio.Localisation;
using MileRa;
using System;

namespace Lorsalio.Utils
{
    /// <summary>
    /// Some android phones includes a 3th button, the back button.
    /// </summary>
    public class AndroidBackManager : MonoSingleton<AndroidBackManager>
    {
        private static Action m_OnBackButtonPressedStatic;

        void Update()
        {
            if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
            {
                // Dialogs are checked before menus, so a dialog shown over a menu is dismissed
                // first.
                if (DialogSystem.Instance.CanUseBackButton())
                {
                    DialogSystem.Instance.CloseCurrentPage();
                }
                else if (MenuSystem.Instance.CanUseBackButton())
                {
                    MenuSystem.Instance.MoveToPreviousPage();
                }
                else
                {
                    var title = new OptionallyLocalisedString(Strings.MENU_QUIT);
                    var message = new OptionallyLocalisedString(Strings.MENU_QUIT_PROMPT);

                    // The callback runs only when the player confirms. Application.Quit does
                    // nothing in the Unity editor.
                    var parameters = new ConfirmationDialogParameters(message, title, () => {
                        UnityEngine.Application.Quit();
                    });

                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
                }
            }
        }
    }
}
