/*
 * Drives a shared loading spinner from two reference counts and a countdown timer. Each frame
 * Update decides whether it shows and whether its blocker catches raycasts, then fades the canvas
 * alpha up or down. Begin and End calls must pair, and a timed show also blocks input. Each change
 * of the group's active state is broadcast through the static callback.
 */
using MileRa;

using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI
{
	public class GlobalSpinner : MonoSingleton<GlobalSpinner>
	{
		public static FastAction<bool> _onGlobalSpinnerStateChange;

		public GameObject		SpinnerGroup;
		public Image			SpinnerBlocker;
		public CanvasGroup		SpinnerCanvas;

		public float 		SpinnerFadeUpTime = 0.25f;
		public float 		SpinnerFadeDownTime = 0.15f;

		[SerializeField]
		private Text message;

		private int 			spinnerCount;
		private int 			spinnerBlockCount;
		
		private float			spinnerTimer;
		private float			spinnerAlphaStep;
	

		protected void Start()
		{
			SpinnerGroup.SetActive(false);
		}

		protected void Update()
		{
			bool showSpinner = false;
			bool blockSpinner = false;
			
			if(spinnerTimer > 0)
			{
				spinnerTimer -= Time.deltaTime;
				showSpinner = spinnerTimer > 0;
				blockSpinner = showSpinner;
			}
				 
			showSpinner = showSpinner || spinnerCount > 0;
			
			if(showSpinner)
			{
				blockSpinner = blockSpinner || spinnerBlockCount > 0;
				// The blocker is only updated while showing, so it keeps its last value during a
				// fade-out.
				SpinnerBlocker.raycastTarget = blockSpinner;
			}
			
			// Set the animation step for fading up or down
			if(showSpinner)
			{
				this.spinnerAlphaStep = 1.0f / this.SpinnerFadeUpTime;
			}
			else
			{
				this.spinnerAlphaStep = -1.0f / this.SpinnerFadeDownTime;
			}

			// With SpinnerFadeUpTime 0.25 the step is 4 per second, so at 60 frames a second alpha
			// rises about 0.067 a frame and reaches 1 in about 15 frames.
			float wantAlpha = Mathf.Clamp01(SpinnerCanvas.alpha + (this.spinnerAlphaStep * Time.deltaTime));
			SpinnerCanvas.alpha = wantAlpha;
			
			showSpinner = showSpinner || wantAlpha > 0;		// If the spinner was on, we keep it on as long as it's fading out

			if (showSpinner != SpinnerGroup.activeSelf)
			{
				SpinnerGroup.SetActive(showSpinner);	
				// Null until a listener subscribes, so it is checked before each invoke.
				if (_onGlobalSpinnerStateChange != null)
					_onGlobalSpinnerStateChange.Invoke(showSpinner);
			}
		}


		public void BeginSpinner()
		{
			spinnerCount++;
		}


		public void EndSpinner()
		{
			HLAssert.True(spinnerCount > 0, "GlobalSpinner has been called with mismatching BeingSpinner/EndSpinner", "Assert");
			spinnerCount--;
		}


		public void BeginSpinnerBlocking()
		{
			spinnerCount++;
			spinnerBlockCount++;
		}


		public void EndSpinnerBlocking()
		{
			HLAssert.True(spinnerCount > 0, "GlobalSpinner has been called with mismatching BeginSpinnerBlocking/EndSpinnerBlocking", "Assert");
			HLAssert.True(spinnerBlockCount > 0, "GlobalSpinner has been called with mismatching BeginSpinnerBlocking/EndSpinnerBlocking", "Assert");
			spinnerCount--;
			spinnerBlockCount--;
		}
		
			
		public void ShowBlockingSpinnerForSeconds(float secs = 0.5f)
		{
			// Keeps the longer of the new and remaining time, so a shorter request never cuts a
			// running one short.
			spinnerTimer = Mathf.Max(secs, spinnerTimer);
		}
		
		public void SetMessage(Localisation.OptionallyLocalisedString text)
		{
			if (this.message != null)
			{
				this.message.text = text.ToString();
			}
		}
		
		public void SetMessage(string text)
		{
			if (this.message != null)
			{
				this.message.text = text;
			}
		}
		
		public void ClearMessage()
		{
			if (this.message != null)
			{
				this.message.text = string.Empty;
			}	
		}
		
	}
}
