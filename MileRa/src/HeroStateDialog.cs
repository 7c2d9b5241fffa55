/*
 * Fills a hero-state interstitial page from PlayerInterstitialsDialogParameters. These carry the
 * interstitial type and message, label and image maps, and optional subjugation details: the
 * subjugator's name, hero and alliance. OnShow pushes all of this into bindables. The subjugator
 * id is kept privately, so ViewSubjugatorProfile and ViewAllianceProfile can open the matching
 * profile and then close this page.
 */
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;

public class HeroStateDialog : GuiPageContent
{
	public readonly Bindable<InterstitialTypes> Type = new Bindable<InterstitialTypes>();
	public readonly Bindable<string> Message = new Bindable<string>();
	public readonly DictionaryWithNew<LabelTypes, Bindable<string>> Labels = new DictionaryWithNew<LabelTypes, Bindable<string>>(EnumComparers.LabelTypesComparer);
	public readonly DictionaryWithNew<ImageTypes, BindableAsset<UnityEngine.Sprite>> Images = new DictionaryWithNew<ImageTypes, BindableAsset<UnityEngine.Sprite>>(EnumComparers.ImageTypesComparer);

	public readonly Bindable<string> SubjugatorName = new Bindable<string>();
	public readonly Bindable<bool> IsSubjugatorPlayer = new Bindable<bool>();
	public readonly Bindable<MileRa.HeroInfo> HeroInfo = new Bindable<MileRa.HeroInfo>();
	public readonly Bindable<MileRa.AllianceData> AllianceData = new Bindable<MileRa.AllianceData>();
	public readonly Bindable<bool> IsSubjugationEventInterstitial = new Bindable<bool>();

	public override void OnShow(GuiPageParameters parameters)
	{
		// A soft cast: null or any other parameter type leaves every bindable as it was.
		var interstitialsDialogParameters = parameters as PlayerInterstitialsDialogParameters;
		if (interstitialsDialogParameters != null)
		{
			var type = interstitialsDialogParameters.type;
			Type.Value = type;
			// True only for the four freedom and subjugation types; any other type sets it false.
			IsSubjugationEventInterstitial.Value = type == InterstitialTypes.AllianceFreedom || type == InterstitialTypes.PlayerFreedom ||
				type == InterstitialTypes.AllianceSubjugated || type == InterstitialTypes.PlayerSubjugated;
			Message.Value = interstitialsDialogParameters.message.ToString();
			PopulateSubjugationData(interstitialsDialogParameters.subjugationData);
			PopulateLabels(interstitialsDialogParameters.labels);
			DialogUtilities.PopulateImages(interstitialsDialogParameters.images, Images);
		}
	}

	private void PopulateSubjugationData(SubjugationInterstitialData subjugationData)
	{
		// With no subjugation data, the name, flag, id, hero and alliance keep whatever an earlier
		// show set.
		if (subjugationData != null)
		{
			SubjugatorName.Value = subjugationData.subjugatorName;
			IsSubjugatorPlayer.Value = subjugationData.isPlayer;
			m_subjugatorId = subjugationData.subjugatorId;
			// Hero and alliance are only overwritten when present, so a missing one keeps its
			// earlier value.
			if (subjugationData.heroInfo != null)
			{
				HeroInfo.Value = new MileRa.HeroInfo(subjugationData.heroInfo);
			}
			if (subjugationData.allianceInfo != null)
			{
				AllianceData.Value = new MileRa.AllianceData(subjugationData.allianceInfo);
			}
		}
	}

	private void PopulateLabels(Dictionary<LabelTypes, Strings> strings)
	{
		// Strings.NONE is passed to the shared label helper as the default key.
		Lorsalio.UI.Binding.BindingUtils.PopulateStringsWithDefault(Labels, strings, Strings.NONE);
	}

	private string m_subjugatorId;

	public void ViewSubjugatorProfile()
	{
		// Only PopulateSubjugationData sets the id, so it stays null until a show that has
		// subjugation data.
		if (m_subjugatorId != null)
		{
			MonoSingleton<PlayerState>.Instance.ShowPlayerProfile(m_subjugatorId);
			// The profile is requested first; after that, this hero-state page is closed by its
			// id.
			DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_hero_states);
		}
	}

	public void ViewAllianceProfile()
	{
		// Both the alliance data and its definition must exist before an alliance id can be read.
		if (AllianceData.Value != null && AllianceData.Value.AllianceDefinition != null)
		{
			MonoSingleton<AllianceState>.Instance.ShowAllianceProfilePage(AllianceData.Value.AllianceDefinition.allianceId);
			DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_hero_states);
		}
	}
}
