/*
 * Delegate types that match the WinForms DataGridView event signatures, so grid users can supply
 * handlers for clicks, formatting, value changes and sorting. GaugeGridCtrl, for example, calls
 * Callback_CellClick with the original sender and arguments.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace GridNAN
{
	/// <summary>
	/// Our definition of a set of delegates could go here ....
	/// </summary>
	public delegate void GridDelegate_CellClick(object sender, DataGridViewCellEventArgs e);
	public delegate void GridDelegate_CellContentClick(object sender, DataGridViewCellEventArgs e);
	public delegate void GridDelegate_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e);
	public delegate void GridDelegate_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e);
	public delegate void GridDelegate_CellValueChanged(object sender, DataGridViewCellEventArgs e);
	public delegate void GridDelegate_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e);
	public delegate void GridDelegate_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e);
	public delegate void GridDelegate_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e);
}
