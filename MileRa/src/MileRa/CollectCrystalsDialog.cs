/*
 * Computes how many crystals a residence has gathered since it was last cleared, shows that amount
 * and whether it reaches the collection minimum, and sends a collect request to the server. While
 * enabled, the dialog listens for entity updates so it can swap in the newest instance with the
 * same ID, and it recomputes on a timer. OnShow and OnReset both load the parameters and refresh.
 * CollectCrystals sets IsCollecting while the request is pending. On success it zeroes the amount,
 * triggers the tile's crystal alert and closes the page; on failure it opens an error dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;

using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class CollectCrystalsDialog : GuiPageContent
    {
        [Serializable]
        public class CollectCrystalsParameters : GuiPageParameters
        {
            public Entity m_entity;
            public CityTile m_tile;
            public EntityUpgrade m_upgrade;
        }

        public Bindable<Entity> Entity = new Bindable<Entity>();
        public Bindable<EntityUpgrade> CurrentUpgrade = new Bindable<EntityUpgrade>();
        public Bindable<CityTile> Tile = new Bindable<CityTile>();
        public Bindable<int> CrystalsToCollect = new Bindable<int>();

        public Bindable<bool> CanCollect = new Bindable<bool>();
        public Bindable<bool> IsCollecting = new Bindable<bool>();

        private Coroutine refreshCoroutine;
        /// <summary>
        /// Starts at one second. The coroutine in OnEnable reads it when it starts, so the value
        /// set later in SetParameters only takes effect from the next enable.
        /// </summary>
        private int timedRefreshDelay = 1;

        /// <summary>
        /// Any entity other than a residence, and a LastClearTime later than server time, both give
        /// 0 before any settings are read.
        /// </summary>
        public static int CalculateCrystalsAvailable(Entity residence)
        {
            if (residence.Type != Entities.Residence)
            {
                return 0;
            }

            if (residence.LastClearTime > ServerTime.CurrentTime)
            {
                return 0;
            }

            float refreshDelay = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CrystalsResourceTickSeconds);
            float levelExponent = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CrystalsLevelExponent);
            float levelBaseValue = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CrystalsLevelBaseValue);
            float maximumBaseValue = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CrystalsMaximumBaseValue);
            float maximumLevelExponent = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CrystalsMaximumLevelExponent);

            // The cap grows with level: with a base of 10, exponent 3 and level 2, it is 10 + 8 =
            // 18.
            float maximum = maximumBaseValue + Mathf.Pow(residence.Level, maximumLevelExponent);

            TimeSpan timeSinceLast = ServerTime.CurrentTime - residence.LastClearTime;
            // The tick count is fractional. With a tick of 60 seconds, 600 seconds since the last
            // clear gives 10 ticks.
            float numTicks = (float)timeSinceLast.TotalSeconds / refreshDelay;
            float ticksPerColony = levelBaseValue + Mathf.Pow(residence.Level, levelExponent);
            // With a base of 1, exponent 2 and level 2, each tick is worth 5, so 10 ticks give 50,
            // which the cap above clamps to 18.
            float crystalValue = numTicks * ticksPerColony;
            crystalValue = Mathf.Min(crystalValue, maximum);
            return Mathf.RoundToInt(crystalValue);
        }

        /// <summary>
        /// Sends the residence ID together with the client's estimate. For a non-residence no
        /// message is sent and the callback is never invoked.
        /// </summary>
        public static void CollectCrystalsFromResidence(Entity residence, int estimatedCrystals, AckHandler callback)
        {
            if (residence.Type != Entities.Residence)
            {
                return;
            }

            var message = new CollectCrystals()
            {
                residenceId = residence.ID,
                estimatedCrystals = estimatedCrystals
            };

            GameServer4X.Send(message, callback);
        }

        private void OnEnable()
        {
            EntityState.EntitiesUpdated.Add(OnEntitiesUpdated);
            this.refreshCoroutine = this.StartCoroutine(RefreshInSeconds(this.timedRefreshDelay));
        }

        private void OnDisable()
        {
            EntityState.EntitiesUpdated.Remove(OnEntitiesUpdated);
            if(this.refreshCoroutine != null)
            {
                this.StopCoroutine(this.refreshCoroutine);
            }
        }

        /// <summary>
        /// Matches by ID rather than by reference; only the first match is taken, and the next
        /// timed refresh uses it.
        /// </summary>
        private void OnEntitiesUpdated(List<Entity> entities)
        {
            if (Entity.Value != null)
            {
                foreach (Entity e in entities)
                {
                    if (e.ID == Entity.Value.ID)
                    {
                        this.SetEntity(e);
                        break;
                    }
                }
            }
        }

        public override void OnShow(GuiPageParameters parameters)
        {
            SetParameters(parameters);
        }

        public override void OnReset(GuiPageParameters parameters)
        {
            SetParameters(parameters);
        }

        private void SetParameters(GuiPageParameters parameters)
        {
            CollectCrystalsParameters p = parameters as CollectCrystalsParameters;
            if (p != null)
            {
                SetEntity(p.m_entity);
                Tile.Value = p.m_tile;
                // p.m_entity must be non-null, because its CurrentUpgrade is read right away.
                this.CurrentUpgrade.Value = Entity.Value.CurrentUpgrade;
            }

            // The crystal tick setting is reused as the refresh interval, in seconds.
            this.timedRefreshDelay = GameDefinitions.GlobalSettingAsInt(GlobalSettings.CrystalsResourceTickSeconds);
            Refresh();
            IsCollecting.Value = false;
        }

        private void SetEntity(Entity entity)
        {
            Entity.Value = entity;
        }

        private IEnumerator RefreshInSeconds(float seconds)
        {
            WaitForSeconds timedWait = new WaitForSeconds(seconds);
            while (true)
            {
                yield return timedWait;
                this.Refresh();
            }
        }

        private void Refresh()
        {
            int minimumToCollect = GameDefinitions.GlobalSettingAsInt(GlobalSettings.CrystalsMinimumToCollect);

            CrystalsToCollect.Value = CalculateCrystalsAvailable(Entity.Value);
            // The collect button is enabled only once the estimate reaches the configured minimum;
            // for example, 18 against a minimum of 20 stays disabled.
            CanCollect.Value = CrystalsToCollect.Value >= minimumToCollect;
        }

        private void CollectCrystals()
        {
            IsCollecting.Value = true;
            CollectCrystalsFromResidence(Entity.Value, CrystalsToCollect.Value, (messageId, status) =>
            {
                IsCollecting.Value = false;
                if (status == Ack.STATUS_SUCCESS)
                {
                    CrystalsToCollect.Value = 0;
                    CanCollect.Value = false;
                    // The alert is looked up among the tile's child objects, and its absence is
                    // tolerated.
                    CrystalAlert alert = Tile.Value.gameObject.GetComponentInChildren<CrystalAlert>();
                    if (alert != null)
                    {
                        alert.Collect();
                    }

                    DialogSystem.Instance.CloseCurrentPage();
                }
                else
                {
                    GeneralInfoDialogParameters dialogParams = new GeneralInfoDialogParameters(Strings.MENU_ERROR, Strings.MENU_ERROR, Strings.BUTTON_OK, null);
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, dialogParams));
                }
            });
        }
    }
}
