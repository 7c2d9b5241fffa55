/*
 * Holds three tile deployment warnings and derives MostImportantWarning from them; each setter
 * property stores one warning and immediately recomputes the result.
 */
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
  public class TileDeploymentWarnings : MonoBehaviour
  {
    #region Bindable properties

    /// <summary>
    /// Bound for display; only RefreshWarningString writes it.
    /// </summary>
    public readonly Bindable<string> MostImportantWarning = new Bindable<string>();

    public readonly Bindable<string> NotEnoughReignWarning = new Bindable<string>();

    public readonly Bindable<string> NoLinkedLandWarning = new Bindable<string>();

    public readonly Bindable<string> ProtectedLandWarning = new Bindable<string>();

    #endregion

    #region Methods

    public string SetNotEnoughReignWarning
    {
      set
      {
        this.NotEnoughReignWarning.Value = value;
        this.RefreshWarningString();
      }
    }

    public string SetNoLinkedLandWarning
    {
      set
      {
        this.NoLinkedLandWarning.Value = value;
        this.RefreshWarningString();
      }
    }

    public string SetProtectedLandWarning
    {
      set
      {
        this.ProtectedLandWarning.Value = value;
        this.RefreshWarningString();
      }
    }

    /// <summary>
    /// Priority runs no linked land, then not enough reign, then protected land, and null counts
    /// the same as empty. For example, with reign and protected warnings set and no linked-land
    /// warning, the reign text wins; with none set, the result is empty.
    /// </summary>
    public void RefreshWarningString()
    {
      // order the priority of error messages

      if (!string.IsNullOrEmpty(this.NoLinkedLandWarning.Value))
      {
        this.MostImportantWarning.Value = this.NoLinkedLandWarning.Value;
      }
      else if (!string.IsNullOrEmpty(this.NotEnoughReignWarning.Value))
      {
        this.MostImportantWarning.Value = this.NotEnoughReignWarning.Value;
      }
      else if (!string.IsNullOrEmpty(this.ProtectedLandWarning.Value))
      {
        this.MostImportantWarning.Value = this.ProtectedLandWarning.Value;
      }
      else
      {
        this.MostImportantWarning.Value = string.Empty;
      }
    }

    #endregion
  }
}
