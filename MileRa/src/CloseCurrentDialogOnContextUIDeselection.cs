/*
 * Closes the current dialog page whenever the context UI is deselected or reset, with both static
 * events handled by one method and subscribed only while the component is enabled.
 */
using UnityEngine;
using Lorsalio;
using Lorsalio.UI;

public class CloseCurrentDialogOnContextUIDeselection : MonoBehaviour
{
	void OnEnable()
	{
		ContextUIManager.ContextUIDeselected += OnContextUIDeselected;
		ContextUIManager.ContextUIReset += OnContextUIDeselected;
	}

	void OnDisable()
	{
		ContextUIManager.ContextUIReset -= OnContextUIDeselected;
		ContextUIManager.ContextUIDeselected -= OnContextUIDeselected;
	}

	void OnContextUIDeselected()
	{
		DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
	}
}
