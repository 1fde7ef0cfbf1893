/*
 * Holds a credit balance (default 500) and a maximum bet (default 50). ChangeCredit adds the
 * signed amount it is given.
 */
using UnityEngine;

public class CreditBank{

    int _credits;
    int _maxBet;

    public CreditBank()
    {
        _credits = 500;
        _maxBet = 50;
    }
    public CreditBank(int maxBet)
    {
        _credits = 500;
        _maxBet = maxBet;
    }
    public CreditBank(int maxBet, int credits)
    {
        _credits = credits;
        _maxBet = maxBet;
    }
    public bool CanChangeBet(int bet)
    {
        // A bet passes only if it fits both limits. With max 50 and 30 credits, a bet of 40 is
        // refused.
        if (bet <= _maxBet && bet <= _credits)
            return true;
        return false;
    }
    public void ChangeCredit(int credit)
    {
        _credits += credit;
        Debug.Log(_credits + "credits");
    }

}
