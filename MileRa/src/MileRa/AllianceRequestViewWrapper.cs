/*
 * Wraps a member or merge request view together with its kind and GameObject, so both kinds can
 * share a dictionary type and sort together. CompareTo puts member requests before merge requests
 * and uses each view's own ordering within a kind.
 */
namespace MileRa
{
	using System;

	using UnityEngine;


	public class AllianceRequestViewWrapper : IComparable<AllianceRequestViewWrapper>
	{

		public AllianceRequestViewWrapper(AllianceMergeRequestView view)
		{
			this.Request = view;
			this.IsMerge = true;
			this.GameObject = view.gameObject;
		}

		public AllianceRequestViewWrapper(AllianceMemberRequestView view)
		{
			this.Request = view;
			this.IsMerge = false;
			this.GameObject = view.gameObject;
		}

		public bool IsMerge { get; private set; }
		public AllianceRequestView Request { get; private set; }

		public GameObject GameObject { get; private set; }

		public int CompareTo(AllianceRequestViewWrapper other)
		{
			if(other == null)
			{
				// A null wrapper sorts before this one.
				return 1;
			}

			if (this.IsMerge != other.IsMerge)
			{

				// A member request (-1) sorts before a merge request.
				return this.IsMerge ? 1 : -1;
			}

			// if its a member request
			if (Request is AllianceMemberRequestView)
			{
				return ((AllianceMemberRequestView)this.Request).CompareTo((AllianceMemberRequestView)other.Request);
			}

			// if its a merge request
			if (Request is AllianceMergeRequestView)
			{
				return ((AllianceMergeRequestView)this.Request).CompareTo((AllianceMergeRequestView)other.Request);
			}

			// A Request of neither view type is ordered by time of request.
			return this.Request.GetTimeOfRequest().CompareTo(other.Request.GetTimeOfRequest());

		}
	}
}
