using System;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.Server;
using Lorsalio.Websocket;
using Lorsalio.Localisation;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.Serialization;

using MileRa;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;
using FTUETutorialDefinition = MileRa.FTUETutorialDefinition;

public class GameSequence : MonoSingleton<GameSequence>
{
    /// <summary>
    /// Also the fallback page when the page open at reconnect is not in allowedReconnectionPages.
    /// </summary>
    [Tooltip("Defines the initial menu page to go to on first connection.")] [SerializeField] [FormerlySerializedAs("returningPlayerConnectionPage")] [HashEnum(typeof(GuiPageIdentifier))] private GuiPageIdentifier initialPlayerConnectionPage;

    private GuiPageIdentifier reconnectingPlayerPage;

    [Tooltip("Defines the pages we're allowed to return to on a reconnect.")] [SerializeField]
    private GuiPageIdentifier[] allowedReconnectionPages;

    //Need to prevent double hits to this where it gets shown twice.
    private bool disconnectDialogInProgress = false;

    //The first connection will always request everything but on reconnect we want a more light-weight sync.
    private bool minimalReconnectAllowed = false;
    //Manual disconnect needs to keep us waiting until we can tell the server to forget our simple auth key.
    private bool manualDisconnectInProgress = false;

    public static event Action _onShutdown = () => { };
    public static event System.Action<bool> _onApplicationPause = (bool a) => { };

    /// <summary>
    /// Initiate a clean user-requested disconnect.
    /// </summary>
    public void ManualDisconnect()
    {
        // The flag is set before disconnecting so that OnUnrecoverableDisconnect sends the user to
        // the login page without an error dialog.
        if (GameServer4X.Connection.IsConnected)
        {
            manualDisconnectInProgress = true;
            GameServer4X.Connection.ForceDisconnect(false);
            MileRa.ChatState.Connection.ForceDisconnect(false);
        }
        else
        {
            //It's an error that the user is trying to log out when we're not connected so considered it a success and transition to the login page.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_login_page));
        }
    }

    public void ConnectToKingdomServer(string url, string name)
    {
        MonoSingleton<GameServer4X>.Instance.Connect(url, name);
    }

    protected override void Awake()
    {
        base.Awake();

       
        // These handlers are never removed in the code here, so they live as long as the singleton
        // does.
        GameServer4X.Connection._onUnrecoverableDisconnect += OnUnrecoverableDisconnect;
        GameServer4X.Connection._onSocketOpen += OnSocketOpen;
        GameServer4X.Connection._onResumeReconnect += OnResumeReconnect;

        GameServer4X._onSimpleStatus += OnSimpleStatus;

        GameServer4X._onAuthorised += OnAuthorised;
        GameServer4X._onInitialDataRequestResponse += OnInitialDataRequestResponse;

        //We don't want to request initial data if we're still downloading the low priority things
        BundleRegistry._onPriorityDownloadComplete += RequestInitialData;

        // Seeds the return page so LoadStartingPage has a target before any socket has opened.
        reconnectingPlayerPage = initialPlayerConnectionPage;
    }

