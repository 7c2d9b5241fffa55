/*
 * Drives a row of star graphics with two write-only counts: NumberActive shows the first n and
 * NumberEnabled colours the first n. For example, five stars with NumberEnabled 3 gives indices
 * 0–2 enabled and 3–4 disabled, and names the object StarSequence:3. Null slots are skipped.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
  public class StarSequence : MonoBehaviour
  {
    #region Serialized Fields

    [SerializeField]
    Graphic[] images;

    [SerializeField]
    Color enabledColour = Color.white;

    [SerializeField]
    Color disabledColour = Color.black;

    #endregion

    #region Methods

    public int NumberActive
    {
      set
      {
        for (int i = 0; i < images.Length; ++i)
        {
          if (images[i] != null)
            images[i].gameObject.SetActive(i < value);
        }
      }
    }

    public int NumberEnabled
    {
      set
      {
        for (int i = 0; i < images.Length; ++i)
        {
          if (images[i] != null)
            images[i].color = i < value ? this.enabledColour : this.disabledColour;
        }

        this.gameObject.name = "StarSequence:" + value;
      }
    }

    #endregion
  }
}
