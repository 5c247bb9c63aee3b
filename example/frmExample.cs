/*
 * A small Windows Forms program. The user types an address into an srIPAddress control and clicks
 * Add, which appends the address and its number from CalteTix.CalculateLongForIP to a two-column
 * list. It then loads the next address back into the control, so repeated clicks add a run of
 * addresses. Header clicks re-sort the list through the shared ListViewColumnSorter, and About
 * opens a modal frmAbout.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Quanoren
{
	/// <summary>
	/// Example program: adds addresses from an srIPAddress to a sortable list, and opens the About dialog.
	/// </summary>
	public class frmExample : System.Windows.Forms.Form
	{
		#region member variables

		/// <summary>
		/// Used as the window title, the message box caption and the name passed to the About
		/// dialog.
		/// </summary>
		const string C_SZ_APPLICATION = "Quanoren Example";

		private srIPAddress m_ipAddress;
		private System.Windows.Forms.Button m_btnAdd;
		private System.Windows.Forms.ListView m_lvAddresses;
		private System.Windows.Forms.Button m_btnAbout;
		private ListViewColumnSorter m_sorter = new ListViewColumnSorter ();

		#endregion


		public frmExample()
		{
			m_ipAddress = new srIPAddress ();
			m_ipAddress.Location = new System.Drawing.Point (8, 8);
			m_ipAddress.Size = new System.Drawing.Size (208, 20);

			m_btnAdd = new System.Windows.Forms.Button ();
			m_btnAdd.Location = new System.Drawing.Point (224, 8);
			m_btnAdd.Text = "Add";
			m_btnAdd.Click += new System.EventHandler (this.m_btnAdd_Click);

			m_lvAddresses = new System.Windows.Forms.ListView ();
			m_lvAddresses.Location = new System.Drawing.Point (8, 40);
			m_lvAddresses.Size = new System.Drawing.Size (292, 200);
			m_lvAddresses.View = View.Details;
			m_lvAddresses.Columns.Add ("Address", 140, HorizontalAlignment.Left);
			m_lvAddresses.Columns.Add ("Number", 140, HorizontalAlignment.Left);
			// Until the first header click the sorter's order is None, under which it compares all
			// items as equal (see its tests), so rows keep the order they were added in.
			m_lvAddresses.ListViewItemSorter = m_sorter;
			m_lvAddresses.ColumnClick += new ColumnClickEventHandler (this.m_lvAddresses_ColumnClick);

			m_btnAbout = new System.Windows.Forms.Button ();
			m_btnAbout.Location = new System.Drawing.Point (8, 248);
			m_btnAbout.Text = "About";
			m_btnAbout.Click += new System.EventHandler (this.m_btnAbout_Click);

			this.ClientSize = new System.Drawing.Size (308, 280);
			this.Controls.AddRange (new Control[] {m_ipAddress, m_btnAdd, m_lvAddresses, m_btnAbout});
			this.Text = C_SZ_APPLICATION;
		}//**** constructor


		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread for dialogs and other
		/// COM-based features.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run (new frmExample ());
		}//*** Main



		//******************************************************
		//* Message Handlers
		//******************************************************

		private void m_btnAdd_Click(object sender, System.EventArgs e)
		{
			string szIP;

			// GetIPAddress succeeds with an empty string when the control is blank, so the
			// emptiness check is what rejects a blank entry.
			if (!m_ipAddress.GetIPAddress (out szIP) || CalteTix.StringIsEmtpy (szIP))
			{
				MessageBox.Show (this, "Enter a valid IP address.", C_SZ_APPLICATION);
				return;
			}//if

			IPAddress ipAddress = IPAddress.Parse (szIP);
			m_lvAddresses.Items.Add (new ListViewItem (new string[] {szIP, CalteTix.CalculateLongForIP (ipAddress).ToString ()}));
			m_ipAddress.Text = CalteTix.IncrementIP (ipAddress).ToString ();
		}//*** m_btnAdd_Click


		private void m_lvAddresses_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// A second click on the sorted column switches the order; another column sorts ascending.
			if (e.Column == m_sorter.SortColumn && m_sorter.Order == SortOrder.Ascending)
				m_sorter.Order = SortOrder.Descending;
			else
				m_sorter.Order = SortOrder.Ascending;

			// Assigned only after the check above, which compares the clicked column against the
			// previously sorted one.
			m_sorter.SortColumn = e.Column;
			// Changing the sorter's properties does not reorder the list by itself; Sort reapplies
			// the comparer.
			m_lvAddresses.Sort ();
		}//*** m_lvAddresses_ColumnClick


		private void m_btnAbout_Click(object sender, System.EventArgs e)
		{
			// A form shown with ShowDialog is hidden, not disposed, when it closes, so the using
			// block releases it.
			using (frmAbout frmDialog = new frmAbout (C_SZ_APPLICATION))
			{
				frmDialog.ShowDialog (this);
			}//using
		}//*** m_btnAbout_Click

	}//*** class frmExample

}//** namespace Quanoren
