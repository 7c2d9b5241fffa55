/*
 * Mirrors the snapping scroll view's current page into PageIndex, and the list item on that page
 * into CurrentObject.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
  public class ScrollRectPageChangeBinder : MonoBehaviour
  {
    #region Serialized Fields

    [SerializeField]
    ScrollRectVerticalSnap scrollRectVerticalSnap;

    [SerializeField]
    AccessibleDynamicListView listView;

    #endregion

    #region Bindable properties

    public readonly Bindable<int> PageIndex = new Bindable<int>();

    public readonly Bindable<object> CurrentObject = new Bindable<object>();

    #endregion

    #region Monobehaviour Methods

    public void OnEnable()
    {
      this.scrollRectVerticalSnap.OnPageChanged += OnPageChanged;
      this.listView.RefreshHandlers += OnListViewRefreshed;
      // CurrentObject starts at the first item on enable, while PageIndex keeps its last value
      // until the next page change.
      this.CurrentObject.Value = this.listView.GetItem(0);
    }

    public void OnDisable()
    {
      this.listView.RefreshHandlers -= OnListViewRefreshed;
      this.scrollRectVerticalSnap.OnPageChanged -= OnPageChanged;
    }

    #endregion
    #region Callbacks

    void OnListViewRefreshed()
    {
      // Calls the snap component's Update directly after a list refresh, instead of waiting for
      // the next frame.
      this.scrollRectVerticalSnap.Update();
    }

    void OnPageChanged(int pageIndex)
    {
      this.PageIndex.Value = pageIndex;

      if (this.listView != null)
        this.CurrentObject.Value = this.listView.GetItem(pageIndex);
    }

    #endregion
  }
}
