using UnityEngine;

/// <summary>
/// Cells laid out in pages (folis) of cols x rows, Shared.gridCellDistX and gridCellDistY apart.
/// The pages stand side by side (flagHor) or one under the other, Shared.gridMargin apart, as
/// Slide.GetRectFoli lays out its strip.
/// </summary>
public class GridGroup
{
	private bool flagHor;
	private int numCells;
	private int cols;
	private int rows;
	private float cellW;
	private float cellH;

	public GridGroup(bool _flagHor, int _numCells, int _cols, int _rows, float _cellW, float _cellH)
	{
		flagHor = _flagHor;
		numCells = _numCells;
		cols = _cols;
		rows = _rows;
		cellW = _cellW;
		cellH = _cellH;
	}

	public void SetNumCells(int _numCells)
	{
		numCells = _numCells;
	}

	private int GetCellsFoli()
	{
		return cols * rows;
	}

	/// <summary>At least one page, also when there are no cells.</summary>
	public int GetNumFolis()
	{
		return Mathf.Max(1, (numCells + GetCellsFoli() - 1) / GetCellsFoli());
	}

	public float GetFoliW()
	{
		return (cols - 1) * Shared.gridCellDistX + cellW;
	}

	public float GetFoliH()
	{
		return (rows - 1) * Shared.gridCellDistY + cellH;
	}

	public int GetIdFoli(int _cell)
	{
		return _cell / GetCellsFoli();
	}

	/// <summary>The first cell of the page before the one the slide shows.</summary>
	public int CellToDrawFirst(Slide _sli)
	{
		return Mathf.Min(numCells, _sli.GetIdFoliPrev() * GetCellsFoli());
	}

	/// <summary>One past the last cell of the page after the one the slide shows.</summary>
	public int CellToDrawLast(Slide _sli)
	{
		return Mathf.Min(numCells, (_sli.GetIdFoliNext() + 1) * GetCellsFoli());
	}

	public float GetCellPosX(int _cell)
	{
		float x = (_cell % GetCellsFoli() % cols) * Shared.gridCellDistX;
		if (flagHor)
			x += GetIdFoli(_cell) * (GetFoliW() + Shared.gridMargin);
		return x;
	}

	public float GetCellPosY(int _cell)
	{
		float y = (_cell % GetCellsFoli() / cols) * Shared.gridCellDistY;
		if (!flagHor)
			y += GetIdFoli(_cell) * (GetFoliH() + Shared.gridMargin);
		return y;
	}
}
