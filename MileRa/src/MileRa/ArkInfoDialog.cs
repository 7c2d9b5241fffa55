/*
 * Shows one ark base. OnShow copies the Base from ArkInfoPageParams into Ark, and any other
 * parameters leave it unchanged.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa{ 
	public class ArkInfoDialog : GuiPageContent
	{
		public readonly Bindable<Base> Ark = new Bindable<Base>();

		public class ArkInfoPageParams : GuiPageParameters
		{
			public Base Ark { get; private set; }
            public ArkInfoPageParams(Base ark)
            {
				Ark = ark;
            }
		}

		public override void OnShow(GuiPageParameters parameters)
		{
			if (parameters is ArkInfoPageParams arkInfoPageParams)
			{
				Ark.Value = arkInfoPageParams.Ark;	
			}
		}

	}
}
