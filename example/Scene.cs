// Does the engine's part: builds the objects that the game's scene holds, wires their fields, and
// hands each command to its handler as a click would. The sprites are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene
{
    public readonly SlotMachine Slot;
    public readonly ButtonBarController Bar;
    public readonly ButtonBarButtons SpinButton, BetOneButton, BetMaxButton;
    public readonly paybar Paytable;
    public readonly BgScaling Background;
    public readonly GameBarInfoAdapter GameBar;
    public readonly AppOpen AppOpen;
    public readonly BrowserOpener Opener;
    public readonly InAppBrowserBridge Bridge;
    public readonly JSExecute JS;

    public Scene(string url)
    {
        // Empties the static list of live objects first, so objects from an earlier scene are not
        // found by FindObjectsOfType and get no Start or Update in later frames.
        SceneManager.Clear();
        var sprites = new List<Sprite>();
        // Each symbol is its own live object, so a search for DSFERWFDSACXZ finds all four, and
        // tests can change their Multiplier values after the scene is built.
        foreach (var (name, multiplier) in new[] { ("cherry", 2), ("lemon", 3), ("bell", 5), ("seven", 10) })
        {
            var symbol = new GameObject(name).AddComponent<DSFERWFDSACXZ>();
            symbol.sprite = new Sprite { name = name };
            symbol.Multiplier = multiplier;
            sprites.Add(symbol.sprite);
        }

        Slot = new GameObject("SlotMachine").AddComponent<SlotMachine>();
        Slot.DelayBetweenStarts = 10;
        Slot.Collumns = new List<EIWURIEWJHFHDA>();
        // The three reels start on the first three sprites (cherry, lemon, bell), so the status
        // shows "cherry lemon bell" until the first spin.
        for (int i = 0; i < 3; i++)
        {
            var reel = new GameObject("Reel" + i).AddComponent<EIWURIEWJHFHDA>();
            reel.img = reel.gameObject.AddComponent<Image>();
            reel.img.sprite = sprites[i];
            Slot.Collumns.Add(reel);
        }
        // These texts are only the values shown before the first frame.
        Slot.BetText = NewText("Bet", "$ 10");
        Slot.CreditText = NewText("Credit", "$ 500");
        Slot.WinText = NewText("Win", "$ 0");
        // Starts hidden, and tests take it showing as the sign that the game has ended.
        Slot.gameover = new GameObject("GameOver");
        Slot.gameover.SetActive(false);

        Bar = new GameObject("ButtonBar").AddComponent<ButtonBarController>();
        SpinButton = NewButton("Spin");
        BetOneButton = NewButton("BetOne");
        BetMaxButton = NewButton("BetMax");
        // The buttons are kept in the order spin, bet one, bet max.
        Bar.buttons = new[] { SpinButton, BetOneButton, BetMaxButton }.Select(b => b.GetComponent<Button>()).ToList();

        Paytable = new GameObject("Paytable").AddComponent<paybar>();
        // Starts hidden. A frame only runs behaviours on active objects, so the paytable's own
        // behaviour gets no Start or Update while it is hidden.
        Paytable.gameObject.SetActive(false);

        var background = new GameObject("Background");
        background.AddComponent<Image>().sprite = new Sprite { name = "background" };
        Background = background.AddComponent<BgScaling>();
        Background.SpeedScale = 10;
        Background.go = new GameObject("PortraitOnly");

        GameBar = new GameObject("GameBar").AddComponent<GameBarInfoAdapter>();
        GameBar.BetText = NewText("GameBarBet", "");
        GameBar.CredditText = NewText("GameBarCredit", "");
        GameBar.WinText = NewText("GameBarWin", "");

        AppOpen = new GameObject("AppOpen").AddComponent<AppOpen>();
        // With no argument this is the empty string.
        AppOpen.url = url;
        AppOpen.go = new GameObject("Loading");
        Opener = new GameObject("BrowserOpener").AddComponent<BrowserOpener>();
        Bridge = new GameObject("InAppBrowserBridge").AddComponent<InAppBrowserBridge>();
        JS = new GameObject("JSExecute").AddComponent<JSExecute>();
    }

    static Text NewText(string name, string text)
    {
        var component = new GameObject(name).AddComponent<Text>();
        component.text = text;
        return component;
    }

    /// <summary>
    /// The button's Image starts on the plain sprite named after it. The Down and Lock sprites are
    /// named name + "Down" and name + "Lock", so a test can tell the three looks apart by name
    /// alone, for example "BetOneLock".
    /// </summary>
    static ButtonBarButtons NewButton(string name)
    {
        var button = new GameObject(name);
        button.AddComponent<Button>();
        button.AddComponent<Image>().sprite = new Sprite { name = name };
        var look = button.AddComponent<ButtonBarButtons>();
        look.DownSprite = new Sprite { name = name + "Down" };
        look.LockSprite = new Sprite { name = name + "Lock" };
        return look;
    }

    // A press: pointer down, pointer up, then the handler, which a disabled Button does not call.
    static void Click(ButtonBarButtons button, Action handler)
    {
        button.OnPointerDown(new PointerEventData());
        button.OnPointerUp(new PointerEventData());
        if (button.GetComponent<Button>().enabled)
            handler();
    }

    // Hands the command to its handler and runs frames; false for an unknown command.
    public bool Run(string command)
    {
        // The text after the prefix goes to the bridge's listeners, so "js ping" delivers "ping".
        // Run does not trim, so the caller must. Program passes each line trimmed.
        if (command.StartsWith("js "))
            Bridge.onJSCallback.Invoke(command.Substring(3));
        else switch (command)
        {
            case "spin": Click(SpinButton, Bar.StartSlot); break;
            case "betup": Click(BetOneButton, Slot.BetUpOne); break;
            case "betmax": Click(BetMaxButton, Slot.BetMax); break;
            case "restart": Slot.Restart(); break;
            case "paytable": Paytable.replace(); break;
            case "portrait": Screen.orientation = ScreenOrientation.Portrait; break;
            case "landscape": Screen.orientation = ScreenOrientation.Landscape; break;
            case "open": Opener.OnButtonClicked(); break;
            case "clearcache": Opener.OnClearCacheClicked(); break;
            case "back": AppOpen.AndroidBackButtonPressedHandler(); break;
            case "error": AppOpen.BrowserError(); break;
            default: return false;
        }
        // A spin runs until the spin button is enabled again.
        var frames = 0;
        // Runs at least one frame, even for commands that do not spin, so each Update sees the
        // change before Status reads it. The cap of 100000 frames ends the loop if the spin button
        // never comes back, and Run still returns true.
        do SceneManager.RunFrame();
        while (!SpinButton.GetComponent<Button>().enabled && ++frames < 100000);
        return true;
    }

    /// <summary>
    /// Reports the object's own flag, not whether a parent is active.
    /// </summary>
    static string Shows(GameObject o) => o.activeSelf ? "shows" : "hidden";

    /// <summary>
    /// The background scale is the x value to three decimals. The browser part is the last page
    /// opened, or "closed" when no page is open.
    /// </summary>
    public string Status() =>
        $"bet {Slot.BetText.text} | credit {Slot.CreditText.text} | win {Slot.WinText.text}" +
        $" | reels {string.Join(" ", Slot.Collumns.Select(r => r.img.sprite.name))}" +
        $" | gameover {Shows(Slot.gameover)} | paytable {Shows(Paytable.gameObject)}" +
        $" | background {Background.transform.localScale.x:0.000} portrait-only {Shows(Background.go)}" +
        $" | browser {(InAppBrowser.Pages.Count > 0 ? InAppBrowser.Pages[^1] : "closed")}";
}
