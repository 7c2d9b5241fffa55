using System;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using Lorsalio;
using Lorsalio.Localisation;

namespace MileRa
{
    /// <summary>
    /// Base parameter class for the speedup dialog
    /// </summary>
    public abstract class SpeedupParameters : GuiPageParameters
    {
        public Action onUpgradeCallback;
        /// <summary>
        /// Each subclass sets which kind of job the speedup dialog is for.
        /// </summary>
        public abstract EntitySpeedupDialog.SpeedupDialogType JobType { get; }
    }

    /// <summary>
    /// Speedup parameters for an entity upgrade.
    /// </summary>
    [Serializable]
    public class EntitySpeedupParameters : SpeedupParameters
    {
        public Entity entity;
        public override EntitySpeedupDialog.SpeedupDialogType JobType { get { return EntitySpeedupDialog.SpeedupDialogType.Entity; } }
    }

    /// <summary>
    /// Speedup parameters for troop production.
    /// </summary>
    [Serializable]
    public class TroopProductionSpeedupParameters : SpeedupParameters
    {
        public Card card;
        public override EntitySpeedupDialog.SpeedupDialogType JobType { get { return EntitySpeedupDialog.SpeedupDialogType.TroopProduction; } }
    }

    /// <summary>
    /// Speedup parameters for a crafting job.
    /// </summary>
    [Serializable]
    public class CraftingSpeedupParameters : SpeedupParameters
    {
        public CraftingState craftingState;
        public override EntitySpeedupDialog.SpeedupDialogType JobType { get { return EntitySpeedupDialog.SpeedupDialogType.CraftingJob; } }
    }
}
