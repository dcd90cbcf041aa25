using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sirius
{
	/// <summary>
	/// Wspólna część kolumn listy GridView: numer kolumny tabeli, rysowanie tła,
	/// zapis szerokości w rejestrze listy. Kolumny tylko wyświetlają dane.
	/// </summary>
	public abstract class GridColumn : DataGridColumnStyle
	{
		protected GridView m_Grid;
		private int m_nListNumber = -1;

		protected GridColumn(GridView A_Grid)
		{
			m_Grid = A_Grid;
			WidthChanged += new EventHandler(ZapiszSzerokosc);
		}

		/// <summary>
		/// Numer kolumny w tabeli widoku (dataView.Table.Columns), według której lista sortuje.
		/// </summary>
		public int ListNumber
		{
			get { return m_nListNumber; }
			set { m_nListNumber = value; }
		}

		/// <summary>
		/// Rysuje zawartość komórki.
		/// </summary>
		protected abstract void PaintValue(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush foreBrush);

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			g.FillRectangle(backBrush, bounds);
			PaintValue(g, bounds, source, rowNum, foreBrush);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			Paint(g, bounds, source, rowNum, SystemBrushes.Window, SystemBrushes.WindowText, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Abort(int rowNum)
		{
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			return true;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
		{
		}

		protected override int GetMinimumHeight()
		{
			return m_Grid.RowHeight;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return m_Grid.RowHeight;
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			return new Size(Width, m_Grid.RowHeight);
		}

		protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn(value);
			// styl tabeli dostaje wysokość wiersza listy, zanim lista zacznie go używać
			if (value == m_Grid && DataGridTableStyle != null && DataGridTableStyle.PreferredRowHeight != m_Grid.RowHeight)
			{
				DataGridTableStyle.PreferredRowHeight = m_Grid.RowHeight;
			}
		}

		private void ZapiszSzerokosc(object sender, EventArgs e)
		{
			// pod nazwą nagłówka oraz jako ColumnN (N = numer kolumny w stylu tabeli)
			if (HeaderText.Length == 0)
			{
				return;
			}
			m_Grid.ZapiszUstawienie(HeaderText, Width);
			if (DataGridTableStyle != null)
			{
				m_Grid.ZapiszUstawienie("Column" + DataGridTableStyle.GridColumnStyles.IndexOf(this), Width);
			}
		}
	}
}
