/*
 * Checks that ListViewColumnSorter orders a ListView by the chosen column in either direction, and
 * that a new sorter with no order set treats all items as equal.
 */
using System.Windows.Forms;
using Xunit;

namespace Quanoren
{
	public class ListViewColumnSorterTests
	{
		/// <summary>
		/// Reads column 1 in the list's current display order.
		/// </summary>
		static string[] SortedColumn1 (ListView lvList)
		{
			string[] arrszText = new string[lvList.Items.Count];
			for (int i = 0; i < arrszText.Length; i++)
				arrszText[i] = lvList.Items[i].SubItems[1].Text;
			return arrszText;
		}//*** SortedColumn1

		[Fact]
		public void SortsByColumnAscendingThenDescending ()
		{
			ListViewColumnSorter sorter = new ListViewColumnSorter ();
			ListView lvList = new ListView ();
			// Creates the control's handle before items are added and sorted.
			lvList.CreateControl ();
			lvList.Items.Add (new ListViewItem (new string[] {"1", "b"}));
			lvList.Items.Add (new ListViewItem (new string[] {"2", "C"}));
			lvList.Items.Add (new ListViewItem (new string[] {"3", "a"}));
			lvList.ListViewItemSorter = sorter;

			sorter.SortColumn = 1;
			sorter.Order = SortOrder.Ascending;
			lvList.Sort ();
			// An ordinal comparison would put C before a and b, so this expected order shows that
			// letter case does not decide the order.
			Assert.Equal (new string[] {"a", "b", "C"}, SortedColumn1 (lvList));

			sorter.Order = SortOrder.Descending;
			lvList.Sort ();
			Assert.Equal (new string[] {"C", "b", "a"}, SortedColumn1 (lvList));
		}//*** SortsByColumnAscendingThenDescending

		[Fact]
		public void OrderNoneComparesEqual ()
		{
			ListViewColumnSorter sorter = new ListViewColumnSorter ();

			Assert.Equal (0, sorter.Compare (new ListViewItem ("a"), new ListViewItem ("b")));
		}//*** OrderNoneComparesEqual
	}//*** class ListViewColumnSorterTests
}
