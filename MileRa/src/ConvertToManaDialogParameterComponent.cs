using Lorsalio.UI;
using MileRa;

/// <summary>
/// Parameter component for the convert mana UI.
/// Can be added to widgets to spawn the convert mana UI on click.
/// </summary>
public class ConvertToManaDialogParameterComponent : GuiPageParameterComponent
{
    /// <summary>
    /// Set by whatever spawns the widget; it is read only when the page parameters are built.
    /// </summary>
    public Entity ManaConverterBuilding { private get; set; }

    public override GuiPageParameters PageParameters
    {
        get
        {
            return new ConvertManaView.ConvertManaParameters(ManaConverterBuilding);
        }
    }
}
