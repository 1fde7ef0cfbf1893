/*
 * Produces the symbol grid for one spin. GetResult rolls 0 to 99 and builds a forced win when the
 * roll is below Win, so Win 20 wins 20 rolls in 100; otherwise it fills the grid at random. The
 * random fill draws each column without replacement, so no symbol repeats within a column. The win
 * path puts one random symbol in the first three cells of row 0 of a fresh grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class SlotMatrixGenerator
{
    byte _win;
    DSFERWFDSACXZ[,] _gameMatrix = new DSFERWFDSACXZ[1,3];
    List<DSFERWFDSACXZ> _symbols = new List<DSFERWFDSACXZ>();

    public int h;
	public string g = string.Empty;

    public SlotMatrixGenerator(int RowCount, int ColCount, byte Win, List<DSFERWFDSACXZ> SlotSymbols)
    {
        _gameMatrix = new DSFERWFDSACXZ[RowCount, ColCount];
        _symbols = new List<DSFERWFDSACXZ>(SlotSymbols);
        _win = Win;

    }
    private DSFERWFDSACXZ[,] CalculateMatrix()
    {
        for (int i = 0; i < _gameMatrix.GetLength(1); i++)
        {
            List<DSFERWFDSACXZ> obj = new List<DSFERWFDSACXZ>(_symbols);
            // Because symbols are drawn without replacement, each column needs at least as many
            // symbols as there are rows.
            for (int k = 0; k < _gameMatrix.GetLength(0); k++)
            {
                DSFERWFDSACXZ buf = obj[Random.Range(0, obj.Count)];
                _gameMatrix[k, i] = buf;
                obj.Remove(buf);
            }
        }
        return _gameMatrix;
    }
    private DSFERWFDSACXZ[,] BuildWinMatrix()
    {
        _gameMatrix = new DSFERWFDSACXZ[_gameMatrix.GetLength(0), _gameMatrix.GetLength(1)];
      
            _gameMatrix[0, 0] = _symbols[Random.Range(0, _symbols.Count)];
			_gameMatrix[0,1] = _gameMatrix[0,0];
			_gameMatrix[0,2] = _gameMatrix[0,0];


        return _gameMatrix;
    }
    public DSFERWFDSACXZ[,] GetResult()
    {
        if (Random.Range(0, 100) >= _win)
            return CalculateMatrix();
        return BuildWinMatrix();


    }
}
