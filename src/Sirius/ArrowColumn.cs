/*
 * Grid column whose cells show only the background, except in the grid's current row, where a
 * small right-pointing triangle is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sirius
{
	/// <summary>
	/// Kolumna znacznika: strzałka w bieżącym wierszu listy.
	/// </summary>
	public class ArrowColumn : GridColumn
	{
		public ArrowColumn(GridView A_Grid) : base(A_Grid)
		{
		}

		protected override void PaintValue(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush foreBrush)
		{
			if (rowNum != m_Grid.CurrentRowIndex)
			{
				return;
			}

			// For a 20×16 cell, h = 8, x = X + (20 − 4) / 2 = X + 8 and y = Y + 8, giving a
			// triangle 4 px wide and 8 px tall.
			int h = Math.Min(bounds.Height, bounds.Width) / 2;
			int x = bounds.X + (bounds.Width - h / 2) / 2;
			int y = bounds.Y + bounds.Height / 2;
			g.FillPolygon(foreBrush, new Point[] { new Point(x, y - h / 2), new Point(x + h / 2, y), new Point(x, y + h / 2) });
		}
	}
}
