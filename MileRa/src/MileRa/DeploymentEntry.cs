/*
 * Wraps either a squad or an ark base as one deployment row and binds it to a list item view. Each
 * constructor sets one reference and nulls the other. Every property branches on IsArk to read the
 * name, icon, end time, status and location from whichever one is set. CompareTo orders by
 * EndTime, so sorting puts the earliest finishing deployment first.
 */
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
  public class DeploymentEntry : System.IComparable<DeploymentEntry>
  {
    /// <summary>
    /// Exactly one of Squad and Ark is non-null after construction, and every property checks IsArk
    /// first.
    /// </summary>
    public DeploymentEntry(Squad squad)
    {
      this.Squad = squad;
      this.Ark = null;
    }

		public DeploymentEntry(Base ark)
		{
			this.Ark = ark;
			this.Squad = null;
		}

    public Squad Squad { get; private set; }

    public Base Ark { get; private set; }

    public string Name
    {
      get
      {
        if (IsArk)
        {
          return this.Ark.GetName();
        }
        return this.Squad.SquadOrCommanderName;
      }
    }

    public int IconCRC
    {
      get
			{
				if (IsArk)
				{
					return GameDefinitions.Entities[Entities.Ark].Images[ImageTypes.Main];
				}

        return GameDefinitions.Commanders[this.Squad.squadCommander].images[ImageTypes.Thumb];
      }
    }

    public System.DateTime EndTime
		{
			get
			{
				if(IsArk)
				{
					return Ark.Task.endTime.FromUnixTime();
				}
				return this.Squad.CurrentTask.endTime.FromUnixTime();
			}
    }

    public OptionallyLocalisedString Status
    {
      get
      {
				if(IsArk)
				{
					return Ark.ArkState.LocaliseArkState();
				}

        return this.Squad.State.LocaliseSquadState();
      }
    }

    public Vector2 LiveLocation
    {
      get
      {
				if (IsArk)
				{
					return Ark.LiveLocation;
        }

        return this.Squad.LiveLocation;
      }
    }

    public bool IsArk
    {
      get
      {
        return Ark != null;
      }
    }

    public bool IsSquad
    {
      get
      {
        return Squad != null;
      }
    }

    /// <summary>
    /// Sorts ascending by end time: an entry ending at 09:00 sorts before one ending at 10:00.
    /// </summary>
    public int CompareTo(DeploymentEntry other)
    {
      return this.EndTime.CompareTo(other.EndTime);
    }
  }

  public class DeploymentEntryView : ItemView<DeploymentEntry>
  {
    #region Binding

    public readonly Bindable<bool> IsArk = new Bindable<bool>();

    public readonly Bindable<System.DateTime> EndTime = new Bindable<System.DateTime>();

    public readonly Bindable<Sprite> Icon = new Bindable<Sprite>();

    public readonly Bindable<string> Status = new Bindable<string>();

    #endregion

    public override void Refresh()
    {
      base.Refresh();

      // With no item, placeholders are shown: the current server time, the default sprite and an
      // empty status; IsArk keeps its previous value.
      if (this.Item == null)
      {
        this.EndTime.Value = ServerTime.CurrentTime;
        this.Icon.Value = BundleRegistry.LoadAsset<Sprite>(CRCUtils.DefaultSprite);
        this.Status.Value = string.Empty;
        return;
      }

      this.EndTime.Value = this.Item.EndTime;
			this.IsArk.Value = this.Item.IsArk;
      this.Icon.Value = BundleRegistry.LoadAsset<Sprite>(this.Item.IconCRC);
      this.Status.Value = this.Item.Status.ToString();
    }

    /// <summary>
    /// Moves the map view to the item's live location, so an item must be set.
    /// </summary>
    public void View()
    {
      Vector2 liveLocation = Item.LiveLocation;
			MileRa.MapView.ViewCoordinates(liveLocation, false, true, false);
    }
  }
}
