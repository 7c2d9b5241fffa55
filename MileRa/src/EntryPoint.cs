using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;

/// <summary>
/// Boot sequence: sets defaults, loads scenes and bundles, waits for strings and login, then
/// signals completion.
/// </summary>
public class EntryPoint : MonoSingleton<EntryPoint>
{
    // ------------------------------------------------------------------------
    // Delegate
    public delegate void LoadingCompleteHandler();

    // ------------------------------------------------------------------------
    // Enums
    public enum Mode
    {
        /// <summary>
        /// The entry mode says which scene the game started in, so that scene is not loaded a
        /// second time.
        /// </summary>
        Boot = 0,
        Common,
        GuiPage,
    }

    // ------------------------------------------------------------------------
    // Events
    public static event LoadingCompleteHandler OnLoadingComplete;

    // ------------------------------------------------------------------------
    // Public Properties

    [SerializeField]
    public Mode m_entryMode = Mode.Boot;

    // ------------------------------------------------------------------------
    // Serialised Properties

    [SerializeField]
    private Shader replacementUIShader = null;

    [SerializeField]
    private Shader replacementFontShader = null;

    // ------------------------------------------------------------------------
    // Properties

    protected override bool ErrorOnDuplicate {
        // Duplicates are tolerated because each scene may carry its own EntryPoint when started
        // from the editor.
        get { return false; }
    }

    // ------------------------------------------------------------------------
    // Methods
    private void Start()
    {
        // setup metrics
        MetricsCollector.Boot();

        // replace ui shaders if they exist
        if (replacementUIShader != null) {
            // Only the first Image or Text found in children gets the replacement shader;
            // accessing .material creates a per-object instance.
            var image = GetComponentInChildren<Image>();
            if (image != null) {
                image.material.shader = replacementUIShader;
            }
        }

        // replace font shaders if they exist
        if (replacementFontShader != null) {
            var text = GetComponentInChildren<Text>();
            if (text != null) {
                text.material.shader = replacementFontShader;
            }
        }

        // Loading runs as a coroutine so the frame is not blocked while scenes and bundles load.
        StartCoroutine(LoadGameScenes(this.m_entryMode));
    }

    // ------------------------------------------------------------------------
    private IEnumerator LoadGameScenes(Mode entryMode)
    {       
        SetupApplicationDefaults();

        // Scene loads are collected and started together, then awaited as a group further down.
        var sceneLoadOperations = new List<AsyncOperation>();
        
        // if we're loading from the editor, load the boot scene additively
        if (entryMode != Mode.Boot) {
            sceneLoadOperations.Add(SceneManager.LoadSceneAsync("s_boot", LoadSceneMode.Additive));
        }

        // load our common resources too unless we're starting in the common scene
        if (entryMode != Mode.Common) {
            sceneLoadOperations.Add(SceneManager.LoadSceneAsync("s_common", LoadSceneMode.Additive));
        }

        // Loaded before bundles are awaited; the result is not used within this method.
        var propertyStore = PropertyStore.Load();
        Debug.Log("Boot: settings loaded" + (propertyStore.IsNewFile ? " (new file)" : string.Empty));

        // Wait for the BundleRegistry to have instantiated itself, then start loading the cached ones
        yield return StartCoroutine(BundleRegistry.WaitOnInstance());
        // Cached bundles must be loaded before s_gui starts, since the GUI scene is loaded after
        // the resources it needs.
        yield return StartCoroutine(BundleRegistry.Instance.LoadCachedAssetBundles());
        Debug.Log("Boot: bundle registry up, cached bundles loaded");

        // Load the main GUI scene after all the resources we need
        sceneLoadOperations.Add(SceneManager.LoadSceneAsync("s_gui", LoadSceneMode.Additive));

        // wait for operations to complete
        while (sceneLoadOperations.Exists((op) => { return !op.isDone; })) {
            // Polls each frame until every scene operation reports done.
            yield return null;
        }

        // wait for the page loader to instantiate
        yield return StartCoroutine(MonoSingleton<GuiPageLoader>.WaitOnInstance());
        Debug.Log("Boot: scenes loaded, page loader up");

        // download and wait until the localisation file is available
        yield return StartCoroutine(StringTable.WaitForStrings());

        // perform our login
        Debug.Log("Boot: strings ready, beginning authentication");
        AuthenticationManager.BeginAuthentication();

        // make sure our first menu page is displaying before passing control back to Unity
        while (MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.None){
            // Completion is only announced once a menu page is actually open, so the boot UI stays
            // until something replaces it.
            yield return null;
        }

        // alert anyone that's listening that we're complete
        Debug.Log("Boot: complete, first page " + MenuSystem.Instance.CurrentlyOpenPage);
        if (OnLoadingComplete != null) {
            // Listeners such as BootUI may destroy themselves here; the static event keeps its
            // handlers afterwards.
            OnLoadingComplete();
        }

        // One frame passes so destroyed objects are gone before unused assets are unloaded.
        yield return null;

        Resources.UnloadUnusedAssets();
    }

    // ------------------------------------------------------------------------
    private void SetupApplicationDefaults()
    {
        // Limit fps to 30
        Application.targetFrameRate = 30;

        // One FixedUpdate will be called no matter how long TimeScale == 0. 
        // This way we avoid physics to OMG freeze.
        Time.fixedDeltaTime = 10; 
        // Caps the time any one frame may report, so a long stall is not split into many physics
        // catch-up steps.
        Time.maximumDeltaTime = 10;

        // Gyroscope is switched off when present; it is not needed for input.
        if (SystemInfo.supportsGyroscope) {
            Input.gyro.enabled = false; // http://unity3d.com/unity/whats-new/unity-3.3
        }       

        // Rotation is limited to the two landscape orientations.
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
    }
}
