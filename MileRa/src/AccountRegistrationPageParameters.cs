/*
 * Parameter type for the registration page; it adds no data.
 */
using Lorsalio.UI;

public class AccountRegistrationPageParameters : GuiPageParameters
{
}
