// Plain stand-in for the InAppBrowser plugin: it stands for a device's web view, and loads or draws no page.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public static class InAppBrowser
{
    public class DisplayOptions
    {
        public bool hidesTopBar;
        public bool androidBackButtonCustomBehaviour;
    }

    // The pages opened, in order: the last one is shown.
    public static readonly List<string> Pages = new List<string>();
    public static string LastScript;

    static void Log(string call) => Debug.Log("InAppBrowser." + call);

    public static void OpenURL(string url, DisplayOptions options)
    {
        Log("OpenURL " + url);
        Pages.Add(url);
    }

    public static bool CanGoBack()
    {
        Log("CanGoBack");
        return Pages.Count > 1;
    }

    public static void GoBack()
    {
        Log("GoBack");
        if (Pages.Count > 1)
            Pages.RemoveAt(Pages.Count - 1);
    }

    public static void CloseBrowser()
    {
        Log("CloseBrowser");
        Pages.Clear();
    }

    public static void ClearCache() => Log("ClearCache");

    public static void ExecuteJS(string code)
    {
        Log("ExecuteJS " + code);
        LastScript = code;
    }
}

public class InAppBrowserBridge : MonoBehaviour
{
    public UnityEvent<string> onJSCallback = new UnityEvent<string>();
}
