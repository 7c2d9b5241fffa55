using Lorsalio;
using MileRa;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Raises OnSwipeRight or OnSwipeLeft for horizontal swipes that begin inside this object's rect;
/// other swipe directions are ignored.
/// </summary>
class ExpandingChatSwiper : MonoBehaviour
{
  #region Serialized Fields

  [SerializeField]
  public ChatWindow ParentWindow;

  #endregion

  #region Properties

  // The camera rendering the UI
  Camera uiCamera;

  RectTransform rectTransform;

  // Called on a right swipe
  [SerializeField]
  public UnityEvent OnSwipeRight = new UnityEvent();

  // Called on a left swipe
  [SerializeField]
  public UnityEvent OnSwipeLeft = new UnityEvent();

  #endregion

  #region Methods

  void OnEnable()
  {
    // listen for global swipes
    GestureMonitor.SwipeHandlers += _onSwipe;

    // find UI camera
    if (uiCamera == null)
    {
      // Expects an object tagged "UI Camera" carrying a Camera; the lookup runs only while
      // uiCamera is still unset.
      GameObject cameraObject = GameObject.FindWithTag("UI Camera");
      uiCamera = cameraObject.GetComponent<Camera>();
    }

    if (rectTransform == null)
    {
      rectTransform = gameObject.transform as RectTransform;
    }
  }

  void OnDisable()
  {
    // Unsubscribing here keeps the static event from calling back into a disabled or destroyed
    // component.
    GestureMonitor.SwipeHandlers -= _onSwipe;
  }

  void _onSwipe(GestureMonitor.SwipeDirection direction, Vector2 start, Vector2 end, bool isOverUIElement)
  {
    if (direction != GestureMonitor.SwipeDirection.Left && direction != GestureMonitor.SwipeDirection.Right)
    {
      return;
    }

    // is our rect transform overlapping the point under which the gesture
    // started
    if(RectTransformUtility.RectangleContainsScreenPoint(rectTransform, start, uiCamera))
    {
      if (direction == GestureMonitor.SwipeDirection.Right)
      {
        OnSwipeRight.Invoke();
      }
      else
      {
        OnSwipeLeft.Invoke();
      }
    }
  }

  #endregion
}
