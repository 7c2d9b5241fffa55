/*
 * Passes an acquire flag into the dialog, which copies it into a bindable on show; parameters of
 * any other type, or null, leave the bound flag unchanged.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;

public class SynthesisNoMonstersDialogParameters : GuiPageParameters
{
	public readonly bool isAcquire;

	public SynthesisNoMonstersDialogParameters(bool isAcquire)
	{
		this.isAcquire = isAcquire;
	}
}

public class SynthesisNoMonstersDialog : GuiPageContent
{
	public readonly Bindable<bool> isAcquire = new Bindable<bool>();

	public override void OnShow(GuiPageParameters parameters)
	{
		SynthesisNoMonstersDialogParameters synthesisParameters = parameters as SynthesisNoMonstersDialogParameters;
		if (synthesisParameters != null)
		{
			isAcquire.Value = synthesisParameters.isAcquire;
		}
	}
}
