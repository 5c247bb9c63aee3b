using System;
using System.Net;
using System.Threading;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;


namespace Quanoren
{
	/// <summary>
	/// Summary description for CalteTix.
	/// </summary>
	public class CalteTix
	{
		#region member variables

      const string C_SZ_CLASS = "CalteTix";

		#endregion


		//#############################################################################
		// main methods
		//#############################################################################

		 
		///<summary>
		/// DESCRIPTION:
		///    Writes information to the event log
		/// PARAMETERS:
		///    e - Exception that was thrown
		///    szApplication - the application name as known to the event log
		///    szFunction - the function that the exception was called in
		/// RETURNS:
		///    void 
		///</summary>
      public static void WriteToApplicationEventLog (Exception e, string szApplication, string szFunction)
		{
         string szSource = "Application";

			try
			{
				// Creating an event source needs administrative rights. Every failure here is
				// swallowed so that logging never throws to the caller.
				if (!System.Diagnostics.EventLog.SourceExists (szApplication))
				{
					System.Diagnostics.EventLog.CreateEventSource(szApplication, szSource); 
				}//if
				System.Diagnostics.EventLog.WriteEntry(szApplication,						
						string.Format ("Function=({0}) Exception=({1})", szFunction, e.Message));				
			}//try
			catch
			{
				//ignore - no permission to write to the event log
			}//catch
		}//*** WriteToApplicationEventLog



		/// <summary>
		/// Caluate a long value in relation to the ip's place in the subnet range
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <returns></returns>
		public static long CalculateLongForIP (IPAddress ipAddress)
		{
            return ipAddress.GetAddressBytes()[0]*1000000000L + 
                   ipAddress.GetAddressBytes()[1]*1000000L +
                   ipAddress.GetAddressBytes()[2]*1000L +
                   ipAddress.GetAddressBytes()[3];


		}//*** CalculateLongForIP



		/// <summary>
		/// Closes a stream
		/// </summary>
		/// <param name="strStream"></param>
		public static void CloseStream (Stream strStream)
		{

			// dont care if an exception is thrown
			try
			{
				// Any exception, including one from a null stream, is ignored.
				strStream.Close();
			}//try

			catch {}//catch

		}//*** CloseStream


		//####################################################
		//  Registry
		//####################################################
		/// <summary>
		/// Get the Local Machine network registry
		/// </summary>
		public static RegistryKey GetLocalMachineNetworkRegistry ()
		{
			// Opened read-only. The caller owns the returned key and must dispose it. Returns null
			// if the key does not exist.
			return Microsoft.Win32.Registry.LocalMachine.OpenSubKey ("SYSTEM\\CurrentControlSet\\control\\Network");
		}//*** GetLocalMachineNetworkRegistry

		
		///<summary>
		/// DESCRIPTION:
		///   Checks to see if a string is empty
		/// PARAMETERS:
		///   the string to check
		/// RETURNS:
		///   bool
		///</summary>
		public static bool StringIsEmtpy (string szString)
		{
			if (szString == null || szString.Length == 0)
				return true;

			return false;
		}//***StringIsEmtpy

		///<summary>
		/// DESCRIPTION:
		///   Disposes a managed object
		/// PARAMETERS:
		///   IDiposable
		/// RETURNS:
		///   void 
		///</summary>
		public static void Dispose (IDisposable toDispose)
		{
			try
			{
				// Any exception, including one from a null argument, is ignored.
				toDispose.Dispose();
			}//try

			catch {}//catch

		}//*** Dispose



		///<summary>
		/// DESCRIPTION:
		///   Kills the thread
		/// PARAMETERS:
		///   thrThread - the thread to kill
      ///   nJoinTimer - the max time to wait for the thread to end
		/// RETURNS:
		///   void 
		///</summary>
		public static void KillThread (Thread thrThread, int nJoinTimer)
		{
			try
			{
				// Waits at most nJoinTimer milliseconds, then calls Abort whether or not the
				// thread has finished. Failures in either step are ignored.
				thrThread.Join (nJoinTimer);
			}//try

			catch{}//catch


			try
			{
				thrThread.Abort();
			}//try

			catch{}//catch

		}//*** KillThread

