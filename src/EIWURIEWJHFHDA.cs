/*
 * Animates one reel image. After StartVisualize supplies the candidate symbols and the final one,
 * Update shows a random candidate every FrameDelayPerRotate frames. On the RotateCount-th change
 * it shows the final symbol and stops.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EIWURIEWJHFHDA : MonoBehaviour
{
	

	public Image img;
	public int RotateCount = 10;
    public int FrameDelayPerRotate = 15;

    public int h;
    public string g = string.Empty;
    // Use this for initialization
    void Start()
    {

    }

    List<DSFERWFDSACXZ> _collumnObjects;
    DSFERWFDSACXZ _lastObject;
    public bool isRotate;
    
    public void StartVisualize(List<DSFERWFDSACXZ> collumnObjects, DSFERWFDSACXZ lastObject)
    {
        _collumnObjects = collumnObjects;
        _lastObject = lastObject;
        isRotate = true;

    }
    int _frame;
   
    int _rotation;
    int _lastIndex;
 
    // Update is called once per frame
    void Update()
    {
	    if (isRotate)
	    {
		    // On a first run with default values, changes fall on frames 0, 15, 30 and so on, and
		    // the final symbol shows at frame 135.
		    if (_frame % FrameDelayPerRotate == 0)
		    {
			    _rotation++;
		
			    if (_rotation == RotateCount)
			    {
				    img.sprite = _lastObject.sprite;
				    isRotate = false;
				
				    _rotation = 0;
				    _frame = 0;
			    }
			    else
			    {
				    int index = UnityEngine.Random.Range(0, _collumnObjects.Count);
				    // Redraws until the index differs from the previous change's, so two images in
				    // a row are never the same candidate.
				    while (_lastIndex == index)
				    {
					    index = UnityEngine.Random.Range(0, _collumnObjects.Count);
				    }
				
				    img.sprite = _collumnObjects[index].sprite;
				    _lastIndex = index;

			    }
			
		    }

		    _frame++;
		    
	    }
    }
}
