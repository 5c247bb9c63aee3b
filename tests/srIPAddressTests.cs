/*
 * Tests the srIPAddress control's Text round trip, its handling of an out-of-range octet, and
 * SetOctect4ToZero.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Quanoren
{
	public class srIPAddressTests
	{
		[Fact]
		public void TextRoundTripsAndEmptyClears ()
		{
			string szIP;
			srIPAddress ipAddress = new srIPAddress ();

			ipAddress.Text = "192.168.10.4";
			Assert.Equal ("192.168.10.4", ipAddress.Text);

			ipAddress.Text = "";
			// A blank control counts as valid and yields an empty string, so callers must check
			// for emptiness themselves.
			Assert.True (ipAddress.GetIPAddress (out szIP));
			Assert.Equal ("", szIP);
		}//*** TextRoundTripsAndEmptyClears

		[Fact]
		public void OutOfRangeOctetIsClearedAndAddressInvalid ()
		{
			string szIP;
			srIPAddress ipAddress = new srIPAddress ();
			ipAddress.Text = "10.1.2.3";

			TextBox txtOctet2 = (TextBox) ipAddress.Controls.Find ("m_txtOctet2", true)[0];
			// 300 exceeds the octet range of 0 to 255. The control clears the box, after which
			// GetIPAddress fails and reading Text throws exactly Exception.
			txtOctet2.Text = "300";

			Assert.Equal ("", txtOctet2.Text);
			Assert.False (ipAddress.GetIPAddress (out szIP));
			Assert.Throws<Exception> (() => ipAddress.Text);
		}//*** OutOfRangeOctetIsClearedAndAddressInvalid

		[Fact]
		public void SetOctect4ToZero ()
		{
			srIPAddress ipAddress = new srIPAddress ();
			ipAddress.Text = "10.1.2.3";

			ipAddress.SetOctect4ToZero ();

			Assert.Equal ("10.1.2.0", ipAddress.Text);
		}//*** SetOctect4ToZero
	}//*** class srIPAddressTests
}
