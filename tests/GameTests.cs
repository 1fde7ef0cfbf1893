/*
 * Builds a fresh scene for each test and drives it with Run commands or direct calls, then reads
 * texts, sprite names and active flags. Start lets a test change fields after the objects are
 * wired but before the first frame, so every Start method sees the changed values. BrowserTests
 * reuses Start. SpinUntilGameOver makes each spin lose by setting every symbol's multiplier to
 * zero.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game, through the scene as the example builds it.
public class GameTests
{
    /// <summary>
    /// The setup runs before the first RunFrame, so a change such as Credits = 25 is already in
    /// place when any Start method runs.
    /// </summary>
    internal static Scene Start(Action<Scene> setup = null, string url = "")
    {
        var scene = new Scene(url);
        setup?.Invoke(scene);
        SceneManager.RunFrame();
        return scene;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            SceneManager.RunFrame();
    }

    // Spins with symbols that pay nothing, so no spin raises the credits.
    static void SpinUntilGameOver(Scene scene)
    {
        // Only symbols on active objects are found, which here means all four of the scene's
        // symbols.
        foreach (var symbol in UnityEngine.Object.FindObjectsOfType<DSFERWFDSACXZ>())
            symbol.Multiplier = 0;
        // The cap of 200 spins turns a game that never ends into a failed assertion instead of an
        // endless loop.
        for (int spins = 0; spins < 200 && !scene.Slot.gameover.activeSelf; spins++)
            scene.Run("spin");
        Assert.True(scene.Slot.gameover.activeSelf);
    }

    [Fact]
    public void SpinThatWinsPaysThreeAlikeAndUnlocksTheButtons()
    {
        var scene = Start(s => s.Slot.WinPercent = 100);

        // Calling StartSlot directly locks every button. The click that follows therefore reaches
        // only the pointer handlers.
        scene.Bar.StartSlot();
        Assert.DoesNotContain(scene.Bar.buttons, b => b.enabled);
        scene.Run("spin"); // pressed while locked: ignored; the frames run until the spin settles

        Assert.All(scene.Bar.buttons, b => Assert.True(b.enabled));
        var sprites = scene.Slot.Collumns.Select(r => r.img.sprite).Distinct().ToList();
        Assert.Single(sprites);
        // The win is bet × 3 × multiplier. For a bell (5) that is 10 × 3 × 5 = 150, which leaves
        // credit at 650.
        var win = 10 * 3 * UnityEngine.Object.FindObjectsOfType<DSFERWFDSACXZ>().Single(s => s.sprite == sprites[0]).Multiplier;
        Assert.Equal("$ " + win, scene.Slot.WinText.text);
        Assert.Equal("$ " + (500 + win), scene.Slot.CreditText.text);
    }

    [Fact]
    public void SpinsThatLoseDropTheBetToTheBalanceAndEndTheGame()
    {
        // With a bet of 10, two losses take 25 to 15 and then to 5. The bet then drops to 5, and
        // the third loss reaches 0.
        var scene = Start(s => s.Slot.Credits = 25);
        SpinUntilGameOver(scene);
        Assert.Equal("$ 5", scene.Slot.BetText.text);
        Assert.Equal("$ 0", scene.Slot.CreditText.text);
        Assert.Equal("$ 0", scene.Slot.WinText.text);
    }

    [Fact]
    public void SpinWithNoDelayBetweenStartsSettles()
    {
        // Even with no delay between reel starts, the spin must settle within Run's frame cap and
        // change the credit.
        var scene = Start(s => s.Slot.DelayBetweenStarts = 0);
        scene.Run("spin");
        Assert.True(scene.SpinButton.GetComponent<Button>().enabled);
        Assert.NotEqual("$ 500", scene.Slot.CreditText.text);
    }

    [Fact]
    public void BetOneWrapsBackToOneStep()
    {
        var scene = Start();
        // Four steps take the bet from 10 to 50, and the fifth wraps it back to 10.
        for (int i = 0; i < 4; i++)
            scene.Run("betup");
        Assert.Equal("$ 50", scene.Slot.BetText.text);
        scene.Run("betup");
        Assert.Equal("$ 10", scene.Slot.BetText.text);
    }

    [Fact]
    public void BetMaxFallsBackToTheBalance()
    {
        var scene = Start();
        scene.Run("betmax");
        Assert.Equal("$ 50", scene.Slot.BetText.text);

        // With 30 credits, the maximum bet of 50 is out of reach, so betmax gives 30.
        scene = Start(s => s.Slot.Credits = 30);
        scene.Run("betmax");
        Assert.Equal("$ 30", scene.Slot.BetText.text);
    }

    [Fact]
    public void RestartGivesBackTheStartCreditsBetAndBank()
    {
        // Restart returns to the 100 credits set before the first frame, not to the scene's own
        // 500.
        var scene = Start(s => s.Slot.Credits = 100);
        scene.Run("betmax");
        SpinUntilGameOver(scene);

        scene.Run("restart");
        Assert.Equal("$ 10", scene.Slot.BetText.text);
        Assert.Equal("$ 100", scene.Slot.CreditText.text);
        scene.Run("betmax"); // the old bank, at 0 credits, would not allow it
        Assert.Equal("$ 50", scene.Slot.BetText.text);
    }

    [Fact]
    public void ButtonsShowPressedAndLockedAndIgnorePressesWhileLocked()
    {
        var scene = Start();
        var button = scene.BetOneButton;
        string Sprite() => button.GetComponent<Image>().sprite.name;

        // A null event argument is enough here, since the test checks only the sprite names.
        button.OnPointerDown(null);
        Assert.Equal("BetOneDown", Sprite());
        button.OnPointerUp(null);
        Assert.Equal("BetOne", Sprite());

        scene.Bar.StartSlot();
        Assert.Equal("BetOneLock", Sprite());
        Assert.False(button.GetComponent<Button>().enabled);
        button.OnPointerDown(null);
        Assert.Equal("BetOneLock", Sprite());
        // The press is ignored while the buttons are locked. Run's frames then let the spin
        // settle, which puts the plain sprite back.
        scene.Run("betup");
        Assert.Equal("$ 10", scene.Slot.BetText.text);
        Assert.Equal("BetOne", Sprite());
    }

    [Fact]
    public void PaytableToggles()
    {
        var scene = Start();
        scene.Run("paytable");
        Assert.True(scene.Paytable.gameObject.activeSelf);
        scene.Run("paytable");
        Assert.False(scene.Paytable.gameObject.activeSelf);
    }

    [Fact]
    public void BackgroundGrowsThenShrinksAndItsObjectFollowsTheOrientation()
    {
        var scene = Start();
        var scale = scene.Background.transform;
        var first = scale.localScale.x;
        // One frame has already run in Start. After 39 more the scale has grown, and after 40
        // after that it is back at 1 to three decimal places.
        Frames(39);
        Assert.True(scale.localScale.x > first);
        Frames(40);
        Assert.Equal(1f, scale.localScale.x, 3);

        // Run sets the orientation and then runs a frame, so BgScaling's Update sees the new value
        // before the check.
        scene.Run("landscape");
        Assert.False(scene.Background.go.activeSelf);
        scene.Run("portrait");
        Assert.True(scene.Background.go.activeSelf);
    }

    [Fact]
    public void GameBarShowsBetCreditAndWin()
    {
        var scene = Start();
        // The arguments are bet, credit and win, and each is shown with "$ " in front.
        scene.GameBar.ChangeData(20, 480, 60);
        Assert.Equal("$ 20", scene.GameBar.BetText.text);
        Assert.Equal("$ 480", scene.GameBar.CredditText.text);
        Assert.Equal("$ 60", scene.GameBar.WinText.text);
    }
}
