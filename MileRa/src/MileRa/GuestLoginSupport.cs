/*
 * Destroys its own GameObject on Awake or Evaluate when GuestLoginRequired is false.
 */
using UnityEngine;

namespace MileRa
{
	public class GuestLoginSupport : MonoBehaviour 
	{
		public bool GuestLoginRequired = true;
		
		private void Awake()
		{
			Evaluate();
		}
		
		public void Evaluate()
		{
			if (!GuestLoginRequired)
			{
				Destroy(gameObject);
			}
		}
	}
}
