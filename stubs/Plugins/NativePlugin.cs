// Stands in for the native plug-in object that receives the device's push-notification token.
// No push service runs here, so no token ever arrives.
using UnityEngine;

public class NativePlugin : MonoBehaviour
{
    string pushToken;

    public bool HasReceivedPushToken()
    {
        return !string.IsNullOrEmpty(pushToken);
    }

    public string GetPushToken()
    {
        return pushToken;
    }
}
