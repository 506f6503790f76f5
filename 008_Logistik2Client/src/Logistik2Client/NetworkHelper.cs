/*
 * Checks for network access and, if the machine has no usable IP, repeatedly sends a GET to the
 * configured server until one succeeds, the static Stop flag is set, or MaxTries retries run out.
 * BeginSearchForNet drives the retries and reports progress through OnAttempt. DoRequest performs
 * each request and reports failures through OnError. Application.DoEvents runs between steps so
 * the UI can still handle input, such as setting Stop.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Logistik2Client
{
	public class NetWorkHelperEvent : EventArgs
	{
		public int ProgressCount;
		public int ProgressMax;
		public string Message;
	}
	public class NetWorkHelperFinishEvent : EventArgs
	{
		public bool Success;
	}
	public class NetWorkHelperErrorEvent : EventArgs
	{
		public string Message;
	}
    
	public class NetWorkHelper
	{
		/// <summary>
		/// Static, so setting Stop on any instance halts every running search; BeginSearchForNet
		/// resets it to false when it starts.
		/// </summary>
		static bool stop = false;
		public static bool Stop
		{
			get { return stop; }
			set
			{
				stop = value;
			}
		}

		public int MaxTries = 30;
		public int RequestTimeout = 30;
		public int SleepTimeout = 200;

		public event OnNetWorkHelperEvent OnAttempt;
		public event OnNetWorkHelperErrorEvent OnError;
		public event OnNetWorkHelperFinishEvent OnFinish;

		/// <summary>
		/// Returns true at once if HasIp finds a non-loopback address; otherwise makes one attempt,
		/// then up to MaxTries retries. With the defaults that means a 200 ms pause after the first
		/// attempt and 2000 ms after each failed retry. OnFinish is raised only when the first
		/// attempt succeeds, because later returns leave success false.
		/// </summary>
		public bool BeginSearchForNet(string msg)
		{
			stop = false;
			NetWorkHelperEvent args;
			bool success = false;
			try
			{
				// Nät
				bool hasip = HasIp();
				if (hasip)
					return true;

				int tri = 0;

				// Först körs ett försök..
				bool res = false;
				try
				{
					Application.DoEvents();
					args = new NetWorkHelperEvent();
					args.ProgressCount = tri + 1;
					args.ProgressMax = MaxTries;
					args.Message = "Ansluter mot webbtjänst.\\n" + msg;
					OnAttempt(this, args);
					res = DoRequest();
					if (res)
					{
						success = true;
						return success;
					}
					Thread.Sleep(SleepTimeout);
				}
				catch
				{

				}

				tri = 0;
				while (!stop && !res && tri < MaxTries)
				{
					Application.DoEvents();
					bool now = HasIp();
					tri++;
					try {
						args = new NetWorkHelperEvent();
						args.ProgressCount = tri;
						args.ProgressMax = MaxTries;
						args.Message = string.Format("Ansluter, försök {0}/{1}", tri, MaxTries);
						OnAttempt(this, args);
						res = DoRequest();
						if (res)
						{
							return true;
						}
						Thread.Sleep(SleepTimeout * 10);
					}
					catch
					{

					}
				}

				// A stop ends in an exception rather than a false result; the finally block still
				// runs.
				if (stop)
					throw new Exception("User stopped");


			}
			finally
			{
				if (success && this.OnFinish != null)
				{
					NetWorkHelperFinishEvent finArgs = new NetWorkHelperFinishEvent();
					finArgs.Success = success;
					this.OnFinish(this, finArgs);
				}
			}
			return success;
		}

		public bool DoRequest()
		{
			try
			{
				Application.DoEvents();

				HttpWebRequest request = null;
				// Any failure, including the 20-second timeout or an HTTP error status, is caught
				// below and becomes a false result.
				request = (HttpWebRequest)WebRequest.Create(Logistik2ClientI.setting.NiceServerName);
				request.Method = "GET";
				request.Timeout = 20000;
				request.KeepAlive = false;
				request.Credentials = CredentialCache.DefaultCredentials;
				request.GetResponse().Close();

				return true;
			}
			catch (Exception exc)
			{
				if (this.OnError != null)
				{
					NetWorkHelperErrorEvent args = new NetWorkHelperErrorEvent();
					args.Message = exc.Message;
					this.OnError(this, args);
				}
			}

			return false;
		}

		public bool HasIp()
		{
			System.Net.IPHostEntry adressList = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
			if (adressList.AddressList != null && adressList.AddressList.Length > 0)
			{
				// Only the first resolved address is checked, and only against the IPv4 loopback
				// text.
				string first = adressList.AddressList[0].ToString();
				if (first != System.Net.IPAddress.Parse("127.0.0.1").ToString())
				{
					return true;
				}
			}
			return false;
		}

	}
}
