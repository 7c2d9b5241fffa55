/*
 * A page for turning wood, stone and iron into mana at a building. Each slider sets an amount for
 * one resource through SetConversionAmount, which stores it and calls Refresh. Refresh recomputes
 * the total mana output and, for the other resources, the largest amount that still fits the
 * player's mana capacity and stock, plus each slider's fill. The capacity is computed once in
 * OnEnable from the player's combined stock of the three resources. Convert sends the positive
 * amounts to the server and closes the page on success.
 */
using UnityEngine;
using Lorsalio.UI;
using Lorsalio;
using System.Linq;
using System;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;

namespace MileRa
{
    public class ConvertManaView : GuiPageContent
    {
        #region Parameters

        [System.Serializable]
        public class ConvertManaParameters : GuiPageParameters
        {
            public Entity Building;

            public ConvertManaParameters(Entity building) { Building = building; }
        }

        #endregion

        #region Bindings
        public readonly Bindable<Entity> BuildingEntity = new Bindable<Entity>();
        public readonly DictionaryWithNew<Resources, Bindable<long>> ConvertAmountResources = new DictionaryWithNew<Resources, Bindable<long>>();
        public readonly DictionaryWithNew<Resources, Bindable<long>> PlayerAmountResources = new DictionaryWithNew<Resources, Bindable<long>>();
        public readonly DictionaryWithNew<Resources, Bindable<long>> MaxConversionResources = new DictionaryWithNew<Resources, Bindable<long>>();
        public readonly DictionaryWithNew<Resources, Bindable<float>> ResourceProportionUsed = new DictionaryWithNew<Resources, Bindable<float>>();
        public readonly Bindable<long> ManaOutput = new Bindable<long>();
        public readonly Bindable<bool> RefreshingManaOutput = new Bindable<bool>();
        public readonly Bindable<long> AvailableManaCapacity = new Bindable<long>();
        public readonly Bindable<int> MyEfficiencyPercent = new Bindable<int>();
        /// <summary>
        /// These are the only resources the page handles; every loop over amounts, limits and the
        /// request runs over this array.
        /// </summary>
        private Resources[] resourceTypes = new Resources[] { Resources.Wood, Resources.Stone, Resources.Iron };


        /// <summary>
        /// This is the resource whose slider is being dragged, so Refresh leaves its limit and fill
        /// alone. Duration is not in resourceTypes, so as a value here it skips nothing.
        /// </summary>
        private Resources resourceCausingSliderChange = Resources.Duration;
        #endregion

        #region Lifecyle
        public override void OnShow(GuiPageParameters parameters)
        {
            SetParameters(parameters);
        }

        public override void OnReset(GuiPageParameters parameters)
        {
            SetParameters(parameters);
        }

        /// <summary>
        /// Parameters of any other type are ignored, and the previous building stays in place.
        /// </summary>
        void SetParameters(GuiPageParameters parameters)
        {
            if( parameters as ConvertManaParameters != null)
            {
                BuildingEntity.Value = (parameters as ConvertManaParameters).Building;
            }
        }

        /// <summary>
        /// Amounts restart at zero before anything is computed. The Refresh listener added here is
        /// removed in OnDisable, so enabling the page again does not register it twice.
        /// </summary>
        protected void OnEnable()
        {

            foreach(Resources resourceType in resourceTypes)
            {
                ConvertAmountResources[resourceType].Value = 0;
            }
            
            BuildingEntity.AddListener(Refresh);

            // Capacity treats the whole stock of the three resources as convertible: the amounts
            // are summed and converted to mana in one call.
            var mana = ResourceDefinition.ConvertResourcesToMana(PlayerState.me.GetResourceCurrentAmount(Resources.Wood) + PlayerState.me.GetResourceCurrentAmount(Resources.Iron) + PlayerState.me.GetResourceCurrentAmount(Resources.Stone));
            AvailableManaCapacity.Value = mana;

            // Player stock per resource is filled only if a building is already set at this point.
            if (BuildingEntity.Value != null)
            {

                for(int i = 0; i < resourceTypes.Length; i++)
                {
                    Resources resourceType = resourceTypes[i];

                    PlayerAmountResources[resourceType].Value = PlayerState.me.GetResourceCurrentAmount(resourceType);
                }

            }


            Refresh();
        }

        protected void OnDisable()
        {
            BuildingEntity.RemoveListener(Refresh);
        }

