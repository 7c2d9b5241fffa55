namespace MileRa
{
	using System;
	using Lorsalio;
	using Lorsalio.Localisation;
	using Lorsalio.UI;
	using Lorsalio.UI.Binding;
	using UnityEngine;
	
	/// <summary>
	/// Map marker for a moving ark, coloured by how its owner relates to the local player.
	/// </summary>
	public class ArkMovementView : ItemView<ArkMapMovement>
	{
		public readonly Bindable<bool> IsLocalPlayer = new Bindable<bool>();
		public readonly Bindable<int> UpgradeLevel = new Bindable<int>();
		public readonly Bindable<ArkSizes> Size = new Bindable<ArkSizes> ();
		public readonly Bindable<ArkStates> State = new Bindable<ArkStates>();
		public readonly Bindable<Vector3> MapPosition = new Bindable<Vector3>();
		public readonly Bindable<TileStates> PlayerRelationship = new Bindable<TileStates>();
		public readonly Bindable<Color> Colour = new Bindable<Color>();
		
		public override void Refresh()
		{
			base.Refresh();
			
			if (this.Item == null)
			{
				return;
			}
			
			this.IsLocalPlayer.Value = this.Item.OwnerId == PlayerState.me.PlayerId;
			this.UpgradeLevel.Value = this.Item.Level;
			this.State.Value = this.Item.State;
			this.PlayerRelationship.Value = GetRelationship(this.Item.OwnerId);
			
			TileStateDefinition stateDefinition = GameDefinitions.TileStates[this.PlayerRelationship.Value];
			// Falls back to white when the relationship has no definition, then lightens it by
			// 20%.
			this.Colour.Value = AdjustedColor(stateDefinition?.color ?? Color.white);
			
			this.Size.Value = GameDefinitions.ArkLevelDefinitions[this.Item.Level].Size;
		}
		
		/// <summary>
		/// Showns the info dialog.
		/// </summary>
		public void ShowInfoDialog()
		{
			// Only the owner can open the info dialog.
			if (this.Item.OwnerId != PlayerState.me.PlayerId)
			{
				return;
			}
			
			Base ark = BaseState.Instance.GetBase(this.Item.ArkId);
			if (ark == null)
			{
				return;
			}
			
			ArkInfoDialog.ArkInfoPageParams parameters = new ArkInfoDialog.ArkInfoPageParams(ark);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_ark_info, parameters));
		}
		
		protected virtual void Update()
		{
			// Stationary arks keep the position they were given, so only moving ones are
			// recomputed each frame.
			if(this.Item == null || this.Item.Stationary) return;
			
			Vector2 currentLocation = this.Item.CurrentPosition();
			this.MapPosition.Value = Grid.GridReferenceToPosition(currentLocation.x, currentLocation.y);
			this.transform.position = this.MapPosition.Value;
		}
		
		public static Color AdjustedColor(Color input)
		{
			// Blends 20% toward white. Pure red (1,0,0) becomes (1,0.2,0.2).
			return Color.Lerp(input, Color.white, 0.2f);
		}
		
		/// <summary>
		/// Gets our TileState equivalent
		/// </summary>
		/// <returns>The relationship of the player to the local player.</returns>
		/// <param name="playerId">Player identifier.</param>
		public static TileStates GetRelationship(string playerId)
		{
			// check if the player id is empty
			if(String.IsNullOrEmpty(playerId))
			{
				return TileStates.Empty;
			}
			
			// if we're the player, we own it
			if(PlayerState.me != null && playerId == PlayerState.me.PlayerId)
			{
				return TileStates.Mine;
			}
			
			// otherwise, we need to define based on conquerors
			Player localPlayer = PlayerState.Players[PlayerState.me.PlayerId];
			Player playerEntity = PlayerState.Players[playerId];
			
			if(localPlayer == null || playerEntity == null)
			{
				return TileStates.Empty;
			}

			Subjugator localSubjugator = localPlayer.Subjugator;
			Subjugator playerSubjugator = playerEntity.Subjugator;
			
			// check if they're an ally
			if(localPlayer.Alliance != null && localPlayer.Alliance.Equals(playerEntity.Alliance))
			{
				// check if they have the same conqueror
				if(localSubjugator == playerSubjugator)
				{
					return TileStates.AlliedPlayerMatch;
				}
				else if (localSubjugator != null && playerSubjugator == null) 
				{
					// they are a playerEntity and free from their subjugator
					return TileStates.FreeAllyWhenVassal;
				} 
				else if (playerSubjugator != null && playerSubjugator.Equals(localSubjugator) == false)
				{
					return TileStates.AlliedPlayerNoMatch;
				}
				
			}

			// The subjugator may be an alliance or a single player, so both are compared.
			if (localSubjugator != null)
			{			
				// check if they're my conqueror
				if(localSubjugator.Equals(playerEntity.Alliance) || localSubjugator.Equals(playerEntity))
				{
					return TileStates.MyConqueror;
				}
			}
			
			// check if we have a different conqueror
			if(playerEntity.Alliance != localPlayer.Alliance && localSubjugator != null)
			{
				if(localSubjugator.Equals(playerSubjugator))
				{
					return TileStates.EnemyPlayerMyConqueror;
				}
			}
			
			if(playerSubjugator != null)
			{
				// check if we're the conquerors vassal
				if(playerSubjugator.Equals(localPlayer.Alliance) || playerSubjugator.Equals(localPlayer))
				{
					return TileStates.MyVassal;
				}// else check if we're not the conquerors vassal
				else if(playerSubjugator != null)
				{
					if(!(playerSubjugator.Equals(localPlayer.Alliance) || playerSubjugator.Equals(localPlayer)))
					{
						return TileStates.OtherConquerorsVassal;
					}
				}
			}
			
			return TileStates.Enemy;
		}
	}
}
