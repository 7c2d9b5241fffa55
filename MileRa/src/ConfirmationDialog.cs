/*
 * Carries a confirmation dialog's text and callbacks in a parameters object, and applies them to
 * the dialog each time the dialog is enabled. OnEnable reads the parameters from the enclosing
 * GuiPage, copies both strings into bindables and stores the callbacks. OnOK and OnCancel then
 * invoke the stored callbacks. The constructors chain, so each overload sets the texts and then
 * adds its own callbacks.
 */
using System;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

[Serializable]
public class ConfirmationDialogParameters : GuiPageParameters
{
    public string InfoText;
    public string HeadingText;
    public Action<object> okAction;
    public Action okActionNoParam;
    public Action cancelAction;
    public object okActionParameter;

    public ConfirmationDialogParameters(OptionallyLocalisedString info, OptionallyLocalisedString heading)
    {
		// A null localised string gives null text rather than an empty string.
		this.InfoText = ((info != null) ? info.ToString() : null);
		this.HeadingText = ((heading != null) ? heading.ToString() : null);
    }

    public ConfirmationDialogParameters(OptionallyLocalisedString info, OptionallyLocalisedString heading, Action okActionNoParam) : this(info, heading)
    {
        this.okActionNoParam = okActionNoParam;
    }

    public ConfirmationDialogParameters(OptionallyLocalisedString info, OptionallyLocalisedString heading, Action<object> okAction, object okActionParameter)
		: this(info, heading)
    {
        this.okAction = okAction;
        this.okActionParameter = okActionParameter;
    }
	
	/// <summary>
	/// Chains through the parameterised-OK constructor, so the texts, the OK action and its
	/// argument are all set before cancelAction.
	/// </summary>
	public ConfirmationDialogParameters(OptionallyLocalisedString info, OptionallyLocalisedString heading, Action<object> okAction, object okActionParameter, Action cancelAction)
		: this(info, heading, okAction, okActionParameter)
	{
		this.cancelAction = cancelAction;
	}
}

public class ConfirmationDialog : MonoBehaviour
{
    public readonly Bindable<string> Info = new Bindable<string>();

    public readonly Bindable<string> Head = new Bindable<string>();

    private ConfirmationDialogParameters pageParameters;

    private Action<object> okAction;
    private object okActionParameter;
    private Action okActionNoParam;
    private Action cancelAction;

    private void OnEnable()
    {
		// Requires a GuiPage on this object or an ancestor. If its parameters are not
		// ConfirmationDialogParameters, the block below is skipped and the texts and callbacks
		// from the previous enable stay in place.
		this.pageParameters = (base.gameObject.GetComponentInParent<GuiPage>().PageParameters as ConfirmationDialogParameters);
        if (this.pageParameters != null)
        {
            this.Info.Value = this.pageParameters.InfoText;
            this.Head.Value = this.pageParameters.HeadingText;
            this.okAction = this.pageParameters.okAction;
            this.okActionParameter = this.pageParameters.okActionParameter;
            this.okActionNoParam = this.pageParameters.okActionNoParam;
            this.cancelAction = this.pageParameters.cancelAction;
        }
    }

    /// <summary>
    /// When both OK callbacks are set, only the parameterised one runs and okActionParameter is
    /// passed to it; with neither set, pressing OK does nothing.
    /// </summary>
    public void OnOK()
    {
        if (this.okAction != null)
        {
            this.okAction(this.okActionParameter);
        }
        else if (this.okActionNoParam != null)
        {
            this.okActionNoParam();
        }
    }

    public void OnCancel()
    {
        if (this.cancelAction != null)
        {
            this.cancelAction();
        }
    }
    
}
