/*
 * Keeps a bindable list of current deployments. It is rebuilt whenever squad or base state updates
 * arrive while the widget is enabled, and each time the widget is shown. Active squads come first
 * in dictionary order, followed by working ark bases that have a task, sorted by creation date.
 */
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
  public class DeploymentsWidget : MonoBehaviour
  {
    public readonly Bindable<List<DeploymentEntry>> Deployments = new Bindable<List<DeploymentEntry>>();

    public void OnEnable()
    {
      SquadState._onUpdateSquadStates += OnSquadStatesUpdated;
      BaseState._onUpdateBaseStates += OnUpdateBaseStates;
    }

    public void OnDisable()
    {
      SquadState._onUpdateSquadStates -= OnSquadStatesUpdated;
      BaseState._onUpdateBaseStates -= OnUpdateBaseStates;
    }

    #region Show Hide

    public void Toggle(bool on)
    {
      if (on)
      {
        Show();
      }
      else
      {
        Hide();
      }
      // Show runs before activation, so the list is filled before OnEnable subscribes to state
      // updates.
      this.gameObject.SetActive(on);
    }

    #endregion

    #region Refresh

    void Refresh()
    {
      if(this.Deployments.Value == null)
      {
        this.Deployments.Value = new List<DeploymentEntry>();
      }

      List<DeploymentEntry> deployments = this.Deployments.Value;
      // The same list instance is cleared and refilled, so the change is signalled through
      // MarkChanged rather than by assigning a new value.
      deployments.Clear();

      foreach(var kvp in SquadState.Instance.Squads)
			{
        Squad squad = kvp.Value;
        if(squad.IsActive)
				{
          deployments.Add(new DeploymentEntry(squad));
				}
      }

      var arks = BaseState.Instance.GetBases(b => b.IsArk && b.IsWorking() && b.Task != null);
      arks.Sort((x, y) => BaseState.CreationDateSort(x, y));
      for(int i = 0; i < arks.Count; ++i)
			{
        deployments.Add(new DeploymentEntry(arks[i]));
			}

      this.Deployments.MarkChanged();
    }

    #endregion

    #region Server Callbacks

    void OnSquadStatesUpdated(UpdateSquadStates update)
    {
      Refresh();
    }

    void OnUpdateBaseStates(UpdateBaseStates update)
    {
      Refresh();
    }

    void Show()
    {
      Refresh();
    }

    void Hide()
    {

    }

    #endregion
  }
}
