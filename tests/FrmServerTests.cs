using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MRGDataInterface;
using UDPServer;
using Xunit;

namespace UDPServer.Tests
{
	/// <summary>
	/// 与程序一样启动窗体：Program.Main 在自己的STA线程上运行，整个测试共用一个窗体
	/// </summary>
	public class FormFixture
	{
		public FrmServer Form;

		public FormFixture()
		{
			// Invoking the entry point runs Program.Main, whose Application.Run blocks this thread
			// for the form's lifetime. A background thread lets the test process end anyway.
			Thread thrForm = new Thread(() => typeof(FrmServer).Assembly.EntryPoint.Invoke(null, null));
			thrForm.SetApartmentState(ApartmentState.STA);
			thrForm.IsBackground = true;
			thrForm.Start();

			// Waits until the form has a handle and its listener accepts a connection. Refused
			// connections are retried every 100 ms and rethrown after 30 seconds.
			DateTime dt = DateTime.Now;
			while (true)
			{
				try
				{
					if (FrmServer.myself != null && FrmServer.myself.IsHandleCreated)
					{
						new TcpClient("127.0.0.1", 10055).Close();
						break;
					}
				}
				catch (SocketException)
				{
					if (DateTime.Now.Subtract(dt).TotalSeconds > 30)
						throw;
				}
				Thread.Sleep(100);
			}
			Form = FrmServer.myself;
		}
	}

	public class FrmServerTests : IClassFixture<FormFixture>
	{
		/// <summary>
		/// These are parameterless frames with minor commands 6, 0x0A and 0x0B. The status query is
		/// answered with 18 bytes and the others with 5.
		/// </summary>
		private static readonly byte[] CmdStatus = { 0x3C, 0x01, 0x06, 0x3E };
		private static readonly byte[] CmdLeft = { 0x3C, 0x01, 0x0A, 0x3E };
		private static readonly byte[] CmdFeed = { 0x3C, 0x01, 0x0B, 0x3E };

		private FormFixture m_fixture;

		public FrmServerTests(FormFixture fixture)
		{
			m_fixture = fixture;
		}

		private static TcpClient Connect()
		{
			TcpClient client = new TcpClient("127.0.0.1", 10055);
			client.ReceiveTimeout = 5000;
			return client;
		}

		private static byte[] Read(TcpClient client, int iLength)
		{
			byte[] bytes = new byte[iLength];
			int iRead = 0, i;
			// TCP may split the reply, so reads repeat until iLength bytes arrive. If the server
			// closes first, Read returns 0 and a shorter array comes back.
			while (iRead < iLength && (i = client.GetStream().Read(bytes, iRead, iLength - iRead)) != 0)
				iRead += i;
			return bytes.Take(iRead).ToArray();
		}

		private static byte[] Exchange(TcpClient client, byte[] cmd, int iReplyLength)
		{
			client.GetStream().Write(cmd, 0, cmd.Length);
			return Read(client, iReplyLength);
		}

		private static byte[] Query(byte[] cmd, int iReplyLength)
		{
			using (TcpClient client = Connect())
				return Exchange(client, cmd, iReplyLength);
		}

		private static byte[] StatusFrame(byte state, int iX10, int iY10, int iCount)
		{
			// The frame is 18 bytes: 3C 01 06, a 0 byte, the state at offset 4, three Int32 values
			// in BitConverter order at offsets 5, 9 and 13, then 3E. On a little-endian machine,
			// 400 becomes 90 01 00 00.
			return new byte[] { 0x3C, 0x01, 0x06, 0, state }.Concat(BitConverter.GetBytes(iX10))
				.Concat(BitConverter.GetBytes(iY10)).Concat(BitConverter.GetBytes(iCount)).Concat(new byte[] { 0x3E }).ToArray();
		}

		/// <summary>
		/// 等到条件成立，最多5秒
		/// </summary>
		private static void WaitUntil(Func<bool> done)
		{
			for (int i = 0; i < 50 && !done(); i++)
				Thread.Sleep(100);
		}

		/// <summary>
		/// 查询状态，直到窗体的定时器给出该状态
		/// </summary>
		private static byte[] WaitState(byte state)
		{
			byte[] reply = null;
			// Each poll opens a new connection and checks the state byte at offset 4. The last
			// reply is returned even if it never matched.
			WaitUntil(() => (reply = Query(CmdStatus, 18))[4] == state);
			return reply;
		}

		[Fact]
		public void StatusQueryAnswersTheFormsStateValue()
		{
			Assert.Equal(StatusFrame(1, 400, 500, PrintRYCtrl.Create().iFeedCount), WaitState(1));
		}

