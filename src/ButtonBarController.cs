using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;


public class ButtonBarController :  MonoBehaviour
{

    public int h;
    public List<Button> buttons;
    private SlotMachine _visualize;
    public string g = string.Empty;

    void Start()
    {
	    _visualize = FindObjectOfType<SlotMachine>();
	    
	    _visualize.UnlockButtons = UnLockButtons;
	    _visualize.LockButtons = LockButtons;
    }
	
	// Update is called once per frame
	void Update ()
	{
		
	}


	public void LockButtons()
	{
		foreach (var button in buttons)
		{


			button.GetComponent<ButtonBarButtons>().LockButton();
		}
	}
	
	
	public void UnLockButtons()
	{
		foreach (var button in buttons)
		{


			button.GetComponent<ButtonBarButtons>().UnlockButton();
		}
	}

	
	public void StartSlot()
	{
		_visualize.GameStart();
	}
}
