/*
 * Destroys its own game object once EntryPoint raises OnLoadingComplete, which it subscribes to in
 * Awake.
 */
using UnityEngine;

public class BootUI : MonoBehaviour 
{
    // ------------------------------------------------------------------------
    void Awake()
    {
        EntryPoint.OnLoadingComplete += OnBootComplete;
    }

    // ------------------------------------------------------------------------
    void OnBootComplete()
    {
        Destroy(this.gameObject);
    }   
}
