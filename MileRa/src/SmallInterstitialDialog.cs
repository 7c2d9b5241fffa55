/*
 * Shows a small interstitial built from SmallInterstitialsDialogParameters: a type, message text,
 * labels, images and a map location. GoToLocation later moves the map to that location. Labels are
 * filled through BindingUtils.PopulateStringsWithDefault, with Strings.NONE as the default.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;

public class SmallInterstitialDialog : GuiPageContent
{
    public readonly Bindable<InterstitialTypes> Type = new Bindable<InterstitialTypes>();
    public readonly Bindable<string> Message = new Bindable<string>();
    public readonly DictionaryWithNew<LabelTypes, Bindable<string>> Labels = new DictionaryWithNew<LabelTypes, Bindable<string>>(EnumComparers.LabelTypesComparer);
    public readonly DictionaryWithNew<ImageTypes, BindableAsset<Sprite>> Images = new DictionaryWithNew<ImageTypes, BindableAsset<Sprite>>(EnumComparers.ImageTypesComparer);

    /// <summary>
    /// Kept from the last matching parameters. If none have matched yet, it stays at Vector2's
    /// default of zero.
    /// </summary>
    private Vector2 location;

    public override void OnShow(GuiPageParameters parameters)
    {
        SmallInterstitialsDialogParameters interstitialParameters = parameters as SmallInterstitialsDialogParameters;

        if (interstitialParameters != null)
        {
            Type.Value = interstitialParameters.type;
            Message.Value = interstitialParameters.message.ToString();
            location = interstitialParameters.location;
            PopulateLabels(interstitialParameters.labels);
            DialogUtilities.PopulateImages(interstitialParameters.images, Images);
        }
    }
    public void GoToLocation()
    {
        MapView.ViewCoordinates(location);
    }

    private void PopulateLabels(Dictionary<LabelTypes, Strings> strings)
    {
        BindingUtils.PopulateStringsWithDefault(Labels, strings, Strings.NONE);
    }

}
