using System.Collections;
using System.Windows.Forms;

namespace Quanoren
{
/// <summary>
/// This class is an implementation of the 'IComparer' interface.
/// </summary>
public class ListViewColumnSorter : System.Collections.IComparer
{
	#region member variables
    private int ColumnToSort;
    private SortOrder OrderOfSort;
    private CaseInsensitiveComparer ObjectCompare;

    // properties
    public int SortColumn
    {
		 set                { ColumnToSort = value; }
		 get                { return ColumnToSort; }
    }//*** SortColumn
    
	 public System.Windows.Forms.SortOrder Order
    {
       set                { OrderOfSort = value; }
       get                { return OrderOfSort; }
    }//*** Order
	#endregion


	#region methods
	public ListViewColumnSorter()
	{
		// Initialize the column to be sorted.
		ColumnToSort = 0;

		// With SortOrder.None every pair compares equal, so until Order is set the sort leaves no
		// defined order.
		OrderOfSort = System.Windows.Forms.SortOrder.None;
		// Initialize the CaseInsensitiveComparer object.
		ObjectCompare = new CaseInsensitiveComparer();
	}//*** constructor




	public int Compare(object x, object y)
	{
		int compareResult;
		ListViewItem listviewX, listviewY;

		// Cast the objects to be compared to ListViewItem objects.
		listviewX = (ListViewItem)x;
		// Only ListViewItem objects may be compared; anything else throws InvalidCastException.
		listviewY = (ListViewItem)y;

		// Compare the two items.
		compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, 
			listviewY.SubItems[ColumnToSort].Text);

		// Calculate correct return value based on object comparison.
		if (OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
		{
			// Ascending sort is selected, return typical result of compare operation.
			return compareResult;
		}//if

		else if (OrderOfSort == System.Windows.Forms.SortOrder.Descending)
		{
			// Descending sort is selected, return negative result of compare operation.
			return (-compareResult);
		}//if

		else
		{
			// default - return '0' to signify that they are equal.
			return 0;
		}//else

	}//*** Compare

	#endregion

}//*** class ListViewColumnSorter
}
