/*
 * Builds the scrollable list of world-server buttons whenever the page is enabled, and removes
 * them when it is disabled. If WorldServerManager already holds validated servers, the list is
 * built from them straight away. Otherwise the page first asks AuthenticationManager for a fresh
 * server list and builds from that. PopulateWorldServerList creates one prefab per server, places
 * it, sorts the buttons, puts the hierarchy in sorted order and scrolls back to the top at the end
 * of the frame. m_worldServerButtons is the state shared by the build and clear steps.
 */
using UnityEngine;
using Lorsalio.UI;
using UnityEngine.UI;
using System.Collections.Generic;
using Lorsalio.Utils;

public class LandingPage : MonoBehaviour
{
    [SerializeField] GameObject m_serverButtonPrefab;
    [SerializeField] RectTransform m_scrollContentParent;

    /// <summary>
    /// Holds every button instantiated by PopulateWorldServerList, so that ClearWorldServerList can
    /// destroy them; it is created lazily in OnEnable.
    /// </summary>
    List<ConnectToServer> m_worldServerButtons;

    private void OnEnable()
    {
        // Must exist before either branch below runs, because both paths call
        // ClearWorldServerList, which iterates this list.
        if (m_worldServerButtons == null)
        {
            m_worldServerButtons = new List<ConnectToServer>();
        }
        if (WorldServerManager.Instance.ServersValidated)
        {
            PopulateWorldServerList();
        }
        else
        {
            RequestNewWorldServers();
        }
    }

    private void OnDisable()
    {
        ClearWorldServerList();
    }

    public void RefreshWorldServerList()
    {
        RequestNewWorldServers();
    }

    public void ReturnToLoginScreen()
    {
        AuthenticationManager.Instance.ClearTokens();
        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_login_page));
    }

    void RequestNewWorldServers()
    {
        ClearWorldServerList();

        // The callback copies the fetched list into WorldServerManager and marks it validated, so
        // later enables of this page skip the fetch and build directly.
        AuthenticationManager.Instance.SendServerListFetch(() => {
            WorldServerManager.Instance.WorldServers = AuthenticationManager.Instance.WorldServers;
            WorldServerManager.Instance.ServersValidated = true;
            // The list is rebuilt only while the application is in play mode.
            if (Application.isPlaying)
            {
                PopulateWorldServerList();
            }
        });
    }

    private void PopulateWorldServerList()
    {
        ClearWorldServerList();

        var scrollHeight = 0f;
        for (int i = 0; i < WorldServerManager.Instance.WorldServers.Count; i++)
        {
            var button = Instantiate(m_serverButtonPrefab, Vector3.zero, Quaternion.identity).GetComponent<ConnectToServer>();
            button.SetServer(WorldServerManager.Instance.WorldServers[i]);
            // Passing false keeps local values rather than world ones. The code below then centres
            // item i at -(height * (i + 0.5) + 5): with a 100-unit button, items sit at -55, -155,
            // -255.
            button.transform.SetParent(m_scrollContentParent, false);

            // Compute the Y position
            var yPos = -((button.transform as RectTransform).sizeDelta.y * (i + 0.5f) + 5);
            (button.transform as RectTransform).localPosition = new Vector3(0, yPos, 0);
            (button.transform as RectTransform).localScale = Vector3.one;  // Fix for a wierd scale thing

            m_worldServerButtons.Add(button);
            scrollHeight += (button.transform as RectTransform).sizeDelta.y + 5f;
        }
        // Sort uses ConnectToServer's own ordering. Reassigning sibling indices then puts the
        // hierarchy in that order, so the positions set above no longer follow the list index.
        m_worldServerButtons.Sort(); // Kind of neat to sort them
        for (int i = 0; i < m_worldServerButtons.Count; i++)
        {
            m_worldServerButtons[i].transform.SetSiblingIndex(i);
        }
        // Deferred to the end of the frame so the new content is in place before the scroll rect
        // is set to 1, which is the top.
        CoroutineUtils.OnFrameEnd(() => {
            m_scrollContentParent.GetComponentInParent<ScrollRect>().verticalNormalizedPosition = 1;
        });

    }

    private void ClearWorldServerList()
    {
        for (int i = 0; i < m_worldServerButtons.Count; i++)
        {
            // Unity's overloaded null check also skips buttons whose objects were already
            // destroyed.
            if (m_worldServerButtons[i] != null)
            {
                // Destroy takes effect later in the frame, so detaching first removes the button
                // from the scroll content immediately.
                m_worldServerButtons[i].transform.SetParent(null);
                Object.Destroy(m_worldServerButtons[i].gameObject);
            }
        }

        // Cleared after destroying, so a repeat call, such as OnDisable after a refresh, finds
        // nothing left to do.
        m_worldServerButtons.Clear();
    }
}
