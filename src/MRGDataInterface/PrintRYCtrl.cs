using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MRGDataInterface
{
	/// <summary>
	/// 通过UDP按下本机RY打印软件的按钮，并接收它回复的状态
	/// </summary>
	public class PrintRYCtrl
	{
		private static PrintRYCtrl m_instance = null;

		private static object m_lock = new object();

		/// <summary>
		/// RY打印软件在本机，UDP端口10056
		/// </summary>
		private IPEndPoint m_ryEndPoint = new IPEndPoint(IPAddress.Loopback, 10056);

		/// <summary>
		/// Port 0 binds a free port chosen by the system. ReceiveStatus reads replies on this same
		/// socket, so they must come back to that port.
		/// </summary>
		private UdpClient m_udpClient = new UdpClient(0);

		/// <summary>
		/// 发出动作的按钮名称
		/// </summary>
		public string strControlsName = "";

		/// <summary>
		/// 上次清零以来的进料次数
		/// </summary>
		public int iFeedCount = 0;

		public static PrintRYCtrl Create()
		{
			lock (m_lock)
			{
				if (m_instance == null)
					m_instance = new PrintRYCtrl();
				return m_instance;
			}
		}

		private PrintRYCtrl()
		{
			Thread thrStatus = new Thread(ReceiveStatus);
			thrStatus.Name = "PrintRYCtrlStatusThread";
			thrStatus.IsBackground = true;
			thrStatus.Start();
		}

		private void ReceiveStatus()
		{
			IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
			while (true)
			{
				try
				{
					byte[] bytes = m_udpClient.Receive(ref remote);
					SystemParam.Create().StatusInformation = Encoding.UTF8.GetString(bytes);
				}
				catch (SocketException)
				{
					//RY打印软件未运行时，Windows下发送后接收会出错，继续接收
				}
			}
		}

		/// <summary>
		/// iType：0 单击，1 按下，2 松开
		/// </summary>
		private void SendButton(string strButton, int iType)
		{
			// The message is the button name, type and strControlsName separated by spaces: Left
			// with type 1 and strControlsName 左移 gives "Left 1 左移".
			byte[] bytes = Encoding.UTF8.GetBytes(strButton + " " + iType + " " + strControlsName);
			m_udpClient.Send(bytes, bytes.Length, m_ryEndPoint);
		}

		public void SendHomeButton(int iType) { SendButton("Home", iType); }
		public void SendYHomeButton(int iType) { SendButton("YHome", iType); }
		public void SendDownButton(int iType) { SendButton("Down", iType); }
		public void SendLeftButton(int iType) { SendButton("Left", iType); }
		public void SendRightButton(int iType) { SendButton("Right", iType); }
		public void SendStartButton(int iType) { SendButton("Start", iType); }
		public void SendStopButton(int iType) { SendButton("Stop", iType); }
		public void SendMoveStopButton(int iType) { SendButton("MoveStop", iType); }
		public void SendFlashButton(int iType) { SendButton("Flash", iType); }

		/// <summary>
		/// 进料，按下时计数
		/// </summary>
		public void SendUpButton(int iType)
		{
			// Only a press (1) counts, so a press followed by a release counts once and a click
			// (0) not at all.
			if (iType == 1)
				iFeedCount++;
			SendButton("Up", iType);
		}
	}
}
