/*
 * Grid column that draws, in each row, the image of the given ImageList at the index held in the
 * cell. The image keeps its own size, is centred vertically, and is placed left, centred or right
 * by ImageAlignment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sirius
{
	/// <summary>
	/// Kolumna obrazka: rysuje obrazek z listy o indeksie równym wartości komórki.
	/// </summary>
	public class ImageColumn : GridColumn
	{
		private ImageList m_ImageList;
		private StringAlignment m_ImageAlignment = StringAlignment.Near;

		public ImageColumn(GridView A_Grid, ImageList A_ImageList) : base(A_Grid)
		{
			m_ImageList = A_ImageList;
		}

		public StringAlignment ImageAlignment
		{
			get { return m_ImageAlignment; }
			set { m_ImageAlignment = value; }
		}

		protected override void PaintValue(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush foreBrush)
		{
			object value = GetColumnValueAtRow(source, rowNum);
			int n = 0;

			// The index is parsed from the value's text, so both an int and a string such as "3"
			// work. Null, DBNull (whose text is empty), non-numbers and indexes outside the list
			// leave the cell blank.
			if (m_ImageList == null || value == null || !Int32.TryParse(value.ToString(), out n) || n < 0 || n >= m_ImageList.Images.Count)
			{
				return;
			}

			Image img = m_ImageList.Images[n];
			int x = bounds.X;
			if (m_ImageAlignment == StringAlignment.Center)
			{
				x += (bounds.Width - img.Width) / 2;
			}
			else if (m_ImageAlignment == StringAlignment.Far)
			{
				x += bounds.Width - img.Width;
			}
			g.DrawImage(img, x, bounds.Y + (bounds.Height - img.Height) / 2, img.Width, img.Height);
		}
	}
}
