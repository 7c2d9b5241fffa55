/*
 * Holds a notification category's images and labels, converted from the server's lists into
 * dictionaries keyed by type.
 */
using System.Collections.Generic;
using Lorsalio.Server;

namespace MileRa
{
	public class ToastCategoryDefinition
	{
	    public readonly Dictionary<ImageTypes, int> Images;
	    public readonly Dictionary<LabelTypes, Strings> Labels;

	    public ToastCategoryDefinition(NotificationCategory toastCat)
	    {
	        Images   = toastCat.image.ToDictionary();
	        Labels   = toastCat.label.ToDictionary();
	    }
	}
}
