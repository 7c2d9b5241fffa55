/*
 * Renames another player's hero. The input is prefilled with the player's original name, each edit
 * is checked into InputIsValid, and submitting sends the name through PlayerState and closes the
 * page.
 */
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class ShameHeroDialogParameters : GuiPageParameters
	{
		public readonly Player Player;

		public ShameHeroDialogParameters(Player player)
		{
			Player = player;
		}
	}

	public class ShameHeroDialog : GuiPageContent
	{
		[SerializeField]
		private InputField textInput;

		public readonly Bindable<Player> Player = new Bindable<Player>();
		public readonly Bindable<bool> InputIsValid = new Bindable<bool>();
		public HeroView HeroView { get; set; }

		public override void OnShow(GuiPageParameters parameters)
		{
			ShameHeroDialogParameters param = parameters as ShameHeroDialogParameters;
			Player.Value = param == null ? null : param.Player;

			textInput.text = Player.Value == null ? string.Empty : Player.Value.OriginalName;
			// Added on show and removed on hide, so listeners do not pile up when the dialog is
			// reopened.
			textInput.onValueChanged.AddListener(ValidateInput);

			// The text was set before the listener was attached, so the prefilled name is checked
			// once by hand.
			ValidateInput(textInput.text);
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			textInput.onValueChanged.RemoveListener(ValidateInput);
		}

		public void SubmitName()
		{
			MonoSingleton<PlayerState>.Instance.ShamePlayer(Player.Value.PlayerId, textInput.text);
			DialogSystem.Instance.CloseCurrentPage();
		}

		private void ValidateInput(string value)
		{
			InputIsValid.Value = RenameHero.IsNameChangeValid(value);
		}
	}
}
