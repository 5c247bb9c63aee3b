/*
 * Unit tests that pin down the CalteTix helpers: address increment and numbering, tag wrapping and
 * extraction, string helpers, event-log writing, the network registry key, null-tolerant stream
 * closing and thread termination. Several reach outside the process by writing to an event log
 * store or to the local-machine registry, or by starting a thread, so their outcome depends on the
 * machine they run on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Quanoren
{
	public class CalteTixTests
	{
		[Theory]
		[InlineData ("10.0.0.1",     "10.0.0.2")]
		[InlineData ("10.0.0.254",   "10.0.1.0")]
		[InlineData ("10.0.254.254", "10.1.0.0")]
		public void IncrementIPCarriesAt254 (string szIP, string szNext)
		{
			Assert.Equal (IPAddress.Parse (szNext), CalteTix.IncrementIP (IPAddress.Parse (szIP)));
		}//*** IncrementIPCarriesAt254

		[Fact]
		public void CalculateLongForIPKeepsOrderAcrossOctets ()
		{
			// Each adjacent pair straddles an octet boundary, so the check fails if a lower octet
			// could outweigh a higher one.
			long n1 = CalteTix.CalculateLongForIP (IPAddress.Parse ("10.0.0.9"));
			long n2 = CalteTix.CalculateLongForIP (IPAddress.Parse ("10.0.1.0"));
			long n3 = CalteTix.CalculateLongForIP (IPAddress.Parse ("11.0.0.0"));

			Assert.True (n1 < n2 && n2 < n3);
		}//*** CalculateLongForIPKeepsOrderAcrossOctets

		[Fact]
		public void XMLWrapAndExtract ()
		{
			Assert.Equal ("data", CalteTix.GetDataBetweenTags (CalteTix.WrapWithXMLWrapper ("data", "tag"), "tag"));
			// Null and empty input return an empty string, while input missing either the opening
			// or the closing tag throws.
			Assert.Equal ("", CalteTix.GetDataBetweenTags (null, "tag"));
			Assert.Equal ("", CalteTix.GetDataBetweenTags ("", "tag"));
			Assert.ThrowsAny<Exception> (() => CalteTix.GetDataBetweenTags ("<tag>data", "tag"));
			Assert.ThrowsAny<Exception> (() => CalteTix.GetDataBetweenTags ("some data</tag>", "tag"));
		}//*** XMLWrapAndExtract

		[Fact]
		public void StringHelpers ()
		{
			Assert.True (CalteTix.StringIsEmtpy (null));
			Assert.True (CalteTix.StringIsEmtpy (""));
			Assert.False (CalteTix.StringIsEmtpy ("text"));
			// The separator follows every element, the last one included, so two elements give a
			// trailing comma; null gives an empty string.
			Assert.Equal ("a,b,", CalteTix.BuidlStringFromArray (new string[] {"a", "b"}, ","));
			Assert.Equal ("", CalteTix.BuidlStringFromArray (null, ","));
		}//*** StringHelpers

		[Fact]
		public void WriteToApplicationEventLogWritesFunctionAndException ()
		{
			string szDir = Path.Combine (Path.GetTempPath (), Guid.NewGuid ().ToString ());
			// Mono's EventLog reads this variable; pointing it at a new GUID-named temporary
			// directory keeps entries from other runs out of the search below.
			Environment.SetEnvironmentVariable ("MONO_EVENTLOG_TYPE", "local:" + szDir);
			try
			{
				CalteTix.WriteToApplicationEventLog (new Exception ("disk full"), "QuanorenTest", "SaveFile");

				bool bFound = false;
				foreach (EventLogEntry entry in new EventLog ("Application").Entries)
				{
					// The message must hold both the function name and the exception text in
					// exactly this layout.
					bFound |= entry.Source == "QuanorenTest" && entry.Message == "Function=(SaveFile) Exception=(disk full)";
				}//foreach
				Assert.True (bFound);
			}//try
			finally
			{
				// Cleared even when the test fails, so later tests do not inherit the redirected
				// log.
				Environment.SetEnvironmentVariable ("MONO_EVENTLOG_TYPE", null);
			}//finally
		}//*** WriteToApplicationEventLogWritesFunctionAndException

		[Fact]
		public void GetLocalMachineNetworkRegistryOpensNetworkKey ()
		{
			// Creating the key and writing the value need write access to HKEY_LOCAL_MACHINE.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey ("SYSTEM\\CurrentControlSet\\control\\Network"))
			{
				key.SetValue ("QuanorenTest", "written");
			}//using

			using (RegistryKey key = CalteTix.GetLocalMachineNetworkRegistry ())
			{
				Assert.Equal ("written", key.GetValue ("QuanorenTest"));
			}//using
		}//*** GetLocalMachineNetworkRegistryOpensNetworkKey

		[Fact]
		public void CloseStreamAndDisposeCloseAndSwallowNull ()
		{
			// A closed MemoryStream throws ObjectDisposedException on ReadByte, which is how the
			// assertions below detect that each helper closed its stream.
			Stream stream1 = new MemoryStream (new byte[4]);
			Stream stream2 = new MemoryStream (new byte[4]);

			CalteTix.CloseStream (stream1);
			CalteTix.Dispose (stream2);
			// Both helpers must accept null without throwing.
			CalteTix.CloseStream (null);
			CalteTix.Dispose (null);

			Assert.Throws<ObjectDisposedException> (() => stream1.ReadByte ());
			Assert.Throws<ObjectDisposedException> (() => stream2.ReadByte ());
		}//*** CloseStreamAndDisposeCloseAndSwallowNull

		[Fact]
		public void KillThreadEndsRunningThread ()
		{
			Thread thrThread = new Thread (() => { while (true) Thread.Sleep (10); });
			// Marked as background so that a thread surviving a failed test does not keep the test
			// process alive.
			thrThread.IsBackground = true;
			thrThread.Start ();

			CalteTix.KillThread (thrThread, 50);

			// Join waits up to five seconds for the thread to end after KillThread returns.
			Assert.True (thrThread.Join (5000));
		}//*** KillThreadEndsRunningThread
	}//*** class CalteTixTests
}
