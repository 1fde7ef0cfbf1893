/*
 * Connects the bar's buttons to the scene's SlotMachine. At Start it gives the machine its lock
 * and unlock callbacks, which apply to every entry in buttons. StartSlot forwards to GameStart.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;


public class ButtonBarController :  MonoBehaviour
{

    public int h;
    public List<Button> buttons;
    private SlotMachine _slotMachine;
    public string g = string.Empty;

    void Start()
    {
	    _slotMachine = FindObjectOfType<SlotMachine>();
	    
	    _slotMachine.UnlockButtons = UnLockButtons;
	    _slotMachine.LockButtons = LockButtons;
    }
	
	// Update is called once per frame
	void Update ()
	{
		
	}


	public void LockButtons()
	{
		foreach (var button in buttons)
		{


			// Each listed button must carry a ButtonBarButtons component.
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
		_slotMachine.GameStart();
	}
}
