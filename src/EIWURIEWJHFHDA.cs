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
    int k;
   
    int fr;
    int r;
 
    // Update is called once per frame
    void Update()
    {
	    if (isRotate)
	    {
		    if (k % FrameDelayPerRotate == 0)
		    {
			    fr++;
		
			    if (fr == RotateCount)
			    {
				    img.sprite = _lastObject.sprite;
				    isRotate = false;
				
				    fr = 0;
				    k = 0;
			    }
			    else
			    {
				    int g = UnityEngine.Random.Range(0, _collumnObjects.Count);
				    while (r == g)
				    {
					    g = UnityEngine.Random.Range(0, _collumnObjects.Count);
				    }
				
				    img.sprite = _collumnObjects[g].sprite;
				    r = g;

			    }
			
		    }

		    k++;
		    
	    }
    }
}
