using System;

namespace Lorsalio.UI
{
	[Serializable]
	public abstract class GuiPageParameters : ICloneable
	{
		/// <summary>
		/// Shallow copy: reference-type fields are shared between the clone and the original.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// Attempts to restore the parameters.
		/// </summary>
		/// <returns><c>true</c>, if restore succeeded, <c>false</c> if it was ignored.</returns>
		public virtual bool Restore()
		{
			return false;
		}
	}

}
