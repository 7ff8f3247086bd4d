/*
 * Receives log records as UDP datagrams on a background thread, turns each into a LogMessage and
 * writes it to the Log singleton. Start sets the running flag and starts the thread, which can
 * happen only once per instance because the thread object is created in the constructor. Stop
 * clears the flag, and the loop notices it after its next one-second receive timeout. Convert
 * parses the "[SEP_UDP]"-delimited format; it returns a warning entry for text that does not
 * match, but can still throw on malformed field values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text.RegularExpressions;

namespace Norrizo.Tools.Common.LogTools
{
	/// <summary>
	/// Listen logs messages arriving on a UDP listener
	/// </summary>
	public class LogUdpListener : IDisposable
	{
		/// <summary>
		/// Port the listener thread binds to, on any local address.
		/// </summary>
		private int port;

		/// <summary>
		/// Listen listener thread
		/// </summary>
		private Thread threadListener;

		/// <summary>
		/// Event thats signal a failure in the listener
		/// </summary>
		public event EventHandler ListenerFailure;

		/// <summary>
		/// bool to stop the thread running
		/// </summary>
		private bool running = false;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="port"></param>
		public LogUdpListener(int port)
		{
			this.port = port;
			// Created here but started only by Start, so Dispose can test IsAlive even when Start
			// was never called.
			threadListener = new Thread(this.listenUdpLogs);
			threadListener.Name = "LogUdpListenerThread";
		}

		/// <summary>
		/// Start listening packets
		/// </summary>
		public void Start()
		{
			this.running = true;
			this.threadListener.Start();
		}

		/// <summary>
		/// Stop listening packets
		/// </summary>
		public void Stop()
		{
			this.running = false;
		}

		public static LogMessage Convert(string formattedLog)
		{

			// Expects eleven fields, each preceded by "[SEP_UDP]", with one more separator closing
			// the string. Singleline lets "." cross line breaks, so multi-line details and stacks
			// still match.
			Regex regexConvert = new Regex(@"^\[SEP_UDP\](?<Date>.+)"
				+ @"\[SEP_UDP\](?<Level>.+)"
				+ @"\[SEP_UDP\](?<Content>.+)"
				+ @"\[SEP_UDP\](?<Icon>.*)"
				+ @"\[SEP_UDP\](?<ThreadId>.+)"
				+ @"\[SEP_UDP\](?<ThreadName>.*)"
				+ @"\[SEP_UDP\](?<Details>.*)"				
				+ @"\[SEP_UDP\](?<Categories>.*)"
				+ @"\[SEP_UDP\](?<Stack>.*)"
				+ @"\[SEP_UDP\](?<Title>.*)"
				+ @"\[SEP_UDP\](?<Message>.*)\[SEP_UDP\]$", RegexOptions.Singleline);
			Match m = regexConvert.Match(formattedLog);

			if (m.Success)
			{
				string date = m.Groups["Date"].Value;
				string level = m.Groups["Level"].Value;
				string content = m.Groups["Content"].Value;
				string icon = m.Groups["Icon"].Value;
				string threadId = m.Groups["ThreadId"].Value;
				string threadName = m.Groups["ThreadName"].Value;
				string details = m.Groups["Details"].Value;
				string categories = m.Groups["Categories"].Value;
				string stack = m.Groups["Stack"].Value;
				string title = m.Groups["Title"].Value;
				string message = m.Groups["Message"].Value;

				LogMessage mess = new LogMessage();
				mess.Level = Log4NetAdapter.Convert(Log4NetAdapter.Convert(level));
				// Dates are parsed with the invariant culture. A field that fails here, in
				// Enum.Parse or in int.Parse throws out of Convert.
				mess.Date = DateTime.Parse(date, System.Globalization.CultureInfo.InvariantCulture);
				mess.Message = removeLeadingTabs(message);
				mess.Content = (LogActionType)Enum.Parse(typeof(LogActionType), content);
				// An empty Icon field falls back to LogIcon.Default.
				mess.Icon = string.IsNullOrEmpty(icon) ? LogIcon.Default : (LogIcon)Enum.Parse(typeof(LogIcon), icon);
				// The text "(null)" in Title, Details or Categories stands for a null value.
				mess.Title = title == "(null)" ? null : title;
				mess.ThreadId = int.Parse(threadId);
				mess.ThreadName = threadName;
				mess.Details = details == "(null)" ? null : details;
				mess.Categories = categories == "(null)" ? null : categories;
				mess.StackString = stack;
				return mess;
			}
			else
			{
				// Text that does not match the format is kept whole as the message of a Warning
				// entry with a fixed title, so a received datagram is not dropped.
				LogMessage mess = new LogMessage();
				mess.Level = LogLevel.Warning;
				mess.Date = DateTime.Now;
				mess.Message = formattedLog;
				mess.Content = LogActionType.Message;
				mess.Icon = LogIcon.Default;
				mess.Title = "Log conversion from UDP stream failed";
				mess.ThreadId = 0;
				mess.ThreadName = "";
				mess.Details = "";
				return mess;
			}
		}

		private static string removeLeadingTabs(string input)
		{
			if (input == null) return null;
			// Removes every tab, not only leading ones: "\tA\tB" becomes "AB".
			string result = "";
			for (int i = 0; i < input.Length; i++)
			{
				if (input[i] != '\t')
				{
					result += input[i];
				}
			}
			return result;
		}

		/// <summary>
		/// Thread qui écoute le demandes en UDP
		/// </summary>
		private void listenUdpLogs()
		{
			IPEndPoint iep = new IPEndPoint(IPAddress.Any, 0);
			UdpClient udpListener = null;
			byte[] buff;
			string reqMessage;
			LogMessage logMess;

			try
			{
				udpListener = new UdpClient(this.port);
				// The one-second timeout makes Receive return regularly, so the loop can see
				// running turn false.
				udpListener.Client.ReceiveTimeout = 1000;
				while (this.running)
				{
					try
					{
						buff = udpListener.Receive(ref iep);
						// Bytes are decoded as ASCII, so non-ASCII characters arrive as '?'.
						reqMessage = Encoding.ASCII.GetString(buff);
						logMess = Convert(reqMessage);
						Log.Singleton.Write(logMess);
					}
					catch (SocketException ex)
					{
						// 10060 is the Winsock timed-out code, raised every second when no
						// datagram arrives, and it is ignored. Other socket errors are traced and
						// the loop continues.
						if (ex.ErrorCode == 10060)
						{  // Timed out
						}
						else
						{
							System.Diagnostics.Trace.WriteLine(ex);
						}
					}
					catch (ThreadAbortException)
					{
						this.running = false;
					}
					catch (Exception ex)
					{
						// Parse or logging failures for one datagram are traced, and the loop
						// moves on to the next one.
						System.Diagnostics.Trace.WriteLine(ex);
					}
				}
			}
			catch (Exception ex)
			{
				// Reached when the port cannot be bound. Subscribers to ListenerFailure are
				// notified and the thread ends.
				Log.DsetaError("Failed to start Udp log listener", ex);
				if (this.ListenerFailure != null)
				{
					ListenerFailure(this, new EventArgs());
				}
			}
			finally
			{
				if (udpListener != null)
				{
					// The socket is closed whether the loop ended normally or the setup failed.
					udpListener.Close();
				}
			}
		}

		#region IDisposable Membres

		/// <summary>
		/// Dispose current object
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose current object
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only signals the loop to stop and does not wait for it, so the thread can keep
				// running for about a second after Dispose returns.
				if (this.threadListener.IsAlive)
				{
					this.Stop();
				}
			}
		}
		#endregion
	}
}
