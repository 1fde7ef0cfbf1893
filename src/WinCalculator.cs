/*
 * Judges a grid by the first three cells of row 0. Three equal symbols pay bet × 3 × that symbol's
 * Multiplier; anything else loses the bet.
 */
using UnityEngine;

public class WinCalculator
{
    public int h;
    public string g = string.Empty;
    public bool IsWinningMatrix(DSFERWFDSACXZ[,] Matrix)
    {
        if (Matrix.GetLength(1) >= 3 && Matrix[0, 0] == Matrix[0, 1] && Matrix[0, 1] == Matrix[0, 2])
            return true;
        return false;
    }
    public int GetCrediteChange(DSFERWFDSACXZ[,] Matrix, int bet)
    {
        if (Matrix[0, 0] == Matrix[0, 1] && Matrix[0, 1] == Matrix[0, 2])
            return bet * 3*Matrix[0,0].Multiplier;
        return -bet;
    }
}
