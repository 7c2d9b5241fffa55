/*
 * Binds one battle log entry for display: Refresh copies its message as text, plus its colour and
 * alignment. When there is no entry, the previous values stay bound.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.Server;
using Color = UnityEngine.Color;

namespace MileRa
{
    /// <summary>
    /// SoloBaseAdventure
    /// </summary>
    public class BattleLogEntryView : ItemView<BattleLogEntry>
    {
        public readonly Bindable<string> Text = new Bindable<string>();
        public readonly Bindable<float> Depth = new Bindable<float>();
        public readonly Bindable<Color> Colour = new Bindable<Color>();
        public readonly Bindable<TextAnchor> Alignment = new Bindable<TextAnchor>();

        public override void Refresh()
        {
            base.Refresh();

            if (Item == null)
            {
                return;
            }

            Text.Value = Item.logMessage.ToString();
            Colour.Value = Item.colour;
            Alignment.Value = Item.alignment;
        }
    }
}
