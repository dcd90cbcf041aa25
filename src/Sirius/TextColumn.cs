/*
 * Grid column that paints each cell's value as one vertically centred line of text. The text is
 * aligned by StringAlignment and cut with an ellipsis when too wide. The value becomes text in
 * GetText, which is virtual so DateColumn can format dates its own way first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sirius
{
	/// <summary>
	/// Kolumna tekstowa; StringFormat to format złożony, np. "{0:#,##0.00}".
	/// </summary>
	public class TextColumn : GridColumn
	{
		private Font m_Font;
		private string m_strStringFormat = string.Empty;
		private StringAlignment m_StringAlignment = StringAlignment.Near;

		public TextColumn(GridView A_Grid, Font A_Font) : base(A_Grid)
		{
			m_Font = A_Font;
		}

		public string StringFormat
		{
			get { return m_strStringFormat; }
			// Null is stored as empty, so GetText's Length check never meets null.
			set { m_strStringFormat = (value == null) ? string.Empty : value; }
		}

		public StringAlignment StringAlignment
		{
			get { return m_StringAlignment; }
			set { m_StringAlignment = value; }
		}

		/// <summary>
		/// Tekst pokazywany w komórce dla wartości z tabeli.
		/// </summary>
		protected virtual string GetText(object A_Value)
		{
			// With no format the value's ToString is shown. Otherwise, with "{0:N2}", 1234.5 gives
			// "1,234.50" under an English culture, and a format without {0} ignores the value.
			if (A_Value == null || A_Value == DBNull.Value)
			{
				return string.Empty;
			}
			if (m_strStringFormat.Length == 0)
			{
				return A_Value.ToString();
			}
			return string.Format(m_strStringFormat, A_Value);
		}

		protected override void PaintValue(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush foreBrush)
		{
			// Fully qualified because the class's own string property StringFormat would otherwise
			// be found first.
			using (System.Drawing.StringFormat sf = new System.Drawing.StringFormat(StringFormatFlags.NoWrap))
			{
				sf.Alignment = m_StringAlignment;
				sf.LineAlignment = StringAlignment.Center;
				sf.Trimming = StringTrimming.EllipsisCharacter;
				g.DrawString(GetText(GetColumnValueAtRow(source, rowNum)), m_Font, foreBrush, bounds, sf);
			}
		}
	}
}