		[Fact]
		public void StartCommandIsAnsweredAndItsPathShown()
		{
			string strPath = @"D:\打印\a.prn";
			byte[] cmd = new byte[] { 0x3C, 0x01, 0x01 }.Concat(Encoding.Default.GetBytes(strPath)).Concat(new byte[] { 0x3E }).ToArray();

			Assert.Equal(new byte[] { 0x3C, 0x01, 0x01, 0x00, 0x3E }, Query(cmd, 5));
			string strShown = "";
			// The label belongs to the form's UI thread, so it is read through Invoke.
			WaitUntil(() => (strShown = (string)m_fixture.Form.Invoke(new Func<string>(() => m_fixture.Form.Controls["lbFilePath"].Text))) == strPath);
			Assert.Equal(strPath, strShown);
		}

		[Fact]
		public void FrameSplitAcrossReadsIsAnswered()
		{
			using (TcpClient client = Connect())
			{
				client.GetStream().Write(CmdStatus, 0, 3);
				// The pause lets the first three bytes arrive alone, so the form must hold a
				// partial frame. The second exchange checks that the next frame still parses from
				// its start.
				Thread.Sleep(300);
				Assert.Equal(18, Exchange(client, CmdStatus.Skip(3).ToArray(), 18).Length);
				Assert.Equal(CmdStatus.Take(3), Exchange(client, CmdStatus, 18).Take(3));
			}
		}

		[Fact]
		public void TcpCommandPressesTheRYButtonAndFeedIsCounted()
		{
			// Binding 10056 here needs that port free.
			using (UdpClient ry = new UdpClient(new IPEndPoint(IPAddress.Loopback, 10056)))
			{
				ry.Client.ReceiveTimeout = 5000;
				IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);

				Assert.Equal(new byte[] { 0x3C, 0x01, 0x0A, 0x00, 0x3E }, Query(CmdLeft, 5));
				Assert.Equal("Left 1 左移", Encoding.UTF8.GetString(ry.Receive(ref remote)));
			}

			// Two feed commands must raise the count at offset 13 by exactly 2.
			int iCount = BitConverter.ToInt32(Query(CmdStatus, 18), 13);
			Query(CmdFeed, 5);
			Query(CmdFeed, 5);
			Assert.Equal(iCount + 2, BitConverter.ToInt32(Query(CmdStatus, 18), 13));
		}

		[Fact]
		public void MoveButtonReleasesTheRYButtonItPressed()
		{
			using (UdpClient ry = new UdpClient(new IPEndPoint(IPAddress.Loopback, 10056)))
			{
				ry.Client.ReceiveTimeout = 5000;
				IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
				Control bt = m_fixture.Form.Controls["btYMovePositive"];
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
				// OnMouseDown and OnMouseUp are protected, so reflection raises them on the UI
				// thread without a real mouse.
				foreach (string strEvent in new[] { "OnMouseDown", "OnMouseUp" })
					m_fixture.Form.Invoke(new Action(() => typeof(Control).GetMethod(strEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bt, new object[] { e })));

				Assert.Equal("Up 1 进料", Encoding.UTF8.GetString(ry.Receive(ref remote)));
				Assert.Equal("Up 2 进料", Encoding.UTF8.GetString(ry.Receive(ref remote)));
			}
		}

		[Fact]
		public void RYStatusReachesTheStatusReply()
		{
			using (UdpClient ry = new UdpClient(new IPEndPoint(IPAddress.Loopback, 10056)))
			{
				ry.Client.ReceiveTimeout = 5000;
				IPEndPoint ctrl = new IPEndPoint(IPAddress.Any, 0);
				Query(CmdLeft, 5);
				// The Left datagram's source tells the test where PrintRYCtrl listens for replies.
				ry.Receive(ref ctrl);

				byte[] bytes = Encoding.UTF8.GetBytes("暂停");
				ry.Send(bytes, bytes.Length, ctrl);
				try
				{
					Assert.Equal(StatusFrame(3, 0, 0, PrintRYCtrl.Create().iFeedCount), WaitState(3));
				}
				finally
				{
					//空状态：状态值又取自窗体
					ry.Send(new byte[0], 0, ctrl);
					// This runs in finally so the shared form returns to state 1 for the other
					// tests.
					WaitState(1);
				}
			}
		}

		[Fact]
		public void SendWaitFinishedReturnsWhenTheClientAnswers()
		{
			FrmServer form = m_fixture.Form;
			Func<int> sendWait = () => form.SendWaitFinished(new TYCardCmd(1, 6));

			using (TcpClient client = Connect())
			{
				Exchange(client, CmdStatus, 18);
				Stopwatch sw = Stopwatch.StartNew();
				// BeginInvoke keeps this thread free to read the command the form sends and answer
				// it.
				IAsyncResult ar = form.BeginInvoke(sendWait);

				Assert.Equal(CmdStatus, Read(client, 4));
				Assert.Equal(18, Exchange(client, CmdStatus, 18).Length);
				Assert.Equal(0, (int)form.EndInvoke(ar));
				Assert.True(sw.Elapsed.TotalSeconds < 5);
			}

			// Once the client has closed, the form must report resultNoConnect.
			WaitUntil(() => !form.IsConnected);
			Assert.Equal(FrmServer.resultNoConnect, (int)form.Invoke(sendWait));
		}
	}
}
