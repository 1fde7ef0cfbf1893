/*
 * Shows DownSprite while the button is pressed and restores the starting sprite on release, unless
 * the button is locked. LockButton shows LockSprite and disables the Button component.
 * UnlockButton restores the starting sprite and enables the Button again.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;


public class ButtonBarButtons: MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Sprite DownSprite;
    public Sprite LockSprite;
   protected Sprite _defaultSprite;
   private bool isLock;
    public Button _bt;
    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isLock)
        {
            gameObject.GetComponent<Image>().sprite = DownSprite;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!isLock)
        {
            gameObject.GetComponent<Image>().sprite = _defaultSprite;
        }
    }

    // Use this for initialization
    void Start()
    {
       // The sprite is captured once here. Any later sprite change on the Image is overwritten by
       // release and unlock.
       _defaultSprite = gameObject.GetComponent<Image>().sprite;
	    _bt = gameObject.GetComponent<Button>();
    }
    

	public void LockButton()
    {
        isLock = true;
        gameObject.GetComponent<Image>().sprite = LockSprite;
	    _bt.enabled = false;
    }
    
    public void UnlockButton()
    {
        isLock = false;
        gameObject.GetComponent<Image>().sprite = _defaultSprite;
        _bt.enabled = true;
    }
}
