/*
 * Keeps several chat input fields in step through static state: each enabled field joins a shared
 * list and takes the shared text, and on disable it saves its text and pushes it to the fields
 * that remain. AddToSharedText appends to the text of the first listed field whose component is
 * enabled. OpenChatKeyboard opens an on-screen keyboard, and Update copies its result into this
 * field once it closes.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI
{
	[RequireComponent(typeof(InputField))]
	public class ChatInputShare : MonoBehaviour
	{
		[SerializeField]
		public Button keyboardButton;

		InputField LocalField;
		TouchScreenKeyboard keyboard;

		#region Monobehaviour

		static List<InputField> SharedFields = new List<InputField>();
		static string SharedText = string.Empty;

		protected void OnEnable()
		{
			LocalField = GetComponent<InputField>();
			if (LocalField != null)
			{
				SharedFields.Add(LocalField);
				LocalField.text = SharedText;
			}
		}

		protected void OnDisable()
		{
			if (LocalField != null)
			{
				SharedText = LocalField.text;
				SharedFields.Remove(LocalField);

				for (var i = 0; i < SharedFields.Count; i++)
				{
					if (SharedFields[i] != LocalField) {
						SharedFields[i].text = SharedText;
					}
				}
			}
		}

		void Update()
		{
			if (keyboard != null)
			{
				if (!keyboard.active)
				{
					// Text is copied only when the keyboard finished without being cancelled, and
					// the keyboard reference is cleared in either case so a new one can be opened.
					if (keyboard.done && !keyboard.wasCanceled)
					{
						LocalField.text = keyboard.text;
					}

					keyboard = null;
				}
			}
		}

		#endregion

		public static void AddToSharedText(string addition)
		{
			InputField textField = null;

			for (var i = 0; i < SharedFields.Count; i++)
			{
				InputField field = SharedFields[i];
				if (field.enabled)
				{
					SharedText = field.text;
					textField = field;
					break;
				}
			}

			SharedText += addition;
			if (textField != null)
			{
				textField.text = SharedText;
			}
		}

		public void OpenChatKeyboard()
		{
			if (keyboard == null)
			{
				TouchScreenKeyboard.hideInput = false;
				keyboard = TouchScreenKeyboard.Open(LocalField.text, TouchScreenKeyboardType.Default, true, false, false, false, string.Empty);
			}
		}
	}
}
