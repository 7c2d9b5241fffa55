/*
 * Turns the inspector-set category and hero flag into a new ResearchTreeDialogParameters each time
 * the page parameters are read.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
	public class ResearchTreeDialogParameterComponent : GuiPageParameterComponent
	{
		public ResearchCategories Category;

		public bool HeroResearch;

		public override GuiPageParameters PageParameters
		{
			get
			{
				return new ResearchTreeDialogParameters(this.Category, this.HeroResearch);
			}
		}
	}
}
