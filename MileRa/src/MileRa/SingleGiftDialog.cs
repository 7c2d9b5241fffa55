/*
 * Shows only the first gift from GiftDialogParameters. An empty array or a different parameter
 * type leaves the previous gift bound.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;

namespace MileRa
{
    public class GiftDialogParameters : GuiPageParameters
    {
        /// <summary>
        /// Only element 0 is displayed by SingleGiftDialog.
        /// </summary>
        public Gift[] Gifts;
    }

    public class SingleGiftDialog : GuiPageContent
    {
        public readonly Bindable<Gift> Gift = new Bindable<Gift>();

        public override void OnShow(GuiPageParameters parameters)
        {
            GiftDialogParameters giftDialogParameters = parameters as GiftDialogParameters;
            
            if(giftDialogParameters!=null && giftDialogParameters.Gifts.Length> 0)
            {
                Gift.Value = giftDialogParameters.Gifts[0];
            }
        }
    }
}
