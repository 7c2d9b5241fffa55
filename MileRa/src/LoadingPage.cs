/*
 * Drives a singleton loading screen through bindable values: progress, a rounded percentage, job
 * text, object name and downloaded/total byte strings. Static helpers set a target progress in [0,
 * 1]. Update eases the displayed LoadingProgress up toward that target every frame, and a lower
 * target lowers the display at once. On enable, the page reads LoadingPageParameters from its
 * parent GuiPage and runs the coroutine that the parameters' event returns. While details are
 * hidden and no dialog is open, the page keeps a short blocking spinner alive.
 */
using System;
using System.Collections;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using System.Collections.Generic;
using Lorsalio.Utils;
using Lorsalio.Localisation;
using MileRa;

[Serializable]
public class LoadingPageParameters : GuiPageParameters
{
    /// <summary>
    /// The handler must return the IEnumerator that LoadWithEvent runs as the page's loading work.
    /// </summary>
    public delegate IEnumerator EventToLoad();
    public event EventToLoad _eventToLoad;
    public LoadingPageParameters(LoadingPageParameters.EventToLoad eventToLoad)
    {
        _eventToLoad += eventToLoad;
    }
    /// <summary>
    /// Calls the event directly. With several subscribers, the multicast delegate returns the last
    /// handler's enumerator.
    /// </summary>
    public IEnumerator InvokeEvent()
    {
        return _eventToLoad();
    }
}

public class LoadingPage : MonoSingleton<LoadingPage>
{
    /// <summary>
    /// Used as the Lerp weight per second: at 60 fps each frame closes about 1/60 of the remaining
    /// gap.
    /// </summary>
    const float progressSmoothingFactor = 1f;

    public readonly Bindable<float> LoadingProgress = new Bindable<float>();
    public readonly Bindable<float> LoadingPercent = new Bindable<float>();
    public readonly Bindable<string> LoadingJob = new Bindable<string>();
    public readonly Bindable<string> LoadingObjectName = new Bindable<string>();
    public readonly Bindable<string> LoadingBytesLeft = new Bindable<string>();
    public readonly Bindable<string> LoadingBytesRight = new Bindable<string>();
    public readonly Bindable<bool> ShowBytes = new Bindable<bool>(false);
    public readonly Bindable<bool> ShowProgress = new Bindable<bool>(false);

    /// <summary>
    /// Kept as the inverse of the detail flag by ShowDetail, and read each frame in Update.
    /// </summary>
    private bool showSpinner = false;
    /// <summary>
    /// ResetProgress sets this to 0 without touching LoadingProgress; the next Update then snaps
    /// the display to 0, because the display is no longer below the target.
    /// </summary>
    private float targetProgress = 0;
    LoadingPageParameters m_pageParameters;

    public static void ResetProgress(Strings messageID)
    {
        ResetProgress(StringTable.GetString(messageID));
    }

    public static void ResetProgress(string localisedMessage = null)
    {
        Instance.targetProgress = 0;
        // A null message clears the job text instead of keeping the previous one.
        Instance.LoadingJob.Value = localisedMessage != null ? localisedMessage : string.Empty;
        Instance.ShowBytes.Value = false;
        Instance.LoadingObjectName.Value = string.Empty;
    }

    public static void SetProgress(float progress, Strings messageID)
    {
        SetProgress(progress, StringTable.GetString(messageID));
    }

    public static void SetProgress(float progress, string localisedMessage = null)
    {
        Instance.targetProgress = Mathf.Clamp01(progress);
        // The display never jumps ahead to the target. For example, with display 0.6,
        // SetProgress(0.4) drops it to 0.4 (40%) at once, while SetProgress(0.9) leaves it at 0.6
        // for Update to ease upward.
        Instance.LoadingProgress.Value = Mathf.Min(Instance.LoadingProgress, Instance.targetProgress);
        Instance.LoadingPercent.Value = Mathf.RoundToInt(Instance.LoadingProgress.Value * 100);
        // A null message keeps the current job text, unlike ResetProgress, which clears it.
        if (localisedMessage != null)
        {
            Instance.LoadingJob.Value = localisedMessage;
        }
    }

    public static void SetDownloadBytes(int bytesDownloaded, int bytesTotal)
    {
        // Both counts are cast to uint before formatting.
        Instance.LoadingBytesLeft.Value = HLOutput.FormatMemorySize((uint)bytesDownloaded);
        Instance.LoadingBytesRight.Value = HLOutput.FormatMemorySize((uint)bytesTotal);
        Instance.ShowBytes.Value = true;
    }

    public static void SetCurrentDownloadName(string name)
    {
        SetDebugProgress(name);
    }

    public static void BumpProgress(float progressBump, Strings messageID)
    {
        // Adds to the target, not to the displayed value. SetProgress then clamps the sum: target
        // 0.7 plus a bump of 0.5 gives 1.
        SetProgress(progressBump + Instance.targetProgress, StringTable.GetString(messageID));
    }

    public static void BumpProgress(float progressBump, string localisedMessage = null)
    {
        SetProgress(progressBump + Instance.targetProgress, localisedMessage);
    }

    /// <summary>
    /// Detail mode shows the progress and byte counts and turns off the spinner; passing false does
    /// the reverse.
    /// </summary>
    public static void ShowDetail(bool detail)
    {
        Instance.ShowProgress.Value = detail;
        Instance.ShowBytes.Value = detail;
        Instance.showSpinner = !detail;
    }

    void OnEnable()
    {
        // The cast throws if the page carries another parameters type. Null passes through, and
        // then no loading coroutine is started.
        m_pageParameters = (LoadingPageParameters) gameObject.GetComponentInParent<GuiPage>().PageParameters;
        ShowDetail(false);
        if (m_pageParameters != null)
        {
            StartCoroutine(LoadWithEvent());
        }
    }

    void Update()
    {
        // Eases toward the target: display 0.2, target 0.8 and deltaTime 0.02 give 0.2 + 0.6 *
        // 0.02 = 0.212. At or above the target, the display snaps to it.
        if (LoadingProgress < targetProgress)
        {
            LoadingProgress.Value = Mathf.Lerp(LoadingProgress.Value, targetProgress, Time.deltaTime * progressSmoothingFactor);
        }
        else
        {
            LoadingProgress.Value = targetProgress;
        }
        LoadingPercent.Value = Mathf.RoundToInt(LoadingProgress.Value * 100);

        // If we don't have a dialog up, show a spinner for smooth loading
        if (Instance.showSpinner && DialogSystem.Instance.Empty)
        {
            // Requested every frame for 0.1 s, so the spinner stays up only while the condition
            // keeps holding.
            GlobalSpinner.Instance.ShowBlockingSpinnerForSeconds(0.1f);
        }
    }

    IEnumerator LoadWithEvent()
    {
        // Runs the caller's enumerator as a coroutine of this component, so it stops if this
        // object is deactivated.
        yield return StartCoroutine(m_pageParameters.InvokeEvent());
    }


    static void SetDebugProgress(string objectName)
    {
    }
}
