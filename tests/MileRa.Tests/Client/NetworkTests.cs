using System.IO;
using System.Linq;
using System.Reflection;
using Lorsalio;
using Lorsalio.ChatServer;
using Lorsalio.UI;
using MileRa.StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// The client signs in and talks to the stand-in servers on loopback, driven through its pages.
    /// </summary>
    [Collection("Unity player")]
    public class NetworkTests
    {
        [Fact]
        public void GuestLoginLoadsTheDataFilesPlayerAndBaseAndOpensTheFirstMenuPage()
        {
            StandInClient.AtLoginPage();

            StandInClient.SignInAsGuest();

            Assert.StartsWith("Guest", PlayerState.me.Name);
            Assert.Equal(1500, PlayerState.me.GetResourceCurrentAmount(Resources.Wood));
            Base city = BaseState.Instance.GetBase("base-1");
            Assert.Equal(new Vector2(10, 12), city.Location);
            Assert.Equal(new OptionallyLocalisedString(Strings.MENU_CITY).ToString(), city.GetName());
            var firstPage = (GuiPageIdentifier)typeof(GameSequence).GetField("initialPlayerConnectionPage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GameSequence.Instance);
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage == firstPage));
        }

        [Fact]
        public void RegisteredAccountLogsInWhileAWrongPasswordIsRefusedAndAResetIsSent()
        {
            StandInServers servers = StandInClient.AtLoginPage();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_register_page));
            RegisterPage register = StandInClient.WaitFor<RegisterPage>();
            StandInClient.Input(register, "m_userName").text = "alice";
            StandInClient.Input(register, "m_email").text = "alice@example.org";
            StandInClient.Input(register, "m_password").text = "secret1";
            StandInClient.Input(register, "m_repeatPassword").text = "secret1";

            register.AttemptRegister();
            LoginPage login = StandInClient.WaitFor<LoginPage>();
            Assert.Equal("alice@example.org", StandInClient.Input(login, "m_userName").text);

            StandInClient.Input(login, "m_password").text = "not-her-password";
            login.AttemptLogIn();
            string refusal = new OptionallyLocalisedString(Strings.LOGIN_AUTHORISATION_FAILED).ToString();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.GetAllPageDatas().Any(d => d.parameters is GeneralInfoDialogParameters info && info.InfoText.ToString() == refusal)));
            Assert.True(string.IsNullOrEmpty(AuthenticationManager.Instance.AccessToken));

            StandInClient.Input(login, "m_password").text = "secret1";
            login.AttemptLogIn();
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_landing_page));
            Assert.False(string.IsNullOrEmpty(AuthenticationManager.Instance.AccessToken));

            StandInClient.WaitFor<LandingPage>().ReturnToLoginScreen();
            StandInClient.WaitFor<LoginPage>().ShowPasswordResetPage();
            PasswordResetPage reset = StandInClient.WaitFor<PasswordResetPage>();
            StandInClient.Input(reset, "m_email").text = "alice@example.org";
            reset.AttemptResetPassword();
            Assert.True(StandInClient.Until(() => servers.PasswordResets.Contains("alice@example.org")));
            Assert.True(StandInClient.Until(() => !PasswordResetServer.Instance.SendingRequest && MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_login_page));
        }

        [Fact]
        public void ChatListsTheRoomsAndAMessageSentToARoomComesBackIntoIt()
        {
            StandInClient.AtLoginPage();
            StandInClient.SignInAsGuest();

            Assert.True(StandInClient.Until(() => ChatState.Instance.LoginCompleted && ChatState.Connection.LoginComplete));
            Assert.Equal(new[] { "room-kingdom", "room-trade" }, ChatState.Instance.JoinedChatRooms.Keys.OrderBy(k => k));

            ChatState.Send(new SendMessage { roomId = "room-trade", message = "Selling iron" });

            ChatRoom trade = ChatState.Instance.JoinedChatRooms["room-trade"];
            Assert.True(StandInClient.Until(() => trade.Messages.Any(m => m.GetTranslatedMessage() == "Selling iron")));
        }

        [Fact]
        public void APageRequestIsDecodedByTheServerAndItsAckReachesThePage()
        {
            StandInServers servers = StandInClient.AtLoginPage();
            StandInClient.SignInAsGuest();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_initial_player_info));
            InitialPlayerInfoPage page = StandInClient.WaitFor<InitialPlayerInfoPage>();

            page.RequestInitialData(HeroAvatars.Hero03);

            Assert.True(page.RequestingInitialData.Value);
            Assert.True(StandInClient.Until(() => !page.RequestingInitialData.Value));
            Assert.Contains(servers.Received, m => m is Lorsalio.Server.RequestInitialData request && request.avatarId == (int)HeroAvatars.Hero03);
        }
    }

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

            LandingPage landing = WaitFor<LandingPage>();
            var prefab = (GameObject)typeof(LandingPage).GetField("m_serverButtonPrefab", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(landing);
            landing.RefreshWorldServerList();
            ConnectToServer button = null;
            Assert.True(StandInClient.Until(() => (button = Object.FindObjectsOfType<ConnectToServer>().FirstOrDefault(b => b.gameObject != prefab)) != null));

            button.Connect();
            Assert.True(Until(() => !GameServer4X.Connection.LoginComplete));
            Assert.True(Until(() => GameServer4X.Connection.LoginComplete && MenuSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_menu_loading_page));
        }

        public static T WaitFor<T>() where T : Object
        {
            Assert.True(Until(() => Object.FindObjectOfType<T>() != null), typeof(T).Name + " did not open");
            return Object.FindObjectOfType<T>();
        }

        /// <summary>
        /// Runs frames until the condition holds or ten seconds have passed; replies from the
        /// servers take real time, not frames.
        /// </summary>
        public static bool Until(System.Func<bool> condition)
        {
            var end = System.DateTime.Now.AddSeconds(10);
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
            return (InputField)page.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }
    }
}
