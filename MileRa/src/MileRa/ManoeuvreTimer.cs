/*
 * Counts down a squad or ark manoeuvre shown on a tile and picks which flag icon to show. The flag
 * depends on manoeuvre type, friendliness and a task-type hash. The timer is marked expired when
 * the end time passes, or when squad or ark state events show the tracked task has changed or the
 * ark deployment is gone. Expired ends the countdown loop and is exposed to callers. The two state
 * events are subscribed in OnEnable and removed in OnDisable.
 */
using System;
using System.Collections;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio;
using Lorsalio.Utils;

namespace MileRa
{
    public class ManoeuvreTimer : TileOverlay
    {
	/// <summary>
	/// These are compared only against the task type given to SetTimer and against squad task types
	/// from updates.
	/// </summary>
	private const int AttackTaskHash = 1221006658;
	private const int ShellTaskHash = -1466366090;
	private const int ReinforceTaskHash = 1727046427;
	private const int ArkPrepTaskHash = -1685800302;
	private const int ArkMoveTaskHash = 890624308;
	private const int ArkMoveSendTaskHash = 1877453210;
	private const int ArkMoveReceiveTaskHash = -1107198195;

	[SerializeField] private GameObject timerVisibility;
	[SerializeField] private GameObject attackFlag;
	[SerializeField] private GameObject enemyAttackFlag;
	[SerializeField] private GameObject reinforceFlag;
	[SerializeField] private GameObject arkMoveFlag;
	[SerializeField] private GameObject arkPrepFlag;
	[SerializeField] private Text timerText;
	[SerializeField] private Text numManoeuvresText;
	
        private DateTime endTime;
	private bool expired = false;
	/// <summary>
	/// This is true once the countdown has ended or the tracked task changed. SetTimer and
	/// OnDispose set it back to false.
	/// </summary>
	public bool Expired => expired;

	public enum TileManoeuvreType {
	    LocalPlayerSquad,
	    LocalPlayerArk,
	    OtherSquad,
	    OtherArk,
	    None
	}

	private TileManoeuvreType manoeuvreType = TileManoeuvreType.None;
	private bool isFriendly = true;
	private int taskType;
	private string trackedId;
	
        private void Awake()
        {
            type = TileOverlayType.ManoeuvreTimer;

            updateRate = new WaitForSeconds(RefreshRate);
        }

        private void OnEnable()
        {
	    if (updateState == null)
	    {
		updateState = this.StartCoroutine(UpdateRoutine());
	    }

	    SquadState._onUpdateSquadStates += OnSquadStateUpdate;
	    ArkMapState.DeploymentStateChanged += CheckArkDeploymentChanged;
        }

        private void OnDisable()
        {
	    if (updateState != null)
	    {
		StopCoroutine(updateState);
		updateState = null;
	    }

	    SquadState._onUpdateSquadStates -= OnSquadStateUpdate;
	    ArkMapState.DeploymentStateChanged -= CheckArkDeploymentChanged;
        }

        public override void OnDispose()
        {
            base.OnDispose();

            if (updateState != null)
            {
                StopCoroutine(updateState);
                updateState = null;
            }

            endTime = TimeUtils.Epoch;
            expired = false;
            trackedId = null;
            manoeuvreType = TileManoeuvreType.None;
            taskType = 0;
            
            attackFlag.SetActive(false);
	    reinforceFlag.SetActive(false);
	    arkPrepFlag.SetActive(false);
	    arkMoveFlag.SetActive(false);
	    timerVisibility.SetActive(false);
        }

