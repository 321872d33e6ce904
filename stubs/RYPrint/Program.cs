// RY打印软件的替身(stand-in)：不是RY打印软件本身，只让UDPServer在本机能运行、能试用。
// 监听UDP 127.0.0.1:10056，打印收到的每个按钮消息("<按钮> <0单击/1按下/2松开> <控件名>")，
// 按消息更新状态并回复给发送方：按下 正在移动，松开 就绪，单击Start 打印，单击Stop 就绪，其他单击不变。
// 控制台输入的一行(如 暂停)成为状态，发给最后的发送方。
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RYPrint
{
	class Program
	{
		static UdpClient m_udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 10056));

		static IPEndPoint m_lastSender = null;

		static string m_strStatus = "就绪";

		static void Main()
		{
			Console.OutputEncoding = Encoding.UTF8;
			Console.InputEncoding = Encoding.UTF8;
			Thread thrConsole = new Thread(ReadConsole);
			thrConsole.IsBackground = true;
			thrConsole.Start();
			Console.WriteLine("RY打印软件替身 UDP 127.0.0.1:10056 状态：" + m_strStatus);

			while (true)
			{
				IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
				byte[] bytes;
				try
				{
					bytes = m_udp.Receive(ref remote);
				}
				catch (SocketException)
				{
					continue;
				}
				string strMsg = Encoding.UTF8.GetString(bytes);
				Console.WriteLine(strMsg);

				string[] str = strMsg.Split(' ');
				string strType = str.Length > 1 ? str[1] : "";
				lock (m_udp)
				{
					if (strType == "1")
						m_strStatus = "正在移动";
					else if (strType == "2")
						m_strStatus = "就绪";
					else if (strType == "0" && str[0] == "Start")
						m_strStatus = "打印";
					else if (strType == "0" && str[0] == "Stop")
						m_strStatus = "就绪";
					m_lastSender = remote;
					SendStatus();
				}
			}
		}

		static void ReadConsole()
		{
			string strLine;
			while ((strLine = Console.ReadLine()) != null)
			{
				lock (m_udp)
				{
					m_strStatus = strLine.Trim();
					if (m_lastSender != null)
						SendStatus();
				}
			}
		}

		static void SendStatus()
		{
			byte[] bytes = Encoding.UTF8.GetBytes(m_strStatus);
			m_udp.Send(bytes, bytes.Length, m_lastSender);
			Console.WriteLine("状态：" + m_strStatus);
		}
	}
}
