/*
 * Tests the rule classes on their own, with no scene and no frames: WinCalculator on hand-built
 * matrices, SlotMatrixGenerator draws, and CreditBank limits. Symbol makes a live object with a
 * DSFERWFDSACXZ component, so symbols still join the process-wide object list that the other tests
 * share.
 */
using UnityEngine;
using Xunit;

// The engine's objects form one set per process, as in the engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RulesTests
{
    static DSFERWFDSACXZ Symbol(string name, int multiplier)
    {
        var symbol = new GameObject(name).AddComponent<DSFERWFDSACXZ>();
        symbol.Multiplier = multiplier;
        return symbol;
    }

    [Fact]
    public void WinCalculatorPaysThreeAlikeAndChargesTheBetOtherwise()
    {
        DSFERWFDSACXZ a = Symbol("a", 2), b = Symbol("b", 5);
        var calculator = new WinCalculator();

        // Three a symbols (multiplier 2) at a bet of 10 pay 10 × 3 × 2 = 60. Any row that is not
        // three alike returns minus the bet.
        Assert.Equal(10 * 3 * 2, calculator.GetCrediteChange(new[,] { { a, a, a } }, 10));
        Assert.Equal(-10, calculator.GetCrediteChange(new[,] { { a, a, b } }, 10));
        Assert.Equal(-10, calculator.GetCrediteChange(new[,] { { b, a, a } }, 10));
        Assert.True(calculator.IsWinningMatrix(new[,] { { b, b, b } }));
        Assert.False(calculator.IsWinningMatrix(new[,] { { a, b, a } }));
        // The first row pays, on a matrix of any height, and counts as a win.
        var twoRows = new[,] { { a, a, a }, { b, a, b } };
        Assert.True(calculator.IsWinningMatrix(twoRows));
        Assert.Equal(10 * 3 * 2, calculator.GetCrediteChange(twoRows, 10));
    }

    [Fact]
    public void SlotMatrixGeneratorDrawsFromItsSymbols()
    {
        var symbols = new System.Collections.Generic.List<DSFERWFDSACXZ> { Symbol("a", 1), Symbol("b", 1), Symbol("c", 1) };

        // The first two arguments give the size, 1 row by 3 columns, and every cell must be one of
        // the given symbols.
        var matrix = new SlotMatrixGenerator(1, 3, 10, symbols).GetResult();
        Assert.Equal(1, matrix.GetLength(0));
        Assert.Equal(3, matrix.GetLength(1));
        foreach (DSFERWFDSACXZ symbol in matrix)
            Assert.Contains(symbol, symbols);

        // With a third argument of 100, each of 50 draws must be a winning matrix.
        var always = new SlotMatrixGenerator(1, 3, 100, symbols);
        for (int i = 0; i < 50; i++)
            Assert.True(new WinCalculator().IsWinningMatrix(always.GetResult()));

        // A win keeps the generator's own size.
        var win = new SlotMatrixGenerator(2, 3, 100, symbols).GetResult();
        Assert.Equal(2, win.GetLength(0));
        Assert.Equal(3, win.GetLength(1));
    }

    [Fact]
    public void CreditBankAllowsABetUpToTheMaxBetAndTheCredits()
    {
        // The test treats the arguments as a maximum bet of 50 and credits of 30. After 30 more
        // credits, 50 fits, while 60 is above the maximum bet.
        var bank = new CreditBank(50, 30);
        Assert.True(bank.CanChangeBet(30));
        Assert.False(bank.CanChangeBet(40));
        bank.ChangeCredit(30);
        Assert.True(bank.CanChangeBet(50));
        Assert.False(bank.CanChangeBet(60));
    }
}