        public void SetTimer(DateTime endTime, TileManoeuvreType manoeuvreType, string id, int sentTaskType, int numberOfManoeuvres, bool isFriendly)
        {
	    this.endTime = endTime;
	    expired = false;
	    trackedId = id;
	    this.manoeuvreType = manoeuvreType;
	    this.isFriendly = isFriendly;
	    this.taskType = sentTaskType;
	    
	    // Attack icon rules: local squads, and other friendly squads, show attackFlag for attack
	    // or shell tasks. Unfriendly other squads show enemyAttackFlag instead. For example,
	    // OtherSquad with isFriendly false and ShellTaskHash turns on only enemyAttackFlag.
	    attackFlag.SetActive((manoeuvreType == TileManoeuvreType.LocalPlayerSquad || (manoeuvreType == TileManoeuvreType.OtherSquad && this.isFriendly)) && (taskType == AttackTaskHash || taskType == ShellTaskHash));
	    enemyAttackFlag.SetActive(manoeuvreType == TileManoeuvreType.OtherSquad && !this.isFriendly && (taskType == AttackTaskHash || taskType == ShellTaskHash));
	    // The reinforce icon shows for any squad. The ark icons show only for ark manoeuvres, and
	    // the move flag accepts any of the three move hashes.
	    reinforceFlag.SetActive((manoeuvreType == TileManoeuvreType.LocalPlayerSquad || manoeuvreType == TileManoeuvreType.OtherSquad) && taskType == ReinforceTaskHash);
	    arkPrepFlag.SetActive((manoeuvreType == TileManoeuvreType.LocalPlayerArk || manoeuvreType == TileManoeuvreType.OtherArk) && taskType == ArkPrepTaskHash);
	    arkMoveFlag.SetActive((manoeuvreType == TileManoeuvreType.LocalPlayerArk || manoeuvreType == TileManoeuvreType.OtherArk) &&
		(taskType == ArkMoveTaskHash || taskType == ArkMoveSendTaskHash || taskType == ArkMoveReceiveTaskHash));
	    
	    timerVisibility.SetActive(true);

	    SetNumberOfManoeuvres(numberOfManoeuvres);

	    // Checking the local ark's deployment at once marks an already changed or missing ark as
	    // expired before the first tick.
	    if (manoeuvreType == TileManoeuvreType.LocalPlayerArk && !expired)
	    {
		CheckArkDeploymentChanged();
	    }
	    
	    // The coroutine is started only on an active object, because Unity cannot run coroutines
	    // on an inactive one. Otherwise OnEnable starts it later.
	    if (updateState == null && !expired && (gameObject.activeInHierarchy))
	    {
		updateState = this.StartCoroutine(UpdateRoutine());
	    }
        }

        public void SetNumberOfManoeuvres(int numberOfManoeuvres)
        {
	    numManoeuvresText.text = $"({numberOfManoeuvres})";
        }

        protected override IEnumerator UpdateRoutine()
        {
	    // The loop ends once expired is set, here or by an event handler. The timer text then
	    // keeps its last value.
	    while (!expired)
	    {
		var timeLeft = endTime.Subtract(ServerTime.CurrentTime);
		if (timeLeft.TotalSeconds > 0)
		{
		    timerText.text = TimeFormatting.LocaliseDuration(timeLeft, true);
		    
		    yield return updateRate;
		}
		else
		{
		    expired = true;
		    yield return null;
		}
	    }
	    
	    yield return null;
        }

        private void OnSquadStateUpdate(UpdateSquadStates update)
        {
	    // Only the first update entry with the tracked id is checked. A squad missing from the
	    // update does not expire the timer.
	    if (manoeuvreType == TileManoeuvreType.LocalPlayerSquad || manoeuvreType == TileManoeuvreType.OtherSquad)
	    {
		foreach (var updated in update.squads)
		{
		    if (updated.squadId == trackedId)
		    {
			if (updated.task.type != taskType)
			{
			    expired = true;
			}
			
			break;
		    }
		}
	    }
	}

	private void CheckArkDeploymentChanged()
	{
	    if (manoeuvreType != TileManoeuvreType.LocalPlayerArk && manoeuvreType != TileManoeuvreType.OtherArk)
	    {
		return;
	    }

	    bool found = false;
	    foreach (var deployment in ArkMapState.Instance.Deployments.Values)
	    {
		if (trackedId == deployment.ArkId)
		{
		    // The deployment state, as an int, must equal the task type from SetTimer. Any other
		    // value expires the timer.
		    if ((int) deployment.State != taskType)
		    {
			expired = true;
		    }
		    found = true;
		    break;
		}
	    }

	    // A tracked ark with no deployment left also counts as expired.
	    if (!found)
	    {
		expired = true;
	    }
	}
    }
}
