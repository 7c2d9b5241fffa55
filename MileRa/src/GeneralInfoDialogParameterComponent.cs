/*
 * Hands the inspector-set GeneralInfoDialogParameters to the base component as its page parameters
 * in Awake.
 */
using Lorsalio.UI;
using UnityEngine;

public class GeneralInfoDialogParameterComponent : GuiPageParameterComponent
{
	public GeneralInfoDialogParameters m_generalInfoDialogParameters;

	private void Awake()
	{
		m_pageParameters = m_generalInfoDialogParameters;
	}
}
