using UnityEngine;

public class paybar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Toggles this object between active and inactive.
	/// </summary>
	public void replace(){

		if (gameObject.activeSelf) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive (true);
	
	}

}
