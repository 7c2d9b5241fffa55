/*
 * Holds a notification definition's category, cast to the client enum, and whether it uses a small
 * toast.
 */
using Lorsalio.Server;

namespace MileRa
{
	public class ToastDataDefinition
	{
	    public readonly NotificationCategories Category;
	    public readonly bool SmallToast;

	    public ToastDataDefinition(NotificationDefinition toastDefinition)
	    {
	        Category = (NotificationCategories)toastDefinition.category;
	        SmallToast = toastDefinition.smallToast;
	    }
	}
}
