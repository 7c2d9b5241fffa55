using System.Linq;
using Lorsalio.UI;
using MileRa.StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// The first-time tutorial, followed by a new guest through its pages against the stand-in
    /// servers.
    /// </summary>
    [Collection("Unity player")]
    public class TutorialTests
    {
        [Fact]
        public void ANewGuestFollowsTheTutorialFromItsFirstPhaseToItsEndAndReturningDoesNotSeeItAgain()
        {
            // The shared guest starts a new game, so the next guest login is a new account.
            StandInServers servers = StandInClient.SignedIn();
            // The account page is opened directly; NewGame asks for a confirmation before the
            // current guest is dropped.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_guest_login));
            StandInClient.WaitFor<GuestLoginPage>().NewGame();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_confirmation));
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_confirmation);
            // Messages the servers held before this login are counted here, so the later checks
            // can skip them and look only at what this account sent.
            int before = servers.Received.Count;
            StandInClient.WaitFor<LoginPage>().AttemptGuestLogin();
            // ConnectFromLandingPage leaves any interstitial in place while the tutorial is
            // active, so the city still shows the tutorial's guide here.
            StandInClient.ConnectFromLandingPage();

            Assert.Equal(FTUEPhaseTypes.CityIntroduction, FTUEManager.Instance.Phase.Value);
            GameObject guide = FTUEManager.Instance.GetUIBlocker();
            TriggeredEvent welcome = null;
            // The welcome dialogue is captured inside the condition, because it may appear only
            // after some frames have run.
            Assert.True(StandInClient.Until(() => (welcome = guide.GetComponentInChildren<TriggeredEvent>()) != null && OverlaySystem.Instance.IsOpen(GuiPageIdentifier.s_overlay_main_menu_bar)));
            Assert.Equal(GuiPageIdentifier.s_menu_city_map, MenuSystem.Instance.CurrentlyOpenPage);
            Assert.Equal("Welcome to your city, my lord", welcome.GetComponentInChildren<Lorsalio.UI.AutoType>().CurrentUIText);
            // Tapping the dialogue moves the tutorial to CompleteIntro, and that change is waited
            // for rather than assumed.
            welcome.OnPointerClick(null);
            Assert.True(StandInClient.Until(() => FTUEManager.Instance.Phase.Value == FTUEPhaseTypes.CompleteIntro));
            // The id is kept so it can be compared with the returning guest's id at the end.
            string playerId = PlayerState.me.PlayerId;
            Assert.Equal(FTUEPhaseTypes.CompleteIntro, PlayerState.me.FTUEPhase);

            // FollowTutorial taps every guided button and dialogue until the tutorial ends; the
            // guide's last button leads to the account page.
            StandInClient.FollowTutorial();
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_guest_login));
            Assert.True(PlayerState.me.HasCompletedTutorial(FTUETypes.Intro));
            // The step message can reach the servers after the page has already changed, so this
            // waits for it.
            Assert.True(StandInClient.Until(() => servers.Received.Skip(before).OfType<Lorsalio.Server.FTUEStepIncremented>().Any(s => s.ftuePhaseType == (int)FTUEPhaseTypes.CompleteIntro && s.stepContent == "PressUIButton: MainMenuBar/AccountButton")));
            var received = servers.Received.Skip(before).ToList();
            // Both the order and the repeats matter: the recorded steps must match this sequence
            // exactly.
            Assert.Equal(new[] { "OpenScene: s_menu_city_map", "OpenScene: s_overlay_main_menu_bar", "ShowAdvancePUD", "ShowAdvancePUD", "PressUIButton: MainMenuBar/AccountButton" }, received.OfType<Lorsalio.Server.FTUEStepIncremented>().Select(s => s.stepContent));
            // During this login the client requests exactly one phase transition.
            Assert.Equal(new[] { (int)FTUEPhaseTypes.CompleteIntro }, received.OfType<Lorsalio.Server.RequestFTUETransitionTo>().Select(t => t.ftuePhaseType));

            // Returning, the guest is the same account and finds no tutorial.
            StandInClient.AtLoginPage();
            // AtLoginPage clears the tokens first, so an equal id shows that the guest login
            // itself finds the same account.
            StandInClient.SignInAsGuest();
            Assert.Equal(playerId, PlayerState.me.PlayerId);
            Assert.False(FTUEManager.Instance.IsFTUEActive());
            Assert.Equal(GuiPageIdentifier.s_menu_city_map, MenuSystem.Instance.CurrentlyOpenPage);
        }
    }
}
