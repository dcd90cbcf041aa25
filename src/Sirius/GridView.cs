using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Sirius
{
	/// <summary>
	/// Lista oparta na DataGrid: sortowanie po kolumnie (menu lub kliknięcie nagłówka)
	/// oraz zapamiętywanie szerokości kolumn i wysokości wiersza w rejestrze.
	/// </summary>
	public class GridView : DataGrid
	{
		private bool m_bSortAscent = true;
		private int m_nSortedColumn = 0;
		private string m_strRegisterPrefsPath = string.Empty;
		private int m_nRowHeight;

		/// <summary>
		/// Zmiana kolumny lub kierunku sortowania.
		/// </summary>
		public event EventHandler SortChanged;

		public GridView()
		{
			m_nRowHeight = PreferredRowHeight;
		}

		/// <summary>
		/// Widok podany jako DataSource (ten sam obiekt).
		/// </summary>
		public DataView dataView
		{
			get { return DataSource as DataView; }
		}

		public bool SortAscent
		{
			get { return m_bSortAscent; }
			set { m_bSortAscent = value; }
		}

		/// <summary>
		/// Numer kolumny sortowania liczony wśród kolumn z nagłówkiem (1 = pierwsza).
		/// </summary>
		public int SortedColumn
		{
			get { return m_nSortedColumn; }
			set { m_nSortedColumn = value; }
		}

		/// <summary>
		/// Klucz rejestru (HKCU), w którym lista zapisuje szerokości kolumn i wysokość wiersza.
		/// </summary>
		public string RegisterPrefsPath
		{
			get { return m_strRegisterPrefsPath; }
			set { m_strRegisterPrefsPath = value; }
		}

		public int RowLines
		{
			get { return 1; }
		}

		/// <summary>
		/// Wysokość wiersza; przyjmuje ją styl tabeli, do którego kolumn listy przypisano tę listę.
		/// </summary>
		public int RowHeight
		{
			get { return m_nRowHeight; }
			set
			{
				m_nRowHeight = value;
				ZapiszUstawienie("RowHeight", value);
			}
		}

		public int Count
		{
			get { return (dataView == null) ? 0 : dataView.Count; }
		}

		/// <summary>
		/// Filtr widoku listy.
		/// </summary>
		public string RowFilter
		{
			get { return (dataView == null) ? null : dataView.RowFilter; }
			set
			{
				if (dataView != null)
				{
					dataView.RowFilter = value;
				}
			}
		}

		public bool DisableSearch { get; set; }

		public bool Multiselect { get; set; }

		public List<int> SelectedRowsId { get; set; }

		/// <summary>
		/// Czy kliknięcie nagłówka pierwszej kolumny sortuje listę.
		/// </summary>
		public bool SortByZeroColumn { get; set; }

		/// <summary>
		/// Sortuje widok według kolumny tabeli wskazanej przez ListNumber kolumny SortedColumn.
		/// </summary>
		public void MakeSort()
		{
			GridColumn kolumna = KolumnaListy(m_nSortedColumn);

			if (dataView != null && kolumna != null && kolumna.ListNumber >= 0 && kolumna.ListNumber < dataView.Table.Columns.Count)
			{
				dataView.Sort = "[" + dataView.Table.Columns[kolumna.ListNumber].ColumnName + "]" + (m_bSortAscent ? " ASC" : " DESC");
			}

			if (SortChanged != null)
			{
				SortChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			DataGrid.HitTestInfo hti = HitTest(e.X, e.Y);
			if (e.Button != MouseButtons.Left || hti.Type != DataGrid.HitTestType.ColumnHeader || TableStyles.Count == 0 || (hti.Column == 0 && !SortByZeroColumn))
			{
				return;
			}

			GridColumnStylesCollection kolumny = TableStyles[0].GridColumnStyles;
			if (kolumny[hti.Column].HeaderText.Length == 0)
			{
				return;
			}

			int nNumer = 0;
			for (int i = 0; i <= hti.Column; i++)
			{
				if (kolumny[i].HeaderText.Length > 0)
				{
					nNumer++;
				}
			}

			m_bSortAscent = (nNumer == m_nSortedColumn) ? !m_bSortAscent : true;
			m_nSortedColumn = nNumer;
			MakeSort();
		}

		/// <summary>
		/// Źródło listy. Mono: gdy widok bez wiersza nowego rekordu był pusty i znów ma wiersze, pozycja zmienia się,
		/// zanim DataGrid odtworzy swoje wiersze, a wyjątek przerywa obsługę zmiany widoku; dlatego lista słucha zmian
		/// widoku przed DataGrid i wiąże wtedy widok ponownie.
		/// </summary>
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				DataView widok = value as DataView;
				if (dataView != widok)
				{
					if (dataView != null)
					{
						dataView.ListChanged -= WidokListChanged;
					}
					if (widok != null)
					{
						widok.ListChanged += WidokListChanged;
					}
				}
				base.DataSource = value;
			}
		}

		private void WidokListChanged(object sender, ListChangedEventArgs e)
		{
			DataView widok = dataView;
			if (widok.Count > 0 && VisibleRowCount == 0)
			{
				base.DataSource = null;
				base.DataSource = widok;
			}
		}

		/// <summary>
		/// Lista nie dopisuje wierszy: bez wiersza nowego rekordu (pusta lista nie ma bieżącej komórki).
		/// </summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			if (dataView != null)
			{
				dataView.AllowNew = false;
			}
			base.OnDataSourceChanged(e);
			// Mono: edytor komórki ze stylu domyślnego (przed stylem tabeli listy) zostaje na liście i zasłania pierwszy wiersz
			CancelEditing();
		}

		/// <summary>
		/// Mono: DataGridBoolColumn porównuje wartość komórki z true, a nie z TrueValue, więc kolumnę o wartościach 1/0
		/// rysuje zawsze niezaznaczoną; zaznaczone komórki lista dorysowuje sama.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (TableStyles.Count == 0 || dataView == null)
			{
				return;
			}
			GridColumnStylesCollection kolumny = TableStyles[0].GridColumnStyles;
			for (int nKolumna = 0; nKolumna < kolumny.Count; nKolumna++)
			{
				DataGridBoolColumn kolumna = kolumny[nKolumna] as DataGridBoolColumn;
				if (kolumna == null || kolumna.TrueValue is bool)
				{
					continue;
				}
				for (int nWiersz = 0; nWiersz < dataView.Count; nWiersz++)
				{
					Rectangle r = GetCellBounds(nWiersz, nKolumna);
					DataGrid.HitTestInfo hti = HitTest(r.X + r.Width / 2, r.Y + r.Height / 2);
					if (hti.Type == DataGrid.HitTestType.Cell && hti.Row == nWiersz && kolumna.TrueValue.Equals(dataView[nWiersz][kolumna.MappingName]))
					{
						ControlPaint.DrawCheckBox(e.Graphics, r.X + (r.Width - 18) / 2, r.Y + (r.Height - 18) / 2, 14, 14, ButtonState.Checked);
					}
				}
			}
		}

		/// <summary>
		/// Mono: DataGrid zabiera klawisz Escape w obsłudze wstępnej, więc nie dochodzi on do okna (KeyPreview).
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			return keyData != Keys.Escape && base.ProcessDialogKey(keyData);
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			Invalidate();
		}

		/// <summary>
		/// Zapisuje liczbę w kluczu RegisterPrefsPath.
		/// </summary>
		internal void ZapiszUstawienie(string A_strNazwa, int A_nWartosc)
		{
			if (string.IsNullOrEmpty(m_strRegisterPrefsPath) || string.IsNullOrEmpty(A_strNazwa))
			{
				return;
			}
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_strRegisterPrefsPath))
			{
				key.SetValue(A_strNazwa, A_nWartosc);
			}
		}

		private GridColumn KolumnaListy(int A_nNumer)
		{
			int nNumer = 0;

			if (TableStyles.Count == 0)
			{
				return null;
			}
			foreach (DataGridColumnStyle style in TableStyles[0].GridColumnStyles)
			{
				if (style.HeaderText.Length > 0)
				{
					nNumer++;
					if (nNumer == A_nNumer)
					{
						return style as GridColumn;
					}
				}
			}
			return null;
		}
	}
}
