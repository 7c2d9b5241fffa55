/*
 * Shows one subjugator, either a player or an alliance, with its name bound for display, and opens
 * its profile on request. The busyRequesting flag blocks repeated profile requests until the
 * profile call's callback clears it.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using UnityEngine;

namespace MileRa
{
	public class SubjugatorView : ItemView<Subjugator>, IComparable<SubjugatorView>
	{
		public readonly Bindable<bool> ShowReleaseButton = new Bindable<bool>();

		public readonly Bindable<string> Name = new Bindable<string>();

		bool busyRequesting;

		public override void Refresh()
		{
			base.Refresh();

			if (Item == null)
			{
				return;
			}

			Name.Value = Item.Name;
		}

		public void ViewSubjugator()
		{
			if (!busyRequesting)
			{
				busyRequesting = true;
				if (!Item.IsPlayer)
				{
					AllianceState.Instance.ShowAllianceProfilePage(Item.Id, () => busyRequesting = false);
				}
				else
				{
					PlayerState.Instance.ShowPlayerProfile(Item.Id, true, () => busyRequesting = false);
				}
			}
		}

		public int CompareTo(SubjugatorView SubjugatorView)
		{
			if (SubjugatorView == null)
			{
				return -1;
			}

			// Players appear before alliances
			if (!Item.IsPlayer && SubjugatorView.Item.IsPlayer)
			{
				// This returns -1 when this entry is not a player and the other is, so alliances
				// sort first; entries of the same kind compare by name.
				return -1;
			}
			else if (Item.IsPlayer && !SubjugatorView.Item.IsPlayer)
			{
				return 1;
			}

			return Item.Name.CompareTo(SubjugatorView.Item.Name);
		}
	}
}
