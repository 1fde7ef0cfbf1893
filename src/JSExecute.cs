using UnityEngine;
 
/// <summary>
/// Script responsable for sending JavaScript commands to the Built-in browser.
/// </summary>
public class JSExecute : MonoBehaviour {
 
	/// <summary>
	/// The JavaScript code.
	/// </summary>
	public string javaScriptCode = "alert('pong!')";
 
	void Start() {
		//Subscribe to the message event emitted by the Javascript->Unity bridge.
		var bridge = FindObjectOfType<InAppBrowserBridge>();
		bridge.onJSCallback.AddListener(OnMessageFromJS);
	}
 
	/// <summary>
	/// Handler for onJSCallback event.
	/// Will be triggered when communicating from Javascript code running inside the InappBrowser using webkit.messageHandlers.callback.postMessage
	/// </summary>
	/// <param name="jsMessage">JS message.</param>
	private void OnMessageFromJS(string jsMessage) {
		// Only the exact message "ping" runs the code; all others are ignored.
		if (jsMessage.Equals("ping")) {
			Debug.Log ("Ping message received!");
			// Runs javaScriptCode in the page the browser currently shows.
			InAppBrowser.ExecuteJS(javaScriptCode);
		}
	}
}
