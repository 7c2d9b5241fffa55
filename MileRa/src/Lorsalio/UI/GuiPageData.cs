/*
 * Holds a page identifier with optional parameters. Equality compares identifiers only, and
 * Restore passes through to the parameters, returning false when there are none.
 */
namespace Lorsalio.UI
{
	public class GuiPageData
	{
		public GuiPageIdentifier identifier;
		public GuiPageParameters parameters;

		public GuiPageData(GuiPageIdentifier identifier) : this(identifier, null) { }

		public GuiPageData(GuiPageIdentifier identifier, GuiPageParameters pageParameters)
		{
			this.identifier = identifier;
			this.parameters = pageParameters;
		}

		/// <summary>
		/// Parameters are ignored here, so two entries for the same page with different parameters
		/// compare equal.
		/// </summary>
		public bool Equals(GuiPageData other)
		{
			return other.identifier == this.identifier;
		}

		public bool Restore()
		{
			if (parameters != null)
			{
				return parameters.Restore();
			}
			else
			{
				// Nothing needs to be done
				return false;
			}
		}
	}
}
