/*
 * Shows or hides one lockout object through static calls, which do nothing while no instance
 * exists; DialogSystem.SetReady(true) hides it.
 */
using UnityEngine;

public class GUILockout : MonoSingleton<GUILockout>
{
	protected override void Awake()
	{
		base.Awake();
		// Only the registered instance deactivates itself on Awake, so the lockout starts hidden.
		if(MonoSingleton<GUILockout>.Instance == this)
		{
			SetEnabled(false);
		}
	}

	public static void Enable()
	{
		if(MonoSingleton<GUILockout>.Instance == null)
			return;
				
		MonoSingleton<GUILockout>.Instance.SetEnabled(true);
	}
	
	public static void Disable()
	{
		if(MonoSingleton<GUILockout>.Instance == null)
			return;
		
		MonoSingleton<GUILockout>.Instance.SetEnabled(false);
	}
	
	private void SetEnabled(bool enabled)
	{
		base.gameObject.SetActive(enabled);
	}
}
