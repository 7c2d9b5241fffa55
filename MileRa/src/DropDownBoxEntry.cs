using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[RequireComponent(typeof(Button), typeof(Text))]
public class DropDownBoxEntry : MonoBehaviour
{
	[SerializeField]
	private UnityEvent onSelected;

	[SerializeField]
	private DropDownBox dropDownBox;

	private Action<object> onSelectedCallback;
	private object optionalData;

	public string Text { get; private set; }

	/// <summary>
	/// Sets the entry into the dropdown box.
	/// </summary>
	/// <param name="text">The text to add to the entry box.</param>
	/// <param name="onSelectedCallback">The function to run when this entry is selected.</param>
	public void SetEntry(DropDownBox dropDownBox, string text, Action<object> onSelectedCallback, object optionalData = null)
	{
		// A null text keeps the label already on the entry.
		if (text != null)
		{
			Text = text;
			gameObject.GetComponent<Text>().text = text;
		}

		this.onSelectedCallback = onSelectedCallback;
		this.dropDownBox = dropDownBox;
		this.optionalData = optionalData;
	}

	/// <summary>
	/// The code callback runs before the inspector event and before the box updates its selection
	/// and closes.
	/// </summary>
	public void OnSelected()
	{
		if (onSelectedCallback != null)
		{
			onSelectedCallback(optionalData);
		}
		onSelected.Invoke();
		// Requires a box, either from SetEntry or the serialized field, or this throws.
		dropDownBox.SelectEntry(this);
	}
}
