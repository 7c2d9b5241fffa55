/*
 * Keeps counts of the player's arks, both docked and deployed, in bindables. It recounts every
 * base when the view is enabled and whenever base states update.
 */
namespace MileRa
{
	using Lorsalio.Server;
	using Lorsalio.UI.Binding;
	using UnityEngine;
	
	public class ArkStateView : MonoBehaviour
	{
		public readonly Bindable<bool> PlayerHasArks = new Bindable<bool>();
		public readonly Bindable<int> PlayerArkCount = new Bindable<int>();
		public readonly Bindable<int> DeployedArkCount = new Bindable<int>();
		public readonly Bindable<int> DockedArkCount = new Bindable<int>();
		
		/// <summary>
		/// Unity callback
		/// </summary>
		protected void OnEnable()
		{
			BaseState._onUpdateBaseStates += Refresh;
			
			// Recounts immediately on enable, so the values are current before the next update
			// event arrives.
			this.Refresh();
		}
		
		/// <summary>
		/// Unity callback
		/// </summary>
		protected void OnDisable()
		{
			BaseState._onUpdateBaseStates -= Refresh;
		}
				
		/// <summary>
		/// Gets the count data
		/// </summary>
		private void Refresh(UpdateBaseStates update = null)
		{
			int arkCount = 0;
			int dockedArkCount = 0;
			
			var baseEnumerator = BaseState.Instance.BaseEnumerator;
			while(baseEnumerator.MoveNext())
			{
				var entity = baseEnumerator.Current.Value;
				
				if(!entity.IsArk) continue;
				
				arkCount++;
				
				if(entity.ArkState == ArkStates.Docked) 
				{
					dockedArkCount++;
				}
			}
			
			this.PlayerArkCount.Value = arkCount; 
			this.DockedArkCount.Value = dockedArkCount;
			// Every ark that is not docked counts as deployed. Example: 5 arks with 2 docked gives
			// 3 deployed.
			this.DeployedArkCount.Value = arkCount - dockedArkCount;
			this.PlayerHasArks.Value = arkCount > 0;
		}
	}
}
