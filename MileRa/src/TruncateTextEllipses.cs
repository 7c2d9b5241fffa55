/*
 * Shows an ellipsis object whenever the text's preferred width exceeds the width of a shared
 * parent, rechecking only when the text or that width changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TruncateTextEllipses : MonoBehaviour {

    [SerializeField] private Text overflowingTextField;
    [SerializeField] private GameObject ellipsesObject;
    [SerializeField] private RectTransform commonParent;
    private float parentWidth;
    private string textStr = string.Empty;

    private void Start() {
        // The ellipsis starts hidden; Update decides its state from then on.
        if (overflowingTextField != null && ellipsesObject != null && commonParent != null) ellipsesObject.SetActive(false);
        else HLOutput.LogError("TruncateTextEllipses initialised with missing fields");
    }

    private void Update() {
        // textStr and parentWidth cache the last checked values; they start empty and zero, so a
        // non-empty text or a nonzero width forces the first check.
        if (overflowingTextField.text != textStr || commonParent.rect.width != parentWidth) {
            float preferredWidth = LayoutUtility.GetPreferredWidth(overflowingTextField.rectTransform);
            parentWidth = commonParent.rect.width;
            ellipsesObject.SetActive(preferredWidth > parentWidth);
            textStr = overflowingTextField.text;
        }
    }
}
