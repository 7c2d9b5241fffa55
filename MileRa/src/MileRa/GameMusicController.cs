/*
 * Chooses the background music track from the open menu page and from whether attacks are
 * incoming. Once enabled, it waits for the music and squad-movement singletons, then subscribes to
 * page changes and incoming-attack updates. Each of these events, and the first pass, calls
 * Refresh, which asks MusicManager for the matching track. Incoming attacks take priority over any
 * page.
 */
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Utils;
using Lorsalio.UI;

namespace MileRa
{
    public class GameMusicController : MonoSingleton<GameMusicController>
    {
        /// <summary>
        /// Only changed by AttackStateChanged, so it stays false until the first incoming-attack
        /// update.
        /// </summary>
        bool underAttack = false;

        //=========================================================
        // Use this for initialization
        protected void OnEnable()
        {
            StartCoroutine(WaitOnInstancesToInitialise());
        }
        //=========================================================
        private IEnumerator WaitOnInstancesToInitialise()
        {
            // Both waits finish before subscribing, so Refresh never runs before MusicManager and
            // SquadMovementState have instances.
            yield return StartCoroutine(MusicManager.WaitOnInstance());
            yield return StartCoroutine(SquadMovementState.WaitOnInstance());

            MenuSystem.Instance.OnPageChanged += MenuPageChanged;
            SquadMovementState.OnIncomingAttacksUpdated += AttackStateChanged;

            Refresh();
        }
        //=========================================================
        private void AttackStateChanged(List<string> removedAttacks)
        {
            // Reads the full current list rather than the removedAttacks argument, so any attack
            // still incoming keeps the alarm track playing.
            var currentIncomingAttacks = SquadMovementState.Instance.IncomingAttacks;
            underAttack = currentIncomingAttacks.Count > 0;
            Refresh();
        }

        private void MenuPageChanged(GuiPageIdentifier newPage)
        {
            Refresh();
        }

        /// <summary>
        /// PlayMusicTrack returns at once when the requested track is already current and not
        /// fading out, so repeated Refreshes don't restart the music.
        /// </summary>
        private void Refresh()
        {
            if (underAttack)
            {
                MusicManager.Instance.PlayMusicTrack("underattack-loop");
                return;
            }

            var currentMenu = MenuSystem.Instance.CurrentlyOpenPage;

            switch (currentMenu)
            {
                case GuiPageIdentifier.s_menu_contested_map:
                    MusicManager.Instance.PlayMusicTrack("underattack-loop");
                    break;
                case GuiPageIdentifier.None:
                case GuiPageIdentifier.s_menu_login_page:
                case GuiPageIdentifier.s_menu_register_page:
                case GuiPageIdentifier.s_menu_loading_page:
                case GuiPageIdentifier.s_menu_landing_page:
                    MusicManager.Instance.PlayMusicTrack("loading-loop");
                    break;
                case GuiPageIdentifier.s_menu_main_map:
                case GuiPageIdentifier.s_menu_alliance_info:
                case GuiPageIdentifier.s_menu_city_map:
                case GuiPageIdentifier.s_menu_card_inventory_page:
                case GuiPageIdentifier.s_menu_player_inventory:
                case GuiPageIdentifier.s_menu_report_inbox:
                    MusicManager.Instance.PlayMusicTrack("basicmusic-loop");
                    break;
                case GuiPageIdentifier.s_menu_battle_anamatic:
                    MusicManager.Instance.PlayMusicTrack("basicmusic-loop");
                    break;
                // Any page not listed above gets the ambient track.
                default:
                    MusicManager.Instance.PlayMusicTrack("menu-ambient-loop");
                    break;
            }
        }
    }
}