    //Restore authorisation on resume
    public void OnResumeReconnect()
    {
        //Clear any *old* data we might have
        ResetUI();

        //Show the partial load screen - this gets taken off once we receive the InitialDataResponse. Still shows if authorization fails for a wrongful reconnect.
        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_loading_page));
    }

    //Build a fresh set of keys and challenge with our login token.
    public void OnSocketOpen()
    {
        manualDisconnectInProgress = false;
        // Auth is sent on every socket open; only the UI reset depends on whether this is a full
        // login.
        AuthRequest req = new AuthRequest();
        req.AccessToken = AuthenticationManager.Instance.AccessToken;
        req.ProtoHash = GameServer4X.ProtoHash;
        req.buildCode = ApplicationUtils.BuildCode;
        req.platform = "Android";

        // Only a full login takes over the UI; a minimal reconnect keeps the screen as it is and
        // just re-authorises.
        if (!minimalReconnectAllowed)
        {
            DialogSystem.Instance.CloseAllPages();
            //Blank away any old data from our last login attempt.
            MenuSystem menu = MenuSystem.Instance;
            GuiPageIdentifier currentlyOpenPage = menu.CurrentlyOpenPage;
            // The current page has to be recorded before moving to the loading page, or the
            // loading page itself would be the one remembered.
            CacheReturningPlayerConnectionPageIfAllowed(currentlyOpenPage);
            menu.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_loading_page));

            // If loading is already on screen the bar keeps its progress and moves forward instead
            // of starting again from zero.
            if (currentlyOpenPage == GuiPageIdentifier.s_menu_loading_page)
            {
                LoadingPage.BumpProgress(0.05f, Strings.LOADING_CONNECTING);
            }
            else
            {
                LoadingPage.ResetProgress(Strings.LOADING_CONNECTING);
            }
        }
        // The third argument is false here and for RequestInitialData; the queued sends used
        // elsewhere leave it at its default.
        GameServer4X.Send(req, null, false);
    }

    /// <summary>
    /// Keeps the user's current page only if it is in the allowed list, otherwise falls back to
    /// initialPlayerConnectionPage; an empty list always falls back.
    /// </summary>
    private void CacheReturningPlayerConnectionPageIfAllowed(GuiPageIdentifier currentlyOpenPage)
    {
        this.reconnectingPlayerPage = this.initialPlayerConnectionPage;

        for(int a = 0; a < this.allowedReconnectionPages.Length; a++)
        {
            GuiPageIdentifier allowedPage = this.allowedReconnectionPages[a];

            if(allowedPage == currentlyOpenPage)
            {
                this.reconnectingPlayerPage = currentlyOpenPage;
                break;
            }
        }
    }

    public void OnUnrecoverableDisconnect(CloseReason closeReason)
    {
        if (manualDisconnectInProgress)
        {
            // The flag stays set until the next socket opens, so a second disconnect reported for
            // the same logout (a write failing while the socket closes) still goes down the quiet
            // path.
            Shutdown(GuiPageIdentifier.s_menu_login_page);
            return;
        }

        // The login header is shown for every listed reason; only unrecognised reasons switch to
        // the network error header.
        Strings errorHeader = Strings.LOGIN_ERROR;
        Strings errorMessage = Strings.LOGIN_UNKNOWN_ERROR;

        GuiPageIdentifier targetError = GuiPageIdentifier.s_menu_landing_page;

        switch (closeReason)
        {
            case CloseReason.IncompatibleVersion:
                errorMessage = Strings.LOGIN_SERVER_INCOMPATIBLE;
                break;

            case CloseReason.Unauthorized:
                errorMessage = Strings.LOGIN_AUTHORISATION_FAILED;
                // Credential and account problems send the user back to the login page; other
                // failures go to the landing page.
                targetError = GuiPageIdentifier.s_menu_login_page;
                break;

            case CloseReason.Unverified:
                errorMessage = Strings.LOGIN_UNVERIFIED_ACCOUNT;
                targetError = GuiPageIdentifier.s_menu_login_page;
                break;

            case CloseReason.MultipleLogIns:
                errorMessage = Strings.LOGIN_MULTIPLE_LOGINS;
                break;

            case CloseReason.ServerGoingDown:
                errorMessage = Strings.LOGIN_SERVER_GOING_DOWN;
                break;

            case CloseReason.TooManyConnections:
                errorMessage = Strings.LOGIN_TOO_MANY_CONNECTIONS;
                break;

            case CloseReason.NotAcceptingConnections:
                errorMessage = Strings.LOGIN_NOT_ACCEPTING_CONNECTIONS;
                break;

            case CloseReason.AccountOverride:
                errorMessage = Strings.ACCOUNT_OVERRIDE_ACTIVE;
                break;

            case CloseReason.AccountBanned:
                errorMessage = Strings.ACCOUNT_BANNED_GENERIC;
                targetError = GuiPageIdentifier.s_menu_login_page;
                break;

            default:
                errorHeader = Strings.NETWORK_ERROR;
                errorMessage = Strings.LOGIN_UNKNOWN_ERROR;
                break;
        }

        ShutdownWithDialog(errorHeader, errorMessage, targetError);
    }

    /// <summary>
    /// Runs once the priority bundle download finishes. Cached definitions are reloaded only on a
    /// full login, so their hash goes out in the request below.
    /// </summary>
    public void RequestInitialData()
    {
        if (!minimalReconnectAllowed)
        {
            MileRa.GameDefinitions.LoadFromCache();
        }

        RequestInitialData(minimalReconnectAllowed);
    }

    public void OnInitialDataRequestResponse(InitialDataRequestResponse data)
    {
        //Also send over our GCMID since the instance is a singleton and will stay over the
        //InitialData request being done not just the reconnection.
        if (PlayerState.me != null && MonoSingleton<NativePlugin>.Instance && MonoSingleton<NativePlugin>.Instance.HasReceivedPushToken())
        {
            RegisterGCMID gcm = new RegisterGCMID();

            gcm.gcmId = MonoSingleton<NativePlugin>.Instance.GetPushToken();
            GameServer4X.Send(gcm);
        }

        //Set as the starting FTUE phase if the local state doesn't match
        FTUEPhaseTypes tutorialPhase = (FTUEPhaseTypes)data.ftuePhaseType;
        // A tutorial phase sent by the server takes precedence: it is started if none is running
        // locally, otherwise the tutorial is rebooted.
        if (tutorialPhase != FTUEPhaseTypes.None)
        {
            if (FTUEManager.Instance.Phase.Value == FTUEPhaseTypes.None ||
                FTUEManager.Instance.Phase.Value == 0)
            {
                FTUEManager.Instance.SetStartingPhase(FTUETutorialDefinition.GetTutorial(tutorialPhase).Type, tutorialPhase);
            }
            else
            {
                FTUEManager.Instance.Reboot();
            }
        }
        else if (PlayerState.me != null)
        {
            LoadStartingPage();
        }
        else
        {
            //Ok ready to go let's go to the tutorial.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_initial_player_info),
                                            true,
                                            MoveToPageCallback);
        }
    }
     
    public void LoadStartingPage()
    {
        MenuSystem.Instance.MoveToPage(new GuiPageData(this.reconnectingPlayerPage),
                                        true,
                                        MoveToPageCallback);
    }

    /// <summary>
    /// Loads initial data of server configuration and user data if the account is fully created
    /// </summary>
    public void RequestInitialData(bool reconnecting, HeroAvatars avatarId = HeroAvatars.Default)
    {
        //Reset the progress bar if this is the real deal.
        if (!reconnecting)
        {
            LoadingPage.ResetProgress(Strings.LOADING_PLAYER);
        }

        // Dialogs are held back until a page load finishes; MoveToPageCallback sets them ready
        // again.
        DialogSystem.Instance.SetReady(false);

        ServerTime.Instance.RequestServerClockSync();

        RequestInitialData req = new RequestInitialData();
        req.language = (int)Language.GetLanguage();
        req.reconnect = minimalReconnectAllowed;

        req.definitionsHash = MileRa.GameDefinitions.Hash;
        req.stringsHash = Lorsalio.Localisation.StringTable.Hash;
        req.avatarId = (int)avatarId;
        // Offset in whole minutes, worked out at server time; for example UTC+5:30 gives 330.
        req.timezoneOffsetMinutes = (int)(System.TimeZone.CurrentTimeZone.GetUtcOffset(ServerTime.CurrentTime).TotalMinutes);

        Debug.Log($"Timezone offset is {req.timezoneOffsetMinutes} minutes");

        // Cleared before sending so that any reconnect before the ack arrives performs a full
        // sync.
        minimalReconnectAllowed = false;

        GameServer4X.Send(req, HandleDataRequestCallback, false);
    }

    private void HandleDataRequestCallback(int messageId, int status)
    {
        // Only an acknowledged initial load allows a light sync next time; any other status
        // disconnects both game and chat.
        if(status == (int)AckStatus.Success)
        {
            //Mark that we don't need the full init next time
            this.minimalReconnectAllowed = true;

            //Mark as completely connected - we won't be receiving any more status updates about connections after this point.
            GameServer4X.Connection.LoginComplete = true;
        }
        else
        {
            //Failed init - this is equivalent to a connection failure - we don't have sync with the server.
            GameServer4X.Connection.ForceDisconnect(false);
            MileRa.ChatState.Connection.ForceDisconnect(false);
        }
    }

    private void OnAuthorised()
    {
        BundleRegistry.Instance.RequestAssetBundles();
    }

    public void OnSimpleStatus(SimpleStatus status)
    {
        if ((int)status.statusCode == (int)SimpleStatusCodes.StatusDefinitionsOutOfDate)
        {
            // The send queue is flushed before the reset so that messages built against old
            // definitions are not sent.
            GameServer4X.Connection.FlushSendQueue();
            ResetGameDataAndUI();
            MileRa.GameDefinitions.LoadFromCache();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_loading_page));
        }
        else if ((int)status.statusCode == (int)SimpleStatusCodes.StatusStringsOutOfDate)
        {
            DialogSystem.Instance.CloseAllPages();
            // When a strings refresh lands during loading, it finishes the load by going to the
            // stored return page.
            if (MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_loading_page)
            {
                MenuSystem.Instance.MoveToPage(new GuiPageData(this.reconnectingPlayerPage), 
                                                true, 
                                                MoveToPageCallback);
            }
            else
            {
                DialogSystem.Instance.SetReady(true);
            }

            //Refresh the map too.
            if (MapView.Instance != null)
            {
                MapView.Instance.ReRequestVisibleArea();
            }
        }
        else
        {
            GeneralInfoDialogParameters info = new GeneralInfoDialogParameters(
                new OptionallyLocalisedString(status.message),
                new OptionallyLocalisedString(status.header)
            );

            info.DebugText = status.debugInfo;

            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, info));

            if ((int)status.statusCode == (int)SimpleStatusCodes.StatusError)
            {
                if (!string.IsNullOrEmpty(info.DebugText))
                {
                    HLOutput.LogError($"{info.InfoText.ToString()} ({info.DebugText})", "ServerError");
                }
                else
                {
                    HLOutput.LogError($"{info.InfoText.ToString()}", "ServerError");
                }
            }
        }
    }

    private void ResetUI()
    {
        try
        {
            MenuSystem.Instance.CloseAllPages();
            DialogSystem.Instance.CloseAllPages();
            OverlaySystem.Instance.HideAllPages();
        }
        catch (Exception e)
        {
            Debug.Log("Reset game error: " + e.ToString());
        }
    }

    public void ResetGameDataAndUI() //public so our server management dialog can trigger it.
    {
        ResetUI();
        try
        {
            // All state objects clear themselves through this event; exceptions are caught so that
            // the UI still moves to its target page.
            _onShutdown();
        }
        catch (Exception e)
        {
            Debug.Log("Game data shutdown error: " + e.ToString());
        }
    }

    public void Shutdown(GuiPageIdentifier page = GuiPageIdentifier.s_menu_landing_page)
    {
        ResetGameDataAndUI();
        // After a shutdown the next connection always performs a full login.
        minimalReconnectAllowed = false;
        MenuSystem.Instance.MoveToPage(new GuiPageData(page));
    }

    private void ShutdownWithDialog(Strings headingId, Strings messageId, GuiPageIdentifier page = GuiPageIdentifier.s_menu_landing_page)
    {
        // Only one disconnect dialog at a time; repeats are dropped until it is closed, and
        // closing it is what runs Shutdown.
        if (disconnectDialogInProgress)
        {
            return;
        }

        disconnectDialogInProgress = true;

        DialogSystem.Instance.CloseAllPages();

        //Need to ensure it shows through whatever else we might be showing (FTUE etc)
        DialogSystem.Instance.SetReady(true);

        GeneralInfoDialogParameters info = new GeneralInfoDialogParameters(new OptionallyLocalisedString(messageId), new OptionallyLocalisedString(headingId));

        info.onDialogClosed += () =>
        {
            disconnectDialogInProgress = false;
            Shutdown(page);
        };

        DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, info));
    }

    private void MoveToPageCallback(GuiPage loadedPage, bool alreadyLoaded)
    {
        // The stack is flattened so that back navigation cannot return to the loading or login
        // pages.
        MenuSystem.Instance.FlattenMenuStack();
        DialogSystem.Instance.SetReady(true);
    }

    private void OnApplicationPause(bool paused)
    {
        _onApplicationPause(paused);
    }
}
