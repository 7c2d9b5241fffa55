/*
 * A store page whose show, hide and reset handlers are empty, so it adds nothing to the base page
 * behaviour.
 */
using Lorsalio.UI;

namespace MileRa
{
	public class StorePage : GuiPageContent
    {
        public override void OnShow(GuiPageParameters parameters)
        {
            
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            
        }

        public override void OnReset(GuiPageParameters parameters)
        {
            
        }
    }
}
