/*
 * Shows or hides its own game object to mark a locked building tile.
 */
using Lorsalio.UI;
using UnityEngine;
using UnityEngine.UI;

public class CityBuildLock : MonoBehaviour
{
    public void AddLock()
    {
        this.gameObject.SetActive(true);
    }

    public void RemoveLock()
    {
        this.gameObject.SetActive(false);
    }
}
