/*
 * Pulses this object's scale while it has an Image component. Each cycle of ScaleFrames frames
 * grows the scale and the next one shrinks it. Per-frame steps rise and then fall quadratically,
 * so each cycle eases in and out. Separately, go is shown only while the screen is in portrait,
 * checked every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BgScaling : MonoBehaviour {

	public float SpeedScale;
	public int ScaleFrames;
	public float Scaler;
	int _frame;
	float _speed;
	bool _IsScaling = true;
	public GameObject go;

	void Start () {
		if (ScaleFrames < 40) {
			ScaleFrames = 40;
		}
		x = Scaler;
	}

	float x;
	// Update is called once per frame
	void Update () {

		if (gameObject.GetComponent("Image") as Image != null) {
			if (_frame >= ScaleFrames) {
				_IsScaling = !_IsScaling;
				_frame = 0;
			}
			if (_IsScaling) {
				// The second half mirrors the frame index around ScaleFrames / 2, so the steps
				// fall back down in order. With 40 frames, frame 25 uses 25 - (25 - 20) * 2 = 15.
				if (_frame < ScaleFrames / 2)
					gameObject.transform.localScale += new Vector3 (GetSpeed (_frame), GetSpeed (_frame), 0);
				else
					gameObject.transform.localScale += new Vector3 (GetSpeed (_frame - (_frame - ScaleFrames / 2) * 2), GetSpeed (_frame - (_frame - ScaleFrames / 2) * 2), 0);

			} else {
				if (_frame < ScaleFrames / 2)
					gameObject.transform.localScale -= new Vector3 (GetSpeed (_frame), GetSpeed (_frame), 0);
				else
					gameObject.transform.localScale -= new Vector3 (GetSpeed (_frame - (_frame - ScaleFrames / 2) * 2), GetSpeed (_frame - (_frame - ScaleFrames / 2) * 2), 0);

			}
			_frame += 1;
		}
		if (Screen.orientation == ScreenOrientation.Portrait) {
			go.SetActive (true);
		} else {
			go.SetActive (false);
		}
	
	}

	private float GetSpeed(float x)
	{
		// The step grows with the square of the index. With SpeedScale 1, index 10 gives 0.01 *
		// 100 / 1000 = 0.001.
		return 0.01f * x * x / 1000 * SpeedScale; 
	}
}
