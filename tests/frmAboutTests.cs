/*
 * Shows frmAbout modelessly and checks that label2 holds the given name followed by a dotted
 * version, that an icon is set, and that the close button disposes the form.
 */
using System.Windows.Forms;
using Xunit;

namespace Quanoren
{
	public class frmAboutTests
	{
		[Fact]
		public void ShowsNameAndVersionAndClosesOnClose ()
		{
			frmAbout frmDialog = new frmAbout ("Some App");
			frmDialog.Show ();

			Assert.Matches (@"^Some App \d+(\.\d+)+", frmDialog.Controls["label2"].Text);
			Assert.NotNull (frmDialog.Icon);

			((Button) frmDialog.Controls["m_btnCancel"]).PerformClick ();

			Assert.True (frmDialog.IsDisposed);
		}//*** ShowsNameAndVersionAndClosesOnClose
	}//*** class frmAboutTests
}
