using UnityEngine;
using System.Collections;
using UnityEngine.Networking;


/// <summary>
/// Fetches url and treats the response body itself as the address to open in the in-app browser; go
/// is hidden afterwards whatever the outcome.
/// </summary>
public class AppOpen : MonoBehaviour {

	public GameObject go;
	// Use this for initialization
	void Start () {
		StartCoroutine(GetRequest(url));

	}

	public string url;
	IEnumerator GetRequest(string url)
	{
		// The using block disposes the request once the coroutine finishes with it.
		using (UnityWebRequest request = UnityWebRequest.Get(url))
		{
			yield return request.Send();
			Debug.Log ("WEB REQUEST TEXT " + request.downloadHandler.text);
			// An empty body or any request error skips the browser.
			if (request.downloadHandler.text == string.Empty || request.downloadHandler.text == null || request.error != null) {
				go.SetActive (false);
			} else {
				var options = new InAppBrowser.DisplayOptions();
				options.hidesTopBar = true;

				//The built-in browser has a custom behaviour that comes from the JS bridge,
				//and allows the user to go fordward and backward in their browsing session.
				//As an example on how to use the InAppBrowser usually on Android the back button closes the in-app browser,
				//but by setting the options below you can overwrite that behaviour and navigate to the previously visited pages. 
				//If that is not possible, the browser will close.
				options.androidBackButtonCustomBehaviour = true;

				//Ask the browser to open this URL.
				InAppBrowser.OpenURL(request.downloadHandler.text, options);
				go.SetActive (false);
			}
			Debug.Log (request.downloadHandler.text);
		}
	}

	/// <summary>
	/// Does nothing when there is no earlier page to return to.
	/// </summary>
	public void AndroidBackButtonPressedHandler() {
		//If the user can navigate back, then do that by calling GoBack.
		if (InAppBrowser.CanGoBack()) {
			InAppBrowser.GoBack();
		} 
	}

	public void BrowserError() {
		Debug.Log ("Browser clossed with error");
		InAppBrowser.CloseBrowser ();

	}
	// Update is called once per frame
	void Update () {

	}
}
