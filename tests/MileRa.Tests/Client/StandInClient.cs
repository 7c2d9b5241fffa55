using System.IO;
using System.Linq;
using System.Reflection;
using Lorsalio;
using Lorsalio.UI;
using MileRa.StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// One stand-in server set and one booted client for all network tests.
    /// </summary>
    static class StandInClient
    {
        static StandInServers servers;

        /// <summary>
        /// Boots the client if nothing has, points it at the stand-in and signs out to the login
        /// page.
        /// </summary>
        public static StandInServers AtLoginPage()
        {
            if (servers == null)
            {
                servers = StandInServers.Start();
            }
            if (EntryPoint.Instance == null)
            {
                Application.persistentDataPath = Directory.CreateTempSubdirectory("network").FullName;
                bool loadingComplete = false;
                EntryPoint.OnLoadingComplete += () => loadingComplete = true;
                UnityPlayer.Scenes.LoadBootScene();
                Assert.True(StandInClient.Until(() => loadingComplete));
            }
            ServerURL.ServerRoot = servers.ServerRoot;
            if (GameServer4X.Connection.IsConnected)
            {
                GameSequence.Instance.ManualDisconnect();
                Assert.True(StandInClient.Until(() => !GameServer4X.Connection.IsConnected && MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_login_page));
            }
            AuthenticationManager.Instance.ClearTokens(true);
            AuthenticationManager.BeginAuthentication();
            WaitFor<LoginPage>();
            return servers;
        }

        /// <summary>
        /// Guest login on the login page, then the landing page's server button; returns once the
        /// server has acknowledged the initial data request and the loading page has made way.
        /// </summary>
        public static void SignInAsGuest()
        {
            WaitFor<LoginPage>().AttemptGuestLogin();
            ConnectFromLandingPage();
            // A new guest starts in the tutorial: the player follows it to its end, on the account
            // page, and goes back to the city.
            if (MileRa.FTUEManager.Instance.IsFTUEActive())
            {
                FollowTutorial();
                Assert.True(Until(() => MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_guest_login));
                Object.FindObjectOfType<MileRa.MainMenuBar>().MoveToCityMap();
                Assert.True(Until(() => MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_city_map));
                CloseInterstitial();
            }
        }

        /// <summary>
        /// The player follows the tutorial to its end: taps each dialogue it shows and each button
        /// its guide points at.
        /// </summary>
        public static void FollowTutorial()
        {
            Assert.True(Until(() =>
            {
                GameObject guide = MileRa.FTUEManager.Instance.GetUIBlocker();
                foreach (Button area in guide.GetComponentsInChildren<Button>()) area.onClick.Invoke();
                foreach (MileRa.TriggeredEvent dialogue in guide.GetComponentsInChildren<MileRa.TriggeredEvent>()) dialogue.OnPointerClick(null);
                return !MileRa.FTUEManager.Instance.IsFTUEActive();
            }));
        }

        /// <summary>
        /// The landing page's server button, once a login has opened it; then the player closes the
        /// interstitial that the login shows over the city, unless the caller looks at it.
        /// </summary>
        public static void ConnectFromLandingPage(bool closeInterstitial = true)
        {
            LandingPage landing = WaitFor<LandingPage>();
            var prefab = (GameObject)typeof(LandingPage).GetField("m_serverButtonPrefab", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(landing);
            landing.RefreshWorldServerList();
            ConnectToServer button = null;
            Assert.True(StandInClient.Until(() => (button = Object.FindObjectsOfType<ConnectToServer>().FirstOrDefault(b => b.gameObject != prefab)) != null));

            button.Connect();
            Assert.True(Until(() => !GameServer4X.Connection.LoginComplete));
            Assert.True(Until(() => GameServer4X.Connection.LoginComplete && MenuSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_menu_loading_page));
            if (closeInterstitial)
            {
                CloseInterstitial();
            }
        }

        /// <summary>
        /// The player closes the interstitial shown over the city, when one is waiting.
        /// </summary>
        static void CloseInterstitial()
        {
            if (MileRa.InterstitialState.Instance.Interstitials.Count > 0 && !MileRa.FTUEManager.Instance.IsFTUEActive())
            {
                Assert.True(Until(() => DialogSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.None));
                DialogSystem.Instance.CloseCurrentPage();
                Assert.True(Until(() => MileRa.InterstitialState.Instance.Interstitials.Count == 0));
            }
        }

        /// <summary>
        /// The signed-in guest that a group's tests share: signs in once, and again only when a
        /// test has signed out since.
        /// </summary>
        public static StandInServers SignedIn()
        {
            if (servers == null || EntryPoint.Instance == null || !GameServer4X.Connection.IsConnected || !GameServer4X.Connection.LoginComplete)
            {
                AtLoginPage();
                SignInAsGuest();
            }
            return servers;
        }

        public static T WaitFor<T>() where T : Object
        {
            Assert.True(Until(() => Object.FindObjectOfType<T>() != null), typeof(T).Name + " did not open");
            return Object.FindObjectOfType<T>();
        }

        /// <summary>
        /// Runs frames until the condition holds or twenty seconds have passed (a loaded machine runs
        /// frames slowly); replies from the servers take real time, not frames.
        /// </summary>
        public static bool Until(System.Func<bool> condition)
        {
            var end = System.DateTime.Now.AddSeconds(20);
            while (!condition() && System.DateTime.Now < end)
            {
                PlayerLoop.RunFrame();
                System.Threading.Thread.Sleep(2);
            }
            return condition();
        }

        /// <summary>
        /// A page's input field, as the player would type into it.
        /// </summary>
        public static InputField Input(Component page, string field)
        {
            return Input<InputField>(page, field);
        }

        /// <summary>
        /// A page's control of another kind (a toggle, a slider), as the player would use it.
        /// </summary>
        public static T Input<T>(Component page, string field)
        {
            return (T)page.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }
    }
}
