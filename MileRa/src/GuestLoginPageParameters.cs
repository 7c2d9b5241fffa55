/*
 * Page parameters type that adds no data to its base class.
 */
using Lorsalio.UI;

public class GuestLoginPageParameters : GuiPageParameters
{

}