		///<summary>
		/// DESCRIPTION:
		///   Gets the data between 2 xml tags
		/// PARAMETERS:
		///   tbe string containing the XML
		///   the xml to look for
		/// RETURNS:
		///   string 
		///</summary>
		public static string GetDataBetweenTags (string szString, string szXML)
		{
			// Null or empty input returns "" without searching.
			if (StringIsEmtpy (szString))
				return "";

			try
			{
				string szXMLStart = string.Format ("<{0}>", szXML);
				string szXMLEnd   = string.Format ("</{0}>", szXML);

				// Uses the first opening tag and the first closing tag. Example: "<a>x</a>" with
				// "a" gives nStart 3, nEnd 4 and returns "x". A missing opening tag throws, and a
				// missing closing tag makes the length negative, so Substring throws; either
				// exception is logged and rethrown.
				int nStart = szString.IndexOf (szXMLStart);
				int nEnd   = szString.IndexOf (szXMLEnd);

				if (nStart == -1)
					throw new ArgumentException (string.Format ("No opening tag {0} found", szXMLStart), "szString");
				nStart += szXMLStart.Length;

				return szString.Substring (nStart, (nEnd - nStart));

			}//try

			catch (Exception e)
			{
            WriteToApplicationEventLog (e, C_SZ_CLASS, "GetDataBetweenXMLTags");
				throw (e);
			}//catch

		}//*** GetDataBetweenTags


      ///<summary>
      /// DESCRIPTION:
      ///   Wraps the supplied string with an XML string
      /// RETURNS:
      ///    string
      ///</summary>
      public static string WrapWithXMLWrapper (string szData, string szXMLWrapper)
      {
         // Data is inserted exactly as given. Example: ("x","a") gives "<a>x</a>".
         return string.Format ("<{0}>{1}</{0}>", szXMLWrapper, szData);
      }//*** WrapWithXMLWrapper

		//######################################################################################
		// String array routines
		//######################################################################################
      ///<summary>
      /// DESCRIPTION:
      ///  Flattens a string array to a string
      /// PARAMETERS:
      ///  string array to flatten
      ///  delimiter to use
      /// RETURNS:
      ///  string 
      ///</summary>
      public static String BuidlStringFromArray (String[] arrszString, String szDelimiter)
      {
         if (arrszString==null)
         {
            return "";
         }//if

         StringBuilder sba = new StringBuilder ();

         // The delimiter follows every element, including the last. Example: {"a","b"} with ","
         // gives "a,b,". A null array gives "".
         for (int i=0; i<arrszString.Length; i++)
         {
            sba.Append (arrszString[i]);
            sba.Append (szDelimiter);
         }//for

         return (sba.ToString());

      }//*** BuidlStringFromArray



		//######################################################################################
		// IP address routines
		//######################################################################################
		/// <summary>
		/// Increment the IP Address by one Octet 4
		/// </summary>
		/// <param name="ipAddress"></param>
		public static IPAddress IncrementIP (IPAddress ipAddress)
		{		
			/**
			 *  there are 254 (256 less 2 ghost ip's) ip's per subnet.
			 **/
			string szNextIP;
			byte[] octets; 

			octets = ipAddress.GetAddressBytes();

         try
         {
			   if (octets[3] == 254) // octet 4
			   {
				   octets[3] = 0;
					
				   if (octets[2] == 254) // octet 3
				   {
					   octets[2] = 0;
					
					   if (octets[1] == 254) // octet 2
					   {
						   octets[1] = 0;
						   octets[0]++;
					   }//if
				   
					   else
					   {
						   octets[1]++;
					   }//else
				   }//if		
		
				   else
				   {
						octets[2]++;
				   }//else

			   }//if

			   else
			   {
				   octets[3]++;
			   }//else

			   // The bytes are rebuilt as text and parsed again to produce a new IPAddress. Any
			   // failure is logged and rethrown.
			   szNextIP = string.Format ("{0}.{1}.{2}.{3}", octets[0], octets[1], octets[2], octets[3]);
			   return IPAddress.Parse(szNextIP);

         }//try
		
         catch (Exception e)
         {
            WriteToApplicationEventLog (e, C_SZ_CLASS, "IncrementIPAddress");
            throw (e);
         }//catch

		
		}//**** IncrementIP


	}//** class CalteTix


}
