/*
 * Writes the bet, credit and win amounts into three Text labels, each prefixed with "$ ".
 */
using UnityEngine;
using UnityEngine.UI;


public class GameBarInfoAdapter : MonoBehaviour {

	public Text BetText;
	public Text CredditText;
	public Text WinText;
	

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ChangeData(int bet, int creddit, int win)
	{
		
		// Each field is looked up again as a Text component and skipped when that lookup gives
		// null.
		Text buf = BetText.GetComponent("Text") as Text;
		if (buf != null)	
			buf.text = "$ " + bet.ToString (); 
		
		buf = CredditText.GetComponent("Text") as Text;
		if (buf != null)	
			buf.text = "$ " + creddit.ToString (); 
		
		buf = WinText.GetComponent("Text") as Text;
		if (buf != null)	
			buf.text = "$ " + win.ToString (); 
		
	}
	

}
