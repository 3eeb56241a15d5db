using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Sorts ListView rows case-insensitively by the text of one subitem column.
/// </summary>
public class ListViewItemComparer : IComparer {
	private int _ColumnToSort;
	private SortOrder _OrderOfSort;
	private CaseInsensitiveComparer _ObjectCompare;

	protected int ReadColumnIndex() {
		return _ColumnToSort;
	}

	private void SetColumnToSort(int value) {
		_ColumnToSort = value;
	}

	///<summary>
	/// Class constructor.  Initializes various elements
	///</summary>
	public ListViewItemComparer()
	{
		// Initialize the column to '0'
		SetColumnToSort(0);

		// Initialize the sort order to 'none'
		_OrderOfSort = SortOrder.None;

		// Initialize the CaseInsensitiveComparer object
		_ObjectCompare = new CaseInsensitiveComparer();
	}

	///<summary>
	/// This method is inherited from the IComparer interface.
	/// It compares the two objects passed using a case insensitive
	/// comparison.
	///</summary>
	///<param name="x">First object to be compared</param>
	///<param name="y">Second object to be compared</param>
	///<returns>The result of the comparison. "0" if equal,
	///negative if 'x' is less than 'y' and
	///positive if 'x' is greater than 'y'
	///</returns>
	public int Compare(object x, object y) {
		int compareResult;
		// Any argument that is not a ListViewItem throws InvalidCastException.
		ListViewItem listItemX = (ListViewItem)x;
		ListViewItem listItemY = (ListViewItem)y;

		// The comparison is computed before the order check, even when the order is None.
		compareResult = CompareSubItems(listItemX, listItemY);

		// Calculate correct return value based on object comparison
		if (_OrderOfSort == SortOrder.Ascending) {
			// Ascending sort is selected, return normal result of compare operation
			return compareResult;
		}
		else if (_OrderOfSort == SortOrder.Descending) {
			// Descending sort is selected, return negative result of compare operation
			return (-compareResult);
		}
		else {
			// Return '0' to indicate they are equal
			return 0;
		}
	}

	/// <summary>
	/// The column index must exist in both rows' SubItems, or ArgumentOutOfRangeException is
	/// thrown. Override this to change how rows are compared.
	/// </summary>
	protected virtual int CompareSubItems(ListViewItem x, ListViewItem y)
	{
		return _ObjectCompare.Compare(x.SubItems[ReadColumnIndex()].Text, y.SubItems[ReadColumnIndex()].Text);
	}

	///<summary>
	/// Sets the number of the column to which to apply the sorting
	/// operation (Defaults to '0').
	///</summary>
	public void SetColumnIndex(int value) {
		// No range check happens here. A bad index only fails when rows are compared.
		SetColumnToSort(value);
	}

	public int GetColumnIndex()
	{
		return ReadColumnIndex();
	}

	///<summary>
	/// Sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
	///</summary>
	public void SetSortOrder(SortOrder value)
	{
		_OrderOfSort = value;
	}

	public SortOrder GetSortOrder()
	{
		return _OrderOfSort;
	}
}