        /// <summary>
        /// Output is computed first, because each limit below depends on the capacity left after
        /// the current output.
        /// </summary>
        public void Refresh()
        {
           ManaOutput.Value = CalculateManaOutput();

            for(int i = 0; i < resourceTypes.Length; i++)
            {
                var resourceType = resourceTypes[i];
                if (resourceType != resourceCausingSliderChange)
                {
                    // The limit is the remaining capacity turned back into resources, plus what
                    // this resource already has allocated, so its own share is not counted against
                    // it. Example: if the remaining capacity converts to 200 and 50 are already
                    // set here, max is 250. A negative max becomes 0, and the result is then
                    // capped at the player's stock, say 180.
                    long max = ResourceDefinition.ConvertManaToResources(AvailableManaCapacity - ManaOutput) + ConvertAmountResources[resourceType];
                    max = Math.Max(0, max);

                    MaxConversionResources[resourceType].Value = max;
                    // don't go over player amount
                    MaxConversionResources[resourceType].Value = Math.Min(MaxConversionResources[resourceType], PlayerState.me.GetResourceCurrentAmount(resourceType));

                    // The fill stays 0 when the limit is 0, which avoids dividing by zero.
                    float proportionUsed = 0;
                    if (MaxConversionResources[resourceType] > 0)
                    {
                        proportionUsed = (float)ConvertAmountResources[resourceType] / (float)MaxConversionResources[resourceType];
                    }

                    ResourceProportionUsed[resourceType].Value = proportionUsed;
                }
            }

            // The rate is shown as a whole percent rounded down; for example, 0.755 shows 75.
            MyEfficiencyPercent.Value = Mathf.FloorToInt(ResourceDefinition.ManaConversionRate * 100);

        }

        public void ShowConversionHelp()
        {
            var parameters = new AllianceTradingHelpDialogParameters(PlayerState.me.Alliance, AllianceMemberLevels.AlchemyMaster);

           DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_trading_help, parameters));
        }
        #endregion

        #region Setting Amounts

        public void SetConversionAmount(float sliderValue, Resources resource)
        {
            // The slider value is a fraction of the current limit; for example, 0.5 with a limit
            // of 300 gives 150.
            long newAmount = (long)Mathf.Round(sliderValue * MaxConversionResources[resource]);

            if (ConvertAmountResources[resource] != newAmount)
            {
                // save down this resource as the causing the slider change, so we don't adjust in refresh
                ConvertAmountResources[resource].Value = newAmount;
                resourceCausingSliderChange = resource;
                Refresh();

            }

            // The marker is always cleared afterwards, so later Refresh calls, such as one from a
            // building change, update every resource again.
            resourceCausingSliderChange = Resources.Duration;

        }

        public void SetConversionAmountIron(float amount)
        {
            SetConversionAmount(amount, Resources.Iron);
        }

        public void SetConversionAmountWood(float amount)
        {
            SetConversionAmount(amount, Resources.Wood);
        }

        public void SetConversionAmountStone(float amount)
        {
            SetConversionAmount(amount, Resources.Stone);
        }
        #endregion

        /// <summary>
        /// The request gets one entry per resource with a positive amount; resources set to zero
        /// are left out.
        /// </summary>
        public void Convert()
        {
            var request = new Lorsalio.Server.ConvertToMana();

            for(int i = 0; i < resourceTypes.Length; i++)
            {
                Resources type = resourceTypes[i];
                var resourceAmount = ConvertAmountResources[type];

                if (resourceAmount > 0)
                {
                    var resource = new Lorsalio.Server.ResourceAmount();
                    resource.type = (int)type;
                    resource.amount = resourceAmount;
                    request.resources.Add(resource);
                }
            }

            // On success the page closes. Any other status shows a generic error dialog and leaves
            // the page open with its amounts.
            GameServer4X.Send(request, new AckHandler(delegate (int messageId, int status) {
                if (status == Ack.STATUS_SUCCESS)
                {
                    DialogSystem.Instance.CloseCurrentPage();
                }
                else
                {
                    var parameters = new GeneralInfoDialogParameters(Strings.MENU_ERROR, Strings.MENU_ERROR, Strings.BUTTON_OK);

                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
                }
            }));


        }

        /// <summary>
        /// With no building this returns 0. Otherwise the three amounts are summed before a single
        /// conversion, so the mana depends only on the total and not on the mix.
        /// </summary>
        private long CalculateManaOutput()
        {
            if (BuildingEntity.Value == null)
            {
                return 0;
            }

            long resourceEquivalent = 0;

            for(int i = 0; i < resourceTypes.Length; i++)
            {
                Resources resourceType = resourceTypes[i];
                var resourceAmount = ConvertAmountResources[resourceType];

                resourceEquivalent += resourceAmount;
            }

            return ResourceDefinition.ConvertResourcesToMana(resourceEquivalent);
        }
    }
}
