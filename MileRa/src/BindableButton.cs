/*
 * Stores a label and a formatted location on this object and adds a click callback to the required
 * sibling Button, which is fetched on first use.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class BindableButton : MonoBehaviour
{
    public GameObject buttonRoot;

    private Button m_btnScript;

    public string label = string.Empty;

    public string location = string.Empty;

    public void SetUp(string labelString, Vector2 baseLocation, UnityAction clickEvent)
    {
        label = labelString;
        location = MileRa.TextFormatting.FormatLocation(baseLocation);

        if (m_btnScript == null)
            m_btnScript = GetComponent<Button>();

        // Each SetUp call adds another listener and keeps the earlier ones.
        m_btnScript.onClick.AddListener(clickEvent);
    }
}
