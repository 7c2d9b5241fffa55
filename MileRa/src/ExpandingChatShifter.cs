using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs to be placed on a LayoutElement.
/// </summary>
class ExpandingChatShifter : MonoBehaviour
{
  #region Serialized Fields

  [SerializeField]
  public LayoutElement TargetElement;

  [SerializeField]
  public RectTransform OffsetWindow;

  #endregion

  #region Properties

  int previousKeyHeight;

  #endregion

  #region Methods

  private int GetKeyboardHeight()
  {
#if UNITY_ANDROID
    if (TouchScreenKeyboard.visible)
    {
      using (AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
      {
        AndroidJavaObject unityActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject unityView = unityActivity.Get<AndroidJavaObject>("mUnityPlayer").Call<AndroidJavaObject>("getView");
        using(AndroidJavaObject viewRectangle = new AndroidJavaObject("android.graphics.Rect"))
        {
          unityView.Call("getWindowVisibleDisplayFrame", viewRectangle);
          if (viewRectangle != null)
          {
            int kbTransparentHeight = 50;
            return Screen.height - viewRectangle.Call<int>("height") + kbTransparentHeight;
          }
        }
      }
    }
#endif
    return 0;
  }

  public void Update()
  {
    int newKeyHeight = GetKeyboardHeight();
    if (newKeyHeight != previousKeyHeight)
    {
      previousKeyHeight = newKeyHeight;

      float offset = OffsetWindow.rect.height;
      float desiredHeight = Mathf.Max(0f, newKeyHeight - offset);
      TargetElement.preferredHeight = desiredHeight;
    }
  }

  #endregion
}
