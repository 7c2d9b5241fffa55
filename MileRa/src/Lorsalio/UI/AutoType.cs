using UnityEngine;

namespace Lorsalio.UI
{
	/// <summary>
	/// Typewriter script class. Attempts to mimic standard typewriter behaviour
	/// by allowing individual modifiers for things like speed, timing between letters, etc.
	/// </summary>
	public class AutoType : MonoBehaviour
	{
		#region Inspector Variables
		[SerializeField] private float letterPause = 0.2f;
		[SerializeField] private bool predictiveWordWrap = true;
		[SerializeField] private UnityEngine.UI.Text textComponent;
		[SerializeField] private UnityEngine.UI.Button speedUpButton;

		[SerializeField]
		private UnityEngine.Events.UnityEvent onStart;

		[SerializeField]
		private UnityEngine.Events.UnityEvent onComplete;
		#endregion

		#region Private and Protected Variables
		/// <summary>
		/// The full string to reveal; assigning it through the property restarts typing from the
		/// first character.
		/// </summary>
		private string currentUIText = string.Empty;
		/// <summary>
		/// Copy of the text the coroutine is currently typing, compared against currentUIText each
		/// step to detect a change and reset progress.
		/// </summary>
		private string textToType = string.Empty;

		private char[] textArray;
		private int textPosition;

		private System.Text.StringBuilder stringBuilder;

		/// <summary>
		/// Stack of open rich-text tags in the order they were opened, used to append matching
		/// closing tags so partial text stays well formed.
		/// </summary>
		private System.Collections.Generic.List<TextModifier> textModifiers =
			new System.Collections.Generic.List<TextModifier>();

		private UnityEngine.Coroutine typingCoroutine;
		#endregion

		#region Public Variables
		/// <summary>
		/// Setting this stops any running typing, resets progress and, only while active in the
		/// hierarchy, starts typing again; otherwise OnEnable starts it.
		/// </summary>
		public string CurrentUIText
		{
			get { return currentUIText; }
			set
			{
				ClearCurrentData();
				currentUIText = value;

				if (gameObject.activeInHierarchy)
				{
					typingCoroutine = StartCoroutine(Typing());
				}
			}
		}

		#endregion

		#region Public Functions
		/// <summary>
		/// Stops typing and shows the whole text at once, then raises onComplete, just as a natural
		/// finish does.
		/// </summary>
		public void ShowAllText()
		{
			if (typingCoroutine != null)
			{
				StopCoroutine(typingCoroutine);
				typingCoroutine = null;
			}

			textPosition = currentUIText.Length;
			textComponent.text = textToType = currentUIText;
			onComplete.Invoke();
		}
		#endregion

		#region Unity Functions
		// Use this for initialization
		private void OnEnable()
		{
			onStart.Invoke();

			if (textComponent == null)
			{
				textComponent = GetComponent<UnityEngine.UI.Text>();
			}

			if (speedUpButton != null)
			{
				speedUpButton.onClick.AddListener(ShowAllText);
			}

			// Typing waits each frame while the text is empty, so starting before any text is set
			// is harmless.
			typingCoroutine = StartCoroutine(Typing());
		}

		private void OnDisable()
		{
			if (typingCoroutine != null)
			{
				StopCoroutine(typingCoroutine);
				typingCoroutine = null;
			}

			if (speedUpButton != null)
			{
				speedUpButton.onClick.RemoveListener(ShowAllText);
			}
		}
		#endregion

		#region Private Functions
		private void ClearCurrentData()
		{
			if (typingCoroutine != null)
			{
				StopCoroutine(typingCoroutine);
				typingCoroutine = null;
			}

			textToType = string.Empty;
			stringBuilder = new System.Text.StringBuilder();
			textPosition = 0;
			textModifiers.Clear();
		}
		#endregion

		#region Typing Function
		/// <summary>
		/// The main typing function. Reminder that the function for the typing coroutine
		/// can also have parameters, which can be used here.
		/// </summary>
		private System.Collections.IEnumerator Typing()
		{
			while (true)
			{
				// Yields until there is text, so an empty or null string leaves the coroutine idle
				// rather than finishing.
				while (string.IsNullOrEmpty(currentUIText))
				{
					yield return null;
				}

				// Find out if the string has changed.  If it has, init positional vars
				if (textToType != currentUIText)
				{
					textToType = currentUIText;
					stringBuilder = new System.Text.StringBuilder(textToType.Length);
					textArray = textToType.ToCharArray(0, textToType.Length);

					textPosition = 0;
				}

				// We need to break out of loop once we reach the end of the text
				// Bit of a minor hack to keep the coroutine looping, and only
				// breaking it under this condition rather than having it
				// always being the condition for the while loop, but that's
				// slightly less performant doing that, which would waste
				// time recalculating the full word array each frame.
				if (textPosition >= textArray.Length)
				{
					break;
				}

				// We want to check for new formatting, and append any
				// formatting characters straight to the final text
				// Only want to display text modifiers after all modifier
				// characters have been accounted for, so we collect all of the text
				// in the string builder, then add modifiers onto the end when we display the
				// total to the UI text component
				while (textArray[textPosition] == '<')
				{
					stringBuilder.Append(SetModifier(ref textPosition));
					++textPosition;

					if (textPosition >= textArray.Length)
					{
						break;
					}
				}

				// Text ending in a tag has nothing visible left, so finish here instead of
				// indexing past the end.
				if (textPosition >= textArray.Length)
				{
					break;
				}

				bool wrappedWord = false;
				// Checking at each space whether the next word would add a line inserts the break
				// early, so a half-typed word never jumps to the next line.
				if (predictiveWordWrap
					&& textArray[textPosition] == ' '
					&& CheckForWordWrap())
				{
					stringBuilder.Append('\n');
					wrappedWord = true;
				}

				if (!wrappedWord)
				{
					stringBuilder.Append(textArray[textPosition]);
				}

				if (textModifiers.Count > 0)
				{
					// Closing tags are appended only for display; stringBuilder keeps the open
					// tags so later characters stay formatted.
					textComponent.text = stringBuilder.ToString() + EndModifiers();
				}
				else
				{
					textComponent.text = stringBuilder.ToString();
				}

				++textPosition;

				yield return new WaitForSeconds(letterPause);
			}

			onComplete.Invoke();

			typingCoroutine = null;

			yield break;
		}
		#endregion Typing Function

