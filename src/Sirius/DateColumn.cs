using System;
using System.Drawing;

namespace Sirius
{
	/// <summary>
	/// Kolumna daty; StringFormat to format daty, np. "dd-MM-yyyy".
	/// </summary>
	public class DateColumn : TextColumn
	{
		public DateColumn(GridView A_Grid, Font A_Font) : base(A_Grid, A_Font)
		{
		}

		protected override string GetText(object A_Value)
		{
			if (A_Value is DateTime)
			{
				return ((DateTime)A_Value).ToString(StringFormat);
			}
			return base.GetText(A_Value);
		}
	}
}
