/*
 * Drives a card's one-time reveal on a draw screen: effects, animation, overlay notification and
 * disabling the collider. Each step is skipped when its reference is unset.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class RevealableCard : MonoBehaviour
	{
		public CardDrawRevealOverlay RevealPage;
		public Animator RevealAnimator;
		public GameObject RevealPFX;
		public Collider Collider;
		public string RevealAnimName = string.Empty;
		public CardView View;

		/// <summary>
		/// Set after the first reveal, so repeated RevealCard calls do nothing.
		/// </summary>
		bool revealed = false;

		public void RevealCard()
		{
			if (!revealed)
			{
				if (RevealPFX != null)
				{
					RevealPFX.SetActive(true);
				}

				if (RevealAnimator != null)
				{
					RevealAnimator.Play(RevealAnimName);
				}

				if (RevealPage != null)
				{
					RevealPage.CardRevealed(View);
				}

				if (Collider != null)
				{ 
					Collider.enabled = false;
				}

				revealed = true;
			}
		}

		public void RevealEnded()
		{
			if (RevealPage != null)
			{
				RevealPage.CardFinishedReveal();
			}
		}

		public void ViewCard()
		{
			// Opens the card details only when an overlay exists and it allows showing them.
			if (RevealPage != null && RevealPage.CanShowCardDetails())
			{
				View.OnSelected();
			}
		}
	}
}