		#region Font Tags
		#region Set Methods
		/// <summary>
		/// Unlike assigning CurrentUIText directly, this also starts typing if no coroutine is
		/// running while active.
		/// </summary>
		public void SetCurrentUIText(string text)
		{
			CurrentUIText = text;

			if (gameObject.activeInHierarchy && typingCoroutine == null)
			{
				typingCoroutine = StartCoroutine(Typing());
			}
		}

		/// <summary>
		/// Advances charRef to the closing '&gt;' so the caller resumes after the tag; returns the
		/// whole tag text.
		/// </summary>
		private string SetModifier(ref int charRef)
		{
			System.Text.StringBuilder modStringBuilder = new System.Text.StringBuilder();

			modStringBuilder.Append(textArray[charRef]);

			while (charRef < textArray.Length - 1 && textArray[charRef] != '>')
			{
				++charRef;
				modStringBuilder.Append(textArray[charRef]);
			}

			string modString = modStringBuilder.ToString();

			// At the moment, this function only cares about tags with
			// parameters, such as colour, otherwise this doesn't need to do anything.
			if (modString.Contains("color"))
			{
				// A slash marks a closing tag, which removes one matching entry from the open-tag
				// list.
				if (modString.Contains("/"))
				{
					textModifiers.Remove(TextModifier.Colour);
				}
				else
				{
					textModifiers.Add(TextModifier.Colour);
				}
			}
			else if (modString.Contains("size"))
			{
				if (modString.Contains("/"))
				{
					textModifiers.Remove(TextModifier.Size);
				}
				else
				{
					textModifiers.Add(TextModifier.Size);
				}
			}
			else
			{
				switch (modString)
				{
					case "<b>":
					{
						textModifiers.Add(TextModifier.Bold);
						break;
					}

					case "</b>":
					{
						textModifiers.Remove(TextModifier.Bold);
						break;
					}

					case "<i>":
					{
						textModifiers.Add(TextModifier.Italics);
						break;
					}

					case "</i>":
					{
						textModifiers.Remove(TextModifier.Italics);
						break;
					}
				}
			}

			// Return the modifier tag so this gets added too.
			return modString;
		}

		private string EndModifiers()
		{
			System.Text.StringBuilder endTagBuilder = new System.Text.StringBuilder();

			// Walks backwards so tags close in reverse order, e.g. open Bold then Colour yields
			// "</color></b>".
			for (int i = textModifiers.Count - 1; i >= 0; --i)
			{
				switch (textModifiers[i])
				{
					case TextModifier.Colour:
					{
						endTagBuilder.Append("</color>");
						break;
					}
					case TextModifier.Bold:
					{
						endTagBuilder.Append("</b>");
						break;
					}
					case TextModifier.Italics:
					{
						endTagBuilder.Append("</i>");
						break;
					}
					case TextModifier.Size:
					{
						endTagBuilder.Append("</size>");
						break;
					}
				}
			}

			return endTagBuilder.ToString();
		}
		#endregion

		#region Text Generation Testing
		/// <summary>
		/// Lays out the current text plus the next word and reports whether that adds a line
		/// compared with the current line count.
		/// </summary>
		private bool CheckForWordWrap()
		{
			// Line count must be read before the test text is assigned and regenerated below.
			int textLines = textComponent.cachedTextGenerator.lineCount;
			int wordPos = textPosition + 1;

			System.Text.StringBuilder wordBuilder = new System.Text.StringBuilder();

			// Explicitly checking for both space and modifier here
			while (wordPos < textArray.Length
				&& (textArray[wordPos] != ' '
				&& textArray[wordPos] != '<'))
			{
				wordBuilder.Append(textArray[wordPos]);
				++wordPos;
			}

			string testWordString = string.Empty;

			// If we need to add modifiers to close (and therefore correctly size) the string, assign it here, instead of normal text
			if (textModifiers.Count > 0)
			{
				testWordString = stringBuilder.ToString() + " " + wordBuilder.ToString() + EndModifiers();
			}
			else
			{
				testWordString = stringBuilder.ToString() + " " + wordBuilder.ToString();
			}

			// This temporarily replaces the shown text; the caller overwrites it right after with
			// the real progress.
			textComponent.text = testWordString;

			// Test if not a valid text entry literally just stops execution of the rest of this function
			if (textComponent.cachedTextGenerator.Populate(testWordString, textComponent.GetGenerationSettings((textComponent.transform as RectTransform).rect.size)))
			{
				textComponent.CalculateLayoutInputHorizontal();
				textComponent.RecalculateClipping();
				
				Canvas.ForceUpdateCanvases();
			
				if (textComponent.cachedTextGenerator.lineCount > textLines)
				{
					return true;
				}
			}

			return false;
		}
		#endregion
		#endregion Font Tags
	}
}
