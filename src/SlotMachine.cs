/*
 * Runs one spin of a Unity slot game and tracks the player's credits. GameStart takes a result
 * matrix from SlotMatrixGenerator and raises isStart. Update then starts each reel in Collumns,
 * either all in one frame or one every DelayBetweenStarts frames, and afterwards waits until no
 * reel reports isRotate. Once every reel has stopped, WinCalculator turns the matrix and bet into
 * a credit change, which is applied to CreditBank and _credits alike before the texts refresh.
 * Start must run before GameStart or any bet change, because it builds _creditBank and the
 * generator.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;



public class SlotMachine : MonoBehaviour
{
    public int h;
    public string g = string.Empty;
    public int MaxBet = 50;
    public int BetUpper = 10;
    public int Credits = 500;
    [Range(10, 90)]
    public byte WinPercent = 10;
    public List<EIWURIEWJHFHDA> Collumns;

    public RevCall UnlockButtons;
    public RevCall LockButtons;
    public int DelayBetweenStarts;
    public Text BetText;
    public Text CreditText;
    public Text WinText;

    public GameObject gameover;

    /// <summary>
    /// Restart resets this to BetUpper, so the opening 10 only holds until the first restart.
    /// </summary>
    private int _bet = 10;
    private List<DSFERWFDSACXZ> CollumnObjects;
    private CreditBank _creditBank;

    private SlotMatrixGenerator _slotGenerate;
    private DSFERWFDSACXZ[,] _matrix;

    private int _credits;

    private bool isStart;
    private bool isEnd;
    /// <summary>
    /// _nextReel and _frame drive the staggered start and are used only when DelayBetweenStarts is
    /// non-zero.
    /// </summary>
    private int _nextReel;
    private int _frame = 1;
    

    public void GameStart()
    {
        // Only row 0 of the matrix is read, one column per reel, so it needs at least as many
        // columns as Collumns has reels.
        _matrix = _slotGenerate.GetResult();
        for (int i = 0; i < _matrix.GetLength(1); i++)
        {
            Debug.Log(_matrix[0, i].name);
        }

        isStart = true;
        // LockButtons must be assigned before a spin, because the delegate is invoked directly.
        LockButtons();
        

    }

    public void Restart()
    {
        _credits = Credits;
        _bet = BetUpper;
        GameBetChange();
        GameCreditChange();
        // A new bank replaces the old one, so its totals match the reset _credits.
        _creditBank = new CreditBank(MaxBet, Credits);
    }

    public void BetUpOne()
    {
        // If CreditBank refuses the raised bet, the bet wraps back to one step. For example, with
        // BetUpper 10 and a refused 60, the bet becomes 10.
        if (_creditBank.CanChangeBet(_bet + BetUpper))
        {
            _bet += BetUpper;
        }
        else
        {
            _bet = BetUpper;
        }

        GameBetChange();
    }

    public void BetMax()
    {
        if (_creditBank.CanChangeBet(MaxBet))
        {
            _bet = MaxBet;
        }
        else
        {
            // If MaxBet is refused, the bet falls back to all remaining credits.
            _bet = this._credits;
        }
        GameBetChange();
    }

    private void GameBetChange()
    {
        if (BetText != null)
        {
            BetText.text = "$ " + _bet.ToString();
        }
        
    }

    private void GameCreditChange()
    {
        if (CreditText != null)
        {
            CreditText.text = "$ " + _credits;
        }
        
    }

    private void Update()
    {
        
        if (isStart)
        {
            // With no delay every reel starts in the same frame, and then the start phase ends.
            if (DelayBetweenStarts == 0)
            {
                // Indexes the matrix column for each reel.
                int k = 0;
                foreach (var reel in Collumns)
                {
                    reel
                        .StartVisualize(CollumnObjects, _matrix[0,k]);
                    k++;
                }
                isStart = false;
                isEnd = true;
            }
            else
            {
                // With DelayBetweenStarts 3: frame 1 starts reel 0, frames 3 and 6 start reels 1
                // and 2, and the next multiple of 3 ends the phase. _frame is reset to 0 and
                // becomes 1 at the increment below.
                if (_nextReel == 0)
                {
                    Collumns[0].StartVisualize(CollumnObjects, _matrix[0, _nextReel]);
                    _nextReel++;
                }
                else if (_frame % DelayBetweenStarts == 0)
                {
                    if (_nextReel < Collumns.Count)
                    {
                        Collumns[_nextReel].StartVisualize(CollumnObjects, _matrix[0, _nextReel]);
                        _nextReel++;
                    }
                    else
                    {
                        isStart = false;
                        isEnd = true;
                        _nextReel = 0;
                        _frame = 0;
                    }
                }
            }

            _frame++;
        }

        if (isEnd)
        {
            // Counts reels that have stopped in this frame.
            int stopped = 0;
            foreach (var reel in Collumns)
            {
                if (!reel.isRotate)
                {
                    stopped++;
                }
            }

            if (stopped == Collumns.Count)
            {
                // Clearing isEnd first means the payout is applied only once per spin.
                isEnd = false;
                UnlockButtons();
                var change = new WinCalculator().GetCrediteChange(_matrix, _bet);
                _creditBank.ChangeCredit(change);
                // The change is applied to both CreditBank and the local credit count, so the two
                // totals stay in step.
                _credits += change;
                GameCreditChange();
                if (change > 0)
                {
                    WinText.text = "$ " + change;
                }
                else
                {
                    WinText.text = "$ 0";
                }
                

                // With zero credits the game-over object is shown. Otherwise, a bet above the
                // remaining credits is refitted through BetMax.
                if (this._credits != 0)
                {
                    if (this._bet > this._credits)
                    {
                        this.BetMax();
                    }
                }
                else
                {
                    gameover.SetActive(true);
                }
            }
        }
        
        
    }

    void Start()
    {
        
        _creditBank = new CreditBank(MaxBet, Credits);

        CollumnObjects = new List<DSFERWFDSACXZ>();

       var symbols =  FindObjectsOfType<DSFERWFDSACXZ>();

        for (int i = 0; i < symbols.Length; i++)
        {
            CollumnObjects.Add(symbols[i]);
        }

        // DSFERWFDSACXZ objects are gathered from the whole scene, so every view present at start can
        // appear on the reels.
        _slotGenerate = new SlotMatrixGenerator(1, 3, WinPercent, this.CollumnObjects);
        this._credits = Credits;
    }

    protected void GameFinish()
    {
        
    }

    /// <summary>
    /// RevCall is a parameterless callback type used to lock and unlock the buttons.
    /// </summary>
    public delegate void RevCall();
}
