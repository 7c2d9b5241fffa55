/*
 * Fills two containers with views for one alliance in one of three modes: members, join and merge
 * requests, or vassals. Setting Alliance stops any running fill coroutine and starts a new one
 * through the matching helper, and while enabled the player alliance update event also calls
 * PopulateMembers. Views are cached in dictionaries that outlive each fill. When a helper
 * finishes, its callback copies counts into NumberOfMembers and AlternateMembers. Awake first
 * removes any view children already under the containers.
 */
using UnityEngine;
using System.Collections.Generic;
using MileRa;
using Lorsalio.UI.Binding;

namespace MileRa
{
	public class AllianceMemberList : MonoBehaviour
	{
		/// <summary>
		/// Selects the helper that fills the lists; any value other than Request or Vassal falls to
		/// the Member branch.
		/// </summary>
		public enum AllianceMemberListMemberType
		{
			Member,
			Request, 
			Vassal
		}

		private AllianceData alliance;

		[SerializeField]
		private Transform allianceMembersList;

		[SerializeField]
		private Transform alternateMembersList;

		[SerializeField]
		private GameObject allianceMemberPrefab;

		[SerializeField]
		private GameObject alternateMemberPrefab;

		[SerializeField]
		private AllianceMemberListMemberType memberType = AllianceMemberListMemberType.Member;

		[SerializeField]
        private bool excludeLocalPlayer;

		/// <summary>
		/// These caches are handed to the helpers and kept across refills, and their key counts
		/// feed the bindables.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, AllianceMemberView> cachedAllianceMembers = new System.Collections.Generic.Dictionary<string, AllianceMemberView>();
		private System.Collections.Generic.Dictionary<string, AllianceRequestViewWrapper> cachedJoinRequests = new System.Collections.Generic.Dictionary<string, AllianceRequestViewWrapper>();
		private System.Collections.Generic.Dictionary<string, AllianceRequestViewWrapper> cachedMergeRequests = new System.Collections.Generic.Dictionary<string, AllianceRequestViewWrapper>();
		private System.Collections.Generic.Dictionary<string, VassalView> cachedAllianceVassals = new System.Collections.Generic.Dictionary<string, VassalView>();

		public readonly Lorsalio.UI.Binding.Bindable<int> NumberOfMembers = new Lorsalio.UI.Binding.Bindable<int>();
		public readonly Lorsalio.UI.Binding.Bindable<int> AlternateMembers = new Lorsalio.UI.Binding.Bindable<int>();

		Coroutine memberPopulatingCoroutine;

		public AllianceData Alliance
		{
			set
			{
				this.alliance = null;
				// Stopping first keeps two coroutines from writing into the same containers and
				// caches.
				this.StopPopulatingMembers();

				this.alliance = value;

				this.PopulateMembers();
			}
		}

		public int SiblingOffset { private get; set; }

		void Awake()
		{
			if (allianceMembersList != null)
			{
				this.CleanChildren(allianceMembersList);
			}
			if (alternateMembersList != null)
			{
				this.CleanChildren(alternateMembersList);
			}
		}

		public void OnEnable()
		{
			AllianceState.OnPlayerAllianceUpdated += this.PopulateMembers;
		}

		public void OnDisable()
		{
			AllianceState.OnPlayerAllianceUpdated -= this.PopulateMembers;
		}

		private void CleanChildren(Transform list)
		{
			// Iterates backwards because each detached child shifts the indices of the children
			// after it.
			for (int i = list.childCount - 1; i >= 0; --i)
			{
				var child = list.GetChild(i);
				// Only children carrying one of these four view components are removed; other
				// children stay.
				if (child.GetComponent<AllianceMemberView>() != null || 
					child.GetComponent<AllianceMemberRequestView>() != null ||
					child.GetComponent<AllianceMergeRequestView>() != null ||
                    child.GetComponent<VassalView>() != null)
				{
					// Detaching first takes the child out of childCount at once, since Destroy
					// runs only at the end of the frame.
					child.parent = null;
					GameObject.Destroy(child.gameObject);
				}
			}
		}

		private void PopulateMembers()
		{
			// Populate all members
			if (alliance != null)
			{
                // Requires PlayerState.me to be set, since the local player's level is looked up
                // before any branch runs.
                AllianceMemberLevels localMemberLevel = AllianceData.GetAllianceMemberLevel(alliance, PlayerState.me.PlayerId);
				switch (memberType)
				{
					case AllianceMemberListMemberType.Request: 
						// Join requests go to the main container and merge-in requests to the
						// alternate one.
						memberPopulatingCoroutine = StartCoroutine(AllianceRequestHelpers.PopulateRequests(this.alliance.AllianceDefinition.requests, this.alliance.AllianceDefinition.mergeInRequests, this.cachedJoinRequests, this.cachedMergeRequests, allianceMembersList, alternateMembersList, localMemberLevel, allianceMemberPrefab, alternateMemberPrefab, 1, OnFinished));
						break;
					case AllianceMemberListMemberType.Vassal: 
						// Vassal mode reports both counts through its own callback instead of
						// OnFinished.
						memberPopulatingCoroutine = StartCoroutine(VassalHelpers.PopulateVassals(this.alliance.AllianceDefinition.vassals, this.cachedAllianceVassals, allianceMembersList, alternateMembersList, allianceMemberPrefab, alternateMemberPrefab, OnFinishedVassals));
						break;
					default:
						// Member mode uses only the main container and honors excludeLocalPlayer.
						memberPopulatingCoroutine = StartCoroutine(AllianceMemberHelpers.PopulateMembers(this.alliance.AllianceDefinition.members, this.alliance, this.cachedAllianceMembers, allianceMembersList, localMemberLevel, allianceMemberPrefab, 2, excludeLocalPlayer, OnFinished));
						break;
				}
			}
		}

		private void StopPopulatingMembers()
		{
			if (memberPopulatingCoroutine != null)
			{
				StopCoroutine(memberPopulatingCoroutine);
				// Clearing the handle makes a second stop a no-op.
				memberPopulatingCoroutine = null;
			}
		}

		private void OnFinished()
		{
			if (memberType == AllianceMemberListMemberType.Request)
			{
				// Counts come from cache keys, so every entry kept in a cache is counted.
				this.NumberOfMembers.Value = this.cachedJoinRequests.Keys.Count;
				this.AlternateMembers.Value = this.cachedMergeRequests.Keys.Count;
			}
			else
			{
				// Only Member mode reaches this branch, and it leaves AlternateMembers unchanged.
				this.NumberOfMembers.Value = this.cachedAllianceMembers.Keys.Count;
			}
		}

		private void OnFinishedVassals(int alliances, int vassals)
		{
			this.NumberOfMembers.Value = alliances;
			this.AlternateMembers.Value = vassals;
		}
	}
}
