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
            // The guest's wood as the account holds it (other tests share the guest and spend).
            StandInClient.SignedIn();
            int wood = PlayerState.me.GetResourceCurrentAmount(Resources.Wood);
            // AtLoginPage disconnects and clears the tokens, so the guest sign-in below is a fresh
            // login, and the assertions expect that same guest account back with unchanged wood.
            StandInClient.AtLoginPage();

            StandInClient.SignInAsGuest();

            Assert.StartsWith("Guest", PlayerState.me.Name);
            Assert.Equal(wood, PlayerState.me.GetResourceCurrentAmount(Resources.Wood));
            Base city = BaseState.Instance.GetBase("base-1");
            Assert.Equal(new Vector2(10, 12), city.Location);
            Assert.Equal(new OptionallyLocalisedString(Strings.MENU_CITY).ToString(), city.GetName());
            // The expected page is read from GameSequence's private field by reflection, so the
            // test follows whatever page the client is set to open rather than naming one.
            var firstPage = (GuiPageIdentifier)typeof(GameSequence).GetField("initialPlayerConnectionPage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GameSequence.Instance);
            // Until runs frames, because page changes only take effect as frames update; a false
            // result means twenty seconds passed without the condition holding.
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage == firstPage));

            // Logged out from the account page, the login page prompts that once: the flag is
            // cleared and saved.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_guest_login));
            StandInClient.WaitFor<GuestLoginPage>().Logout();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_confirmation));
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            // After OK the confirmation is closed by its identifier, so no confirmation dialog
            // stays open over the login page that the next wait looks for.
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_confirmation);
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_login_page && Object.FindObjectOfType<LoginPage>() != null));
            Assert.False(AuthenticationManager.Instance.ShouldPrompt);
            // The saved property file is read from disk, so the check covers persistence and not
            // only the in-memory flag; the value is stored as the string form of false.
            Assert.Equal(bool.FalseString, PropertyList.FromJson(File.ReadAllText(PropertyStore.FilePath)).AsString("ShouldPrompt"));
        }

        [Fact]
        public void RegisteredAccountLogsInWhileAWrongPasswordIsRefusedAndAResetIsSent()
        {
            StandInServers servers = StandInClient.AtLoginPage();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_register_page));
            RegisterPage register = StandInClient.WaitFor<RegisterPage>();
            // Input fetches the page's private InputField by name, and setting its text stands in
            // for the player typing.
            StandInClient.Input(register, "m_userName").text = "alice";
            StandInClient.Input(register, "m_email").text = "alice@example.org";
            StandInClient.Input(register, "m_password").text = "secret1";
            StandInClient.Input(register, "m_repeatPassword").text = "secret1";

            register.AttemptRegister();
            LoginPage login = StandInClient.WaitFor<LoginPage>();
            // Registration is expected to return to the login page with the email already filled
            // into its user-name field.
            Assert.Equal("alice@example.org", StandInClient.Input(login, "m_userName").text);

            StandInClient.Input(login, "m_password").text = "not-her-password";
            login.AttemptLogIn();
            string refusal = new OptionallyLocalisedString(Strings.LOGIN_AUTHORISATION_FAILED).ToString();
            // The refusal appears as a general info dialog whose text must equal the localised
            // failure string, and no access token may have been stored.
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
            // The keys are sorted so the comparison does not depend on dictionary order.
            Assert.Equal(new[] { "room-kingdom", "room-trade" }, ChatState.Instance.JoinedChatRooms.Keys.OrderBy(k => k));

            ChatState.Send(new SendMessage { roomId = "room-trade", message = "Selling iron" });

            ChatRoom trade = ChatState.Instance.JoinedChatRooms["room-trade"];
            // The message only counts as delivered once the chat server echoes it back into the
            // room's own message list.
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

            // The flag is checked before any frame runs, so it must be set synchronously by the
            // request; the wait after it expects the ack to clear it.
            Assert.True(page.RequestingInitialData.Value);
            Assert.True(StandInClient.Until(() => !page.RequestingInitialData.Value));
            Assert.Contains(servers.Received, m => m is Lorsalio.Server.RequestInitialData request && request.avatarId == (int)HeroAvatars.Hero03);
        }
    }
}
