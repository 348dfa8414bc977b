/*
 * Stand-in for the cash desk's computer, whose program is outside this project: it accepts TCP
 * connections on 127.0.0.1 at the given port (9100 by default) and prints each message that it
 * receives (OpenTable-, PrintFull-, CloseTable-, ...) on a line of its own.
 * Usage: mono CashDesk.exe [port]
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CashDesk
{
	static class Program
	{
		static void Main(string[] args)
		{
			TcpListener Listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? Convert.ToInt32(args[0]) : 9100);
			Listener.Start();
			Console.WriteLine("Listening on " + Listener.LocalEndpoint);
			while (true)
			{
				TcpClient Client = Listener.AcceptTcpClient();
				new Thread(() => PrintMessages(Client)) { IsBackground = true }.Start();
			}
		}

		static void PrintMessages(TcpClient Client)
		{
			byte[] Buffer = new byte[4096];
			int Count;
			try
			{
				while ((Count = Client.GetStream().Read(Buffer, 0, Buffer.Length)) > 0)
				{
					lock (Console.Out)
						Console.WriteLine(Encoding.UTF8.GetString(Buffer, 0, Count));
				}
			}
			catch (System.IO.IOException)
			{
			}
			Client.Close();
		}
	}
}
