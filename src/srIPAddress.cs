/*
 * Presents an IPv4 address as four editable octet boxes and three disabled dot boxes inside a
 * white bordered panel. Text builds the address through GetIPAddress and splits a parsed address
 * back into the boxes. While the user types, OctetChange clears any octet outside 0 to 255, and
 * IPKeyPress moves focus between boxes and strips a typed period. Resizing the control resizes the
 * panel, whose Resize handler lays the seven boxes out left to right and adjusts the height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

namespace Quanoren
{
	/// <summary>
	/// Summary description for srIPAddress.
	/// </summary>
	public class srIPAddress : System.Windows.Forms.UserControl
	{
		#region properties
		
		System.Windows.Forms.Panel m_pPanel;
		private System.Windows.Forms.TextBox m_txtOctet1;
		private System.Windows.Forms.TextBox m_txtDot1;
		private System.Windows.Forms.TextBox m_txtOctet2;
		private System.Windows.Forms.TextBox m_txtOctet3;
		private System.Windows.Forms.TextBox m_txtDot2;
		private System.Windows.Forms.TextBox m_txtDot3;
		private System.Windows.Forms.TextBox m_txtOctet4;
		#endregion

		#region methods

      public void SetOctect4ToZero()
      {
         m_txtOctet4.Text = "0";
      }//*** SetOctect4ToZero

		public override string Text
		{
			get
			{
				string szIP;
				if (GetIPAddress(out szIP))
					return szIP;
				else
					throw new Exception("Invalid IP Address");				
			}
			set
			{
				if (value == "")
				{
					m_txtOctet1.Text = "";
					m_txtOctet2.Text = "";
					m_txtOctet3.Text = "";
					m_txtOctet4.Text = "";
				}
				else
				{
					IPAddress ipAddress;
					ipAddress = IPAddress.Parse(value);

					m_txtOctet1.Text = ipAddress.ToString().Split('.')[0];
					m_txtOctet2.Text = ipAddress.ToString().Split('.')[1];
					m_txtOctet3.Text = ipAddress.ToString().Split('.')[2];
					m_txtOctet4.Text = ipAddress.ToString().Split('.')[3];
				}
			}
		}


      /// <summary>
      /// Each of these four properties reads or sets Enabled on one octet box; the dot boxes stay
      /// disabled.
      /// </summary>
      public bool Octect1Enable
      {
			get { return m_txtOctet1.Enabled; }
         set { m_txtOctet1.Enabled = value; }
      }//*** Octect1Enable

      public bool Octect2Enable
      {
			get { return m_txtOctet2.Enabled; }
         set { m_txtOctet2.Enabled = value; }
      }//*** Octect2Enable

      public bool Octect3Enable
      {
			get { return m_txtOctet3.Enabled; }
         set { m_txtOctet3.Enabled = value; }
      }//*** Octect3Enable

      public bool Octect4Enable
      {
			get { return m_txtOctet4.Enabled; }
         set { m_txtOctet4.Enabled = value; }
      }//*** Octect4Enable


      /// <summary>
      /// Returns true with an empty szIP when all four boxes are empty; otherwise it joins them
      /// with dots and lets IPAddress.Parse check the result. When Parse throws, the error is
      /// logged and false is returned with szIP still empty.
      /// </summary>
      public bool GetIPAddress (out string szIP)
      {
         string szTemp;

         szIP = "";

         try
         {
            if (m_txtOctet1.Text == "" &&
                m_txtOctet2.Text == "" &&
                m_txtOctet3.Text == "" &&
                m_txtOctet4.Text == "")
            {
					szIP = "";
            }
            else
            {
               szTemp = string.Format ("{0}.{1}.{2}.{3}", m_txtOctet1.Text,
                                                          m_txtOctet2.Text,
						                                       m_txtOctet3.Text,
                                                          m_txtOctet4.Text);

					//convert to just validate the IP
					IPAddress.Parse(szTemp);

					szIP = szTemp;
            }//else

            return true;
         }//try

         catch (Exception e)
         {
            CalteTix.WriteToApplicationEventLog (e, "srIPAddress", "GetIPAddress");
            return false;
         }//catch

      }//*** GetIPAddress

		#endregion



		//###########################################################################
		// Constructor
		//###########################################################################
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent sets the octet texts before attaching the TextChanged handlers, so
		/// OctetChange does not check those initial texts.
		/// </summary>
		public srIPAddress()
		{
			InitializeComponent();

		}//**** constructor



		//###########################################################################
		// Methods
		//###########################################################################
		public override System.Drawing.Font Font
		{
			get
			{
				return base.Font;
			}
			// Gives every box the same font, then sets the panel to a dot box's height, which
			// raises the panel's Resize and so PanelResize.
			set
			{
				base.Font = value;
				m_txtDot1.Font = value;
				m_txtDot2.Font = value;
				m_txtDot3.Font = value;
				m_txtOctet1.Font = value;
				m_txtOctet2.Font = value;
				m_txtOctet3.Font = value;
				m_txtOctet4.Font = value;
				m_pPanel.Size = new System.Drawing.Size (m_pPanel.Size.Width, m_txtDot1.Size.Height);
			}
		}



		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.m_pPanel = new System.Windows.Forms.Panel();
			this.m_txtDot3 = new System.Windows.Forms.TextBox();
			this.m_txtDot2 = new System.Windows.Forms.TextBox();
			this.m_txtDot1 = new System.Windows.Forms.TextBox();
			this.m_txtOctet4 = new System.Windows.Forms.TextBox();
			this.m_txtOctet3 = new System.Windows.Forms.TextBox();
			this.m_txtOctet2 = new System.Windows.Forms.TextBox();
			this.m_txtOctet1 = new System.Windows.Forms.TextBox();
			this.m_pPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_pPanel
			// 
			this.m_pPanel.BackColor = System.Drawing.Color.White;
			this.m_pPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_pPanel.Controls.Add(this.m_txtDot3);
			this.m_pPanel.Controls.Add(this.m_txtDot2);
			this.m_pPanel.Controls.Add(this.m_txtDot1);
			this.m_pPanel.Controls.Add(this.m_txtOctet4);
			this.m_pPanel.Controls.Add(this.m_txtOctet3);
			this.m_pPanel.Controls.Add(this.m_txtOctet2);
			this.m_pPanel.Controls.Add(this.m_txtOctet1);
			this.m_pPanel.Location = new System.Drawing.Point(0, 0);
			this.m_pPanel.Name = "m_pPanel";
			this.m_pPanel.Size = new System.Drawing.Size(208, 48);
			this.m_pPanel.TabIndex = 0;
			this.m_pPanel.Resize += new System.EventHandler(this.PanelResize);
			// 
			// m_txtDot3
			// 
			this.m_txtDot3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txtDot3.Enabled = false;
			this.m_txtDot3.Location = new System.Drawing.Point(88, 0);
			this.m_txtDot3.Name = "m_txtDot3";
			this.m_txtDot3.Size = new System.Drawing.Size(8, 13);
			this.m_txtDot3.TabIndex = 6;
			this.m_txtDot3.Text = ".";
			// 
			// m_txtDot2
			// 
			this.m_txtDot2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txtDot2.Enabled = false;
			this.m_txtDot2.Location = new System.Drawing.Point(56, 0);
			this.m_txtDot2.Name = "m_txtDot2";
			this.m_txtDot2.Size = new System.Drawing.Size(8, 13);
			this.m_txtDot2.TabIndex = 5;
			this.m_txtDot2.Text = ".";
			// 
			// m_txtDot1
			// 
			this.m_txtDot1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txtDot1.Enabled = false;
			this.m_txtDot1.Location = new System.Drawing.Point(24, 0);
			this.m_txtDot1.Name = "m_txtDot1";
			this.m_txtDot1.Size = new System.Drawing.Size(8, 13);
			this.m_txtDot1.TabIndex = 4;
			this.m_txtDot1.Text = ".";
			// 
			// m_txtOctet4
			// 
			this.m_txtOctet4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txtOctet4.Location = new System.Drawing.Point(96, 0);
			this.m_txtOctet4.MaxLength = 4;
			this.m_txtOctet4.Name = "m_txtOctet4";
			this.m_txtOctet4.Size = new System.Drawing.Size(24, 13);
			this.m_txtOctet4.TabIndex = 3;
			this.m_txtOctet4.Text = "012";
			this.m_txtOctet4.TextChanged += new System.EventHandler(OctetChange);
			this.m_txtOctet4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.IPKeyPress);
			// 
			// m_txtOctet3
			// 
			this.m_txtOctet3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txtOctet3.Location = new System.Drawing.Point(64, 0);
			this.m_txtOctet3.MaxLength = 4;
			this.m_txtOctet3.Name = "m_txtOctet3";
			this.m_txtOctet3.Size = new System.Drawing.Size(24, 13);
			this.m_txtOctet3.TabIndex = 2;
			this.m_txtOctet3.Text = "789";
			this.m_txtOctet3.TextChanged += new System.EventHandler(OctetChange);
			this.m_txtOctet3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.IPKeyPress);
			// 
			// m_txtOctet2
			// 
			this.m_txtOctet2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txtOctet2.Location = new System.Drawing.Point(32, 0);
			this.m_txtOctet2.MaxLength = 4;
			this.m_txtOctet2.Name = "m_txtOctet2";
			this.m_txtOctet2.Size = new System.Drawing.Size(24, 13);
			this.m_txtOctet2.TabIndex = 1;
			this.m_txtOctet2.Text = "456";
			this.m_txtOctet2.TextChanged += new System.EventHandler(OctetChange);
			this.m_txtOctet2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.IPKeyPress);
			// 
			// m_txtOctet1
			// 
			this.m_txtOctet1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txtOctet1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_txtOctet1.Location = new System.Drawing.Point(0, 0);
			this.m_txtOctet1.MaxLength = 4;
			this.m_txtOctet1.Name = "m_txtOctet1";
			this.m_txtOctet1.Size = new System.Drawing.Size(24, 13);
			this.m_txtOctet1.TabIndex = 0;
			this.m_txtOctet1.Text = "123";
			this.m_txtOctet1.TextChanged += new System.EventHandler(OctetChange);
			this.m_txtOctet1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.IPKeyPress);
			// 
			// RevIPAddress
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_pPanel);
			this.Name = "RevIPAddress";
			this.Size = new System.Drawing.Size(208, 48);
			this.Resize += new System.EventHandler(this.ResizeControl);
			this.m_pPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Runs on KeyUp, so the key's character is already in the box. Left moves to the previous
		/// octet; Right and the period keys move to the next one when the box has text, and focus
		/// never passes the first or fourth box. MaxLength 4 leaves room for three digits plus a
		/// period, and OctetChange skips text with a period after its first character, so "10."
		/// survives until the branch below strips it.
		/// </summary>
		private void IPKeyPress(object sender, KeyEventArgs e)
		{
			TextBox		oTextBox;

			oTextBox = (TextBox) sender;
			
			string szTextBox1 = m_txtOctet1.Name;
			string szTextBox2 = m_txtOctet2.Name;
			string szTextBox3 = m_txtOctet3.Name;
			string szTextBox4 = m_txtOctet4.Name;

			// let them move the arrow keys between text boxes
			if (e.KeyCode == Keys.Left)
			{
				if (oTextBox.Name == szTextBox2)
				{
					m_txtOctet1.Select ();
				}//if

				if (oTextBox.Name == szTextBox3)
				{
					m_txtOctet2.Select ();
				}//if

				if (oTextBox.Name == szTextBox4)
				{
					m_txtOctet3.Select ();
				}//if
			}//if

			if (e.KeyCode == Keys.Right || e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal)
			{
				if (oTextBox.Name == szTextBox1 && oTextBox.Text.Length > 0)
				{
					m_txtOctet2.Select ();
				}//if

				if (oTextBox.Name == szTextBox2 && oTextBox.Text.Length > 0)
				{
					m_txtOctet3.Select ();
				}//if

				if (oTextBox.Name == szTextBox3  && oTextBox.Text.Length > 0)
				{
					m_txtOctet4.Select ();
				}//if


				//
				// move forward if the period was pressed
				//
				if (e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod)
				{
					if (oTextBox.Text.Length > 0)
					{
						//
						// being sure the period is valid
						//
						int nLength = oTextBox.Text.Length;

						if (nLength > 0)
						{
							// Shortening the text raises OctetChange again, which now checks the
							// remaining digits, such as "10".
							oTextBox.Text = oTextBox.Text.Substring (0, nLength - 1);
						}//if

						if (nLength > 0)
						{
							oTextBox.SelectionStart = nLength - 1;
						}//if
					}//if
				}//if
			}//if
					
		}//*** IPKeyPress
			


		/// <summary>
		/// Keeps the panel covering the whole control; the panel's size change raises PanelResize.
		/// </summary>
		private void ResizeControl(object sender, System.EventArgs e)
		{
			m_pPanel.Location = new System.Drawing.Point(0,0);
			m_pPanel.Size = this.Size;			
		}//*** ResizeControl




		/// <summary>
		/// Copies the panel's background to all seven boxes so they blend into it.
		/// </summary>
		private void SetColor ()
		{
			m_txtDot3.BackColor   = m_pPanel.BackColor;
			m_txtDot2.BackColor   = m_pPanel.BackColor;
			m_txtDot1.BackColor   = m_pPanel.BackColor;
			m_txtOctet1.BackColor = m_pPanel.BackColor;
			m_txtOctet2.BackColor = m_pPanel.BackColor;
			m_txtOctet3.BackColor = m_pPanel.BackColor;
			m_txtOctet4.BackColor = m_pPanel.BackColor;	
		}//*** SetColor


		/// <summary>
		/// Splits the control width into 15 units, three per octet box and one per dot. With width
		/// 150, nWidth is 10, octets are 30 wide and dots 10, and boxes start at x 0, 30, 40, 70,
		/// 80, 110 and 120; integer division leaves any remainder, such as 5 of 155, unused at the
		/// right.
		/// </summary>
		private void PanelResize(object sender, System.EventArgs e)
		{
			int nMaxChars = 15;
			int nDif	  = 5;

			int nWidth = this.Size.Width / nMaxChars;
			
			// edit fileds
			m_txtOctet1.Size = new System.Drawing.Size (nWidth * 3, this.Size.Height);
			m_txtOctet2.Size = new System.Drawing.Size (nWidth * 3, this.Size.Height);
			m_txtOctet3.Size = new System.Drawing.Size (nWidth * 3, this.Size.Height);
			m_txtOctet4.Size = new System.Drawing.Size (nWidth * 3, this.Size.Height);
						
			// dots
			m_txtDot1.Size = new System.Drawing.Size (nWidth, this.Size.Height);
			m_txtDot2.Size = new System.Drawing.Size (nWidth, this.Size.Height);
			m_txtDot3.Size = new System.Drawing.Size (nWidth, this.Size.Height);

			// move the dots
			m_txtDot1.Location   = new System.Drawing.Point(m_txtOctet1.Size.Width, 0);
			m_txtOctet2.Location = new System.Drawing.Point(m_txtDot1.Location.X + m_txtDot1.Size.Width, 0);
			m_txtDot2.Location   = new System.Drawing.Point(m_txtOctet2.Location.X + m_txtOctet2.Size.Width, 0);
			m_txtOctet3.Location = new System.Drawing.Point(m_txtDot2.Location.X + m_txtDot2.Size.Width, 0);
			m_txtDot3.Location   = new System.Drawing.Point(m_txtOctet3.Location.X + m_txtOctet3.Size.Width, 0);
			m_txtOctet4.Location = new System.Drawing.Point(m_txtDot3.Location.X + m_txtDot3.Size.Width, 0);

			SetColor();

			// Changing this.Size raises Resize, which makes ResizeControl resize the panel and
			// raise this handler again.
			if (m_txtDot1.Size.Height != m_pPanel.Size.Height + nDif)
			{
				m_pPanel.Height = m_txtDot1.Size.Height + nDif;
				this.Size = new System.Drawing.Size (this.Size.Width, m_pPanel.Size.Height);
			}//if			

		}//*** PanelResize


		/// <summary>
		/// Returns early on empty text, which also covers the second event raised after a box is
		/// cleared. A value below 0 or above 255, such as "256" or "-1", is cleared, and text like
		/// "abc" makes Convert.ToInt32 throw and is cleared in the catch.
		/// </summary>
		private void OctetChange(object sender, System.EventArgs e)
		{		
			string szText = ((TextBox) sender).Text;
			int nOctet;

			if (CalteTix.StringIsEmtpy (szText))
				return;

         try
         {
				//if there is a period - wait for the string to be complete to check the range
            if (szText.IndexOf (".") > 0)
               return;

            nOctet = Convert.ToInt32 (szText);

				//if the value is not withing range - zero it out
            if (nOctet < 0 || nOctet > 255)
               ((TextBox) sender).Text = "";
         }//try

         catch
         {
            ((TextBox) sender).Text = "";
         }//catch

		}//*** OctetChange

	}
}
