using UnityEngine;

/// <summary>
/// Opens pageToOpen in the in-app browser with the native top bar hidden.
/// </summary>
public class BrowserOpener : MonoBehaviour {

	int k;
	/// <summary>
	/// An inspector value replaces this default.
	/// </summary>
	public string pageToOpen = "http://www.google.com";

	public void OnButtonClicked() {

		//Display the browser without a native top bar.
		var options = new InAppBrowser.DisplayOptions();
		options.hidesTopBar = true;

		 //The built-in browser has a custom behaviour that comes from the JS bridge,
		 //and allows the user to go fordward and backward in their browsing session.
		 //As an example on how to use the InAppBrowser usually on Android the back button closes the in-app browser,
		 //but by setting the options below you can overwrite that behaviour and navigate to the previously visited pages. 
		 //If that is not possible, the browser will close.
		options.androidBackButtonCustomBehaviour = true;

		//Ask the browser to open this URL.
		InAppBrowser.OpenURL(pageToOpen, options);
	}

	public void OnClearCacheClicked() {
		InAppBrowser.ClearCache();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
