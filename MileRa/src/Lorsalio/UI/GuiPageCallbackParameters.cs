/*
 * Adds an OnShow action to page parameters; the component assigns its own instance to the
 * inherited m_pageParameters on Awake.
 */
using System;

namespace Lorsalio.UI
{
	public class GuiPageCallbackParameters : GuiPageParameters
	{
		public Action OnShow;
	}
	
	public class GuiPageCallbackParameterComponent : GuiPageParameterComponent
	{
		public GuiPageCallbackParameters GuiPageCallbackPageParameters = new GuiPageCallbackParameters();
		
		public void Awake()
		{
			m_pageParameters = GuiPageCallbackPageParameters;
		}
	}
}
