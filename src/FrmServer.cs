using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using MRGDataInterface;

using System.IO;
using System.Net;
using System.Net.Sockets;

using System.Linq;

namespace UDPServer
{
	public class FrmServer : System.Windows.Forms.Form
	{

		public string msg1 = "";
		public string msg2 = "";



		private SystemParam sysParam = SystemParam.Create();

		private DateTime m_dtLastUdpMsgTime = DateTime.Now;
		private StringBuilder m_strBuilderUdp = new StringBuilder();

		private PrintRYCtrl printCtrl = PrintRYCtrl.Create();

		TcpListener m_tcpServer = null;
		private TcpListener m_tcpServer1 = null;

		private NetworkStream m_tcpStream;
		private TcpClient client = null;
		private NetworkStream clentStream;

		private bool IsHex = true;

		/// <summary>
		/// 读取，写入汇总留着客服端查阅
		/// </summary>
		private StringBuilder m_strTcpMsgLog = new StringBuilder();


		private Mutex m_mut = new Mutex();
		private bool m_bWorking = false;

		private int m_iResult = 0;
		private int m_iError = 0;

		private int m_iReturnValue = 0;
		private int m_iFileError = 0;
		private string m_strReturnValue = "";

		private bool m_bIsTcpConnected = false;

		private string m_strLocalIP = "";


		#region 变量


		private string m_strStateMsg = "";



		private string m_strStartFilePath = "";

		private Stack<TYCardCmd> m_cmdStack = new Stack<TYCardCmd>();

		private int m_moState = 0;

		private Thread m_MotionThreadMain;
		private PointF m_Position = new PointF();
		private StringBuilder m_strBuilderTcp = new StringBuilder();

		private StringBuilder strlog = new StringBuilder();

		Hashtable m_hashIpList = new Hashtable();

		public static int resultNoConnect = -1;

		public static int resultTimeOut = -2;

		public static int resultFileError = -3;

		public static int resultFun = -5;

		public static int MaxConnectTimes = 10;
		#endregion

		public static FrmServer myself = null;



		private bool m_threadCtrlRun = true;


		private int m_iHeartbeatTimes = 0;


		public TYCardCmd LastCmd { get; set; }

		public bool IsConnected { get; set; }

		public bool IsFileError
		{
			get { return this.m_iFileError != 0; }
		}
		#region 方法
		public FrmServer()
		{
			InitializeComponent();
			this.IsConnected = false;
			FrmServer.myself = this;


			m_threadCtrlRun = true;

			this.StartIPC();

			this.timer1.Start();

		}



		public static string GetLocalIP()
		{
			return "127.0.0.1";
		}

		public static string GetLocalIP2()
		{
			try
			{
				string HostName = Dns.GetHostName();
				IPHostEntry IpEntry = Dns.GetHostEntry(HostName);
				List<string> list = new List<string>();
				for (int i = 0; i < IpEntry.AddressList.Length; i++)
				{
					//从IP地址列表中筛选出IPv4类型的IP地址
					//AddressFamily.InterNetwork表示此IP为IPv4,
					//AddressFamily.InterNetworkV6表示此地址为IPv6类型
					if (IpEntry.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
					{
						list.Add(IpEntry.AddressList[i].ToString());
					}
				}

				if (list.Count > 1)
				{
					List<string> list2 = (from x in list where !x.StartsWith("169") && !x.EndsWith(".1") select x).ToList();

					if (list2.Count > 0)
						list = list2;
				}

				string strRet = "127.0.0.1";
				if (list.Count > 0)
					strRet = list [0];

				return strRet;
			}
			catch (Exception ex)
			{
				return ex.Message;

			}
		}

		private void StartIPC()
		{
			Thread thrIPC = new Thread(IPC);
			thrIPC.Name = "QYMotionTcpServerIPCThread";
			thrIPC.IsBackground = true;
			thrIPC.Start();

		}


		string GetRevCmd(byte[] cmdBytes)
		{

			string strMsg = "";
			if (IsHex)
			{
				cmdBytes.ToList().ForEach(x => { strMsg += x.ToString("X").PadLeft(2, '0') + " "; });
			
			}
			else
			{
				strMsg = Encoding.ASCII.GetString(cmdBytes);
			}
			return strMsg;
		}

		private void IPC()
		{
		

			try
			{
				this.IsConnected = false;
				m_bIsTcpConnected = false;

				string strLocalIP = this.tbLocalIP.Text.Trim();

				string strTcpPort = this.tbTcpPort.Text;
				int iTcpPort = 9900;
				Int32.TryParse(strTcpPort, out iTcpPort);

				IPAddress localAddr = IPAddress.Parse(strLocalIP);

				m_tcpServer = new TcpListener(localAddr, iTcpPort);

				m_tcpServer.Start();
			
				byte[] bytes = new byte[512];

				while (true)
				{
					TcpClient client = m_tcpServer.AcceptTcpClient();

					m_tcpStream = client.GetStream();
					try
					{
						this.IsConnected = true;
						m_bIsTcpConnected = true;
						int i, iStart = 0;

						while ((i = this.m_tcpStream.Read(bytes, iStart, bytes.Length - iStart)) != 0)
						{
							this.IsConnected = true;
							m_bIsTcpConnected = true;

							//不足一帧(不足3字节或未以'>'结尾)时留着，与下次读到的拼起来
							i += iStart;
							iStart = i < 3 || bytes[i - 1] != 62 ? i : 0;
							if (iStart > 0)
								continue;

							byte[] revByte = bytes.Take(i).ToArray();

							string msg = GetRevCmd(revByte) + "\r\n";

							switch (revByte[2])
							{
							case 5:
								printCtrl.strControlsName = "回零";
								printCtrl.SendHomeButton(0);
								strlog.Append("TCP-回零\r\n");
								
								printCtrl.SendYHomeButton(0);
							
								strlog.Append("TCP-进料\r\n");

								break;
							case 12:
								printCtrl.strControlsName = "退料";
								printCtrl.SendDownButton(1);
								strlog.Append("TCP-退料\r\n");
								break;
							case  2:
								printCtrl.strControlsName = "停止";
								printCtrl.SendMoveStopButton(2);
								this.printCtrl.SendStopButton(0);
								strlog.Append("TCP-停止\r\n");

								
								break;
							case  11:
								printCtrl.strControlsName = "进料";
								printCtrl.SendUpButton(1);
								strlog.Append("TCP-进料\r\n");
								break;
							case  10:
								printCtrl.strControlsName = "左移";
								printCtrl.SendLeftButton(1);
								strlog.Append("TCP-左移\r\n");

								break;
							case  9:
								printCtrl.strControlsName = "右移";
								printCtrl.SendRightButton(1);

								strlog.Append("TCP-右移\r\n");

								break;
							case 1:
								printCtrl.strControlsName = "打印";
								printCtrl.SendStartButton(0);

								strlog.Append("TCP-打印\r\n");

								break;
							case  7:
								printCtrl.strControlsName = "退料";
								printCtrl.SendYHomeButton(1);

								strlog.Append("TCP-退料\r\n");

								break;

							}


							this.Invoke(new MethodInvoker(() =>
								{
									if (label12.Text.Length > 400)
										label12.Text = "";
									if (msg.Length > 40)
									{
										msg = msg.Substring(0, 40) + "...\r\n";
									}
									this.label12.Text += msg;
								}));


							if (m_strBuilderTcp.Length > 600) m_strBuilderTcp.Length = 0;

							if (msg.Length > 40)
								msg = msg.Substring(0, 40) + "...\r\n";
							m_strBuilderTcp.Append(msg);


							//reply msg
							m_iError = bytes[3];
							this.m_iReturnValue = 0;
							this.m_strReturnValue = "";
							byte iFault = 0;
							TYCardCmd qyCmd = new TYCardCmd(bytes[1], bytes[2]);

							LastCmd = qyCmd;

							if (qyCmd.Main == TYCardCmdMain.Ctrl && qyCmd.Minor == 6)//状态位
							{
								int iMoState = 0;
								float fx = 0;
								float fy = 0;
								string[] str = this.m_strStateMsg.Split(new char[] {
									' '
								});

								if (str.Length > 0)
									Int32.TryParse(str[0], out iMoState);

								if (str.Length > 1) {
									float.TryParse(str[1], out fx);
								}

								if (str.Length > 2) {
									float.TryParse(str[2], out fy);
								}
								this.m_Position = new PointF(fx, fy);

								qyCmd.AppendParam(GetByte(iFault, (byte)iMoState, fx, fy, printCtrl.iFeedCount));
							}
							else
							{
								qyCmd.AppendParam(GetByte(iFault));

								if (qyCmd.Main == TYCardCmdMain.Ctrl && qyCmd.Minor == 1)//开始执行
								{
									int iLast = -1;
									for (int ii = i - 1; ii > 2; ii--)
									{
										if (bytes[ii] == 62)
										{
											iLast = ii;
											break;
										}
									}
									if (iLast > 0)
									{
										this.m_strStartFilePath = Encoding.Default.GetString(bytes, 3, iLast - 3);
									}
								}
							}

							this.m_bWorking = false;

							SendCmd(qyCmd);
						}
					}
					catch (Exception e)
					{
						Console.WriteLine("IOException: {0}", e);
					}
					client.Close();
					this.IsConnected = false;
					this.m_bWorking = false;
				}
			}
			catch (SocketException e)
			{
				this.m_bWorking = false;
				this.IsConnected = false;
				Console.WriteLine("SocketException: {0}", e);
			}
			finally
			{
				m_tcpServer.Stop();


			}
		}

		#endregion

		#region 数据转换
		private int GetInt(byte b0, byte b1, byte b2, byte b3)
		{
			int iRet = 0;
			iRet = iRet | b0;
			iRet = iRet | b1 << 8;
			iRet = iRet | b2 << 16;
			iRet = iRet | b3 << 24;
			return iRet;
		}

		private static void Int2Bytes(int number, ref byte[] bytes, int startIdx)
		{
			bytes[startIdx] = (byte)(number & 0xFF);
			bytes[startIdx + 1] = (byte)((number >> 8) & 0xFF);
			bytes[startIdx + 2] = (byte)((number >> 16) & 0xFF);
			bytes[startIdx + 3] = (byte)(number >> 24);
		}

		private static void Float2Bytes(float number, ref byte[] bytes, int startIdx)
		{
			byte[] b = BitConverter.GetBytes(number);
			bytes[startIdx] = b[0];
			bytes[startIdx + 1] = b[1];
			bytes[startIdx + 2] = b[2];
			bytes[startIdx + 3] = b[3];

		}

		#endregion
		public int GetReturnValueInt()
		{
			return m_iReturnValue;
		}

		public string GetReturnValueString()
		{
			return this.m_strReturnValue;
		}

		public int SendWaitFinished(TYCardCmd qyCmd)
		{
			if (!IsConnected)
				return FrmServer.resultNoConnect;

			if (m_tcpStream == null)
				return FrmServer.resultNoConnect;

			m_mut.WaitOne();

			DateTime dt = DateTime.Now;
			int iResult = 0;

			this.m_bWorking = true;
			LastCmd = qyCmd;

			byte[] bytes = qyCmd.GetBytes();
			m_strTcpMsgLog.AppendLine(GetRevCmd(bytes));

			lock (m_tcpStream)
			{
				m_tcpStream.Write(bytes, 0, bytes.Length);
			}

			while (this.m_bWorking)
			{
				Application.DoEvents();
				if (DateTime.Now.Subtract(dt).TotalSeconds > 15)
				{
					iResult = FrmServer.resultTimeOut;
					break;
				}
			}

			
			m_mut.ReleaseMutex();

			return iResult;
		}

		private byte[] GetByte(byte error, byte state, float fx, float fy, int count)
		{

			byte[] bytes = new byte[14];
			bytes[0] = error;
			bytes[1] = state;
			Int2Bytes((int)(fx * 10), ref bytes, 2);
			Int2Bytes((int)(fy * 10), ref bytes, 6);
			Int2Bytes(count, ref bytes, 10);

			return bytes;
		}

		private byte[] GetByte(byte error)
		{
			byte[] bytes = new byte[1];
			bytes[0] = error;

			return bytes;
		}

		/// <summary>
		/// 不包含发送时间，不等待返回
		/// </summary>
		public int SendCmd(TYCardCmd qyCmd)
		{

			if (!IsConnected)
				return FrmServer.resultNoConnect;
			if (m_tcpStream == null)
				return FrmServer.resultNoConnect;

			m_mut.WaitOne();

			byte[] bytes = qyCmd.GetBytes();
			m_strTcpMsgLog.AppendLine(GetRevCmd(bytes));
			lock (m_tcpStream)
			{
				m_tcpStream.Write(bytes, 0, bytes.Length);
			}

			m_mut.ReleaseMutex();

			return 0;
		}
		#region 显示及组件事件
		private void timer1_Tick(object sender, System.EventArgs e)
		{




			label3.Text = strlog.ToString();
			if(this.label3.Text.Length>350) this.label3.Text="";
			
			if (strlog.Length > 350) strlog.Length = 0;




			if (this.IsConnected)
			{
				lbTcpConnState.Text = "连接状态:已连接";

				this.lbMoState1.Text = "收到的指令：";
				if (LastCmd != null)
				{
					switch (LastCmd.Minor)
					{
					case 0:
						this.lbMoState1.Text = "无";
						break;
					case 1:
						this.lbMoState1.Text = "启动加工";
						break;
					case 2:
						this.lbMoState1.Text = "停止加工";
						break;
					case 3:
						this.lbMoState1.Text = "暂停";
						break;
					case 4:
						this.lbMoState1.Text = "恢复";
						break;
					case 5:
						this.lbMoState1.Text = "回原点";
						break;
					case 6:
						this.lbMoState1.Text = "查询状态";
						break;
					}
				}

				this.lbMoState1.Text += " X:" + m_Position.X.ToString("F2") + ",Y" + m_Position.Y.ToString("F2");
			}
			else
			{
				lbTcpConnState.Text = "连接状态:未连接";
			}


			this.lbFilePath.Text = m_strStartFilePath;


			m_strStateMsg = this.tbStateMsg.Text.Trim();

			if (sysParam.StatusInformation != "" && sysParam.StatusInformation != null)
			{
				this.lbMoState.Text = "运动状态：" + sysParam.StatusInformation;

				switch (this.sysParam.StatusInformation)
				{
				case "就绪":
					this.m_strStateMsg = "1 0 0";
					
					break;
				case "打印":
					this.m_strStateMsg = "2 0 0";
					break;
				case "暂停":
					this.m_strStateMsg = "3 0 0";
					break;
				case "正在移动":
					 this.m_strStateMsg = "2 0 0";
				break;


				}
			}
			else
				this.lbMoState.Text = "运动状态：未知";



		}




		#endregion


		#region 功能按钮
		private void btLeft_MouseDown(object sender, MouseEventArgs e)
		{
			string strFlag = ((Button)sender).Name;
			this.printCtrl.strControlsName = ((Button)sender).Text;

			switch (strFlag)
			{
			case "btXMoveNegtive":
				this.printCtrl.SendLeftButton(1);
				this.strlog.Append("Mouse-左移\r\n");

				break;
			case "btXMovePositive":
				this.printCtrl.SendRightButton(1);
				this.strlog.Append("Mouse-右移\r\n");
				break;
			case "btYMoveNegtive":
				this.printCtrl.SendDownButton(1);
				this.strlog.Append("Mouse-退料\r\n");
				break;
			case "btYMovePositive":
				this.printCtrl.SendUpButton(1);
				this.strlog.Append("Mouse-进料\r\n");
				break;
			}

		}



		private void btLeft_MouseUp(object sender, MouseEventArgs e)
		{
			string strFlag = ((Button)sender).Name;
			this.printCtrl.strControlsName = ((Button)sender).Text;

			switch (strFlag)
			{
			case "btXMoveNegtive":
				this.printCtrl.SendLeftButton(2);
				this.strlog.Append("Mouse-左移停止\r\n");
				break;
			case "btXMovePositive":
				this.printCtrl.SendRightButton(2);
				this.strlog.Append("Mouse-右移停止\r\n");
				break;
			case "btYMovePositive":
				this.printCtrl.SendUpButton(2);
				this.strlog.Append("Mouse-进料停止\r\n");
				break;
			case "btYMoveNegtive":
				this.printCtrl.SendDownButton(2);
				this.strlog.Append("Mouse-退料停止\r\n");
				break;
			}

		}


		private void btStart_Click(object sender, System.EventArgs e)
		{
			this.printCtrl.strControlsName = btStart.Text;
			this.printCtrl.SendStartButton(0);
		}

		private void btStop_Click(object sender, System.EventArgs e)
		{
			this.printCtrl.strControlsName = btStop.Text;
			this.printCtrl.SendStopButton(0);
			this.printCtrl.iFeedCount = 0;
		}

		private void btFlash_Click(object sender, System.EventArgs e)
		{

			this.printCtrl.strControlsName = btFlash.Text;
			this.printCtrl.SendFlashButton(0);
		}

		private void btBackHome_Click(object sender, System.EventArgs e)
		{
			this.printCtrl.strControlsName = btBackHome.Text;
			this.printCtrl.SendHomeButton(0);

		}



		#endregion



		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btXMoveNegtive = new System.Windows.Forms.Button();
			this.btXMovePositive = new System.Windows.Forms.Button();
			this.btYMoveNegtive = new System.Windows.Forms.Button();
			this.btYMovePositive = new System.Windows.Forms.Button();
			this.btBackHome = new System.Windows.Forms.Button();
			this.lbMoState = new System.Windows.Forms.Label();
			this.btStop = new System.Windows.Forms.Button();
			this.btStart = new System.Windows.Forms.Button();
			this.btFlash = new System.Windows.Forms.Button();
			this.lbFilePath = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbTcpConnState = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tbStateMsg = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.tbTcpPort = new System.Windows.Forms.TextBox();
			this.tbLocalIP = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.lbMoState1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// btXMoveNegtive
			// 
			this.btXMoveNegtive.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btXMoveNegtive.Location = new System.Drawing.Point(302, 69);
			this.btXMoveNegtive.Name = "btXMoveNegtive";
			this.btXMoveNegtive.Size = new System.Drawing.Size(56, 23);
			this.btXMoveNegtive.TabIndex = 154;
			this.btXMoveNegtive.Text = "左移";
			this.btXMoveNegtive.UseVisualStyleBackColor = true;
			this.btXMoveNegtive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseDown);
			this.btXMoveNegtive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseUp);
			// 
			// btXMovePositive
			// 
			this.btXMovePositive.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btXMovePositive.Location = new System.Drawing.Point(414, 69);
			this.btXMovePositive.Name = "btXMovePositive";
			this.btXMovePositive.Size = new System.Drawing.Size(56, 23);
			this.btXMovePositive.TabIndex = 155;
			this.btXMovePositive.Text = "右移";
			this.btXMovePositive.UseVisualStyleBackColor = true;
			this.btXMovePositive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseDown);
			this.btXMovePositive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseUp);
			// 
			// btYMoveNegtive
			// 
			this.btYMoveNegtive.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btYMoveNegtive.Location = new System.Drawing.Point(358, 39);
			this.btYMoveNegtive.Name = "btYMoveNegtive";
			this.btYMoveNegtive.Size = new System.Drawing.Size(56, 23);
			this.btYMoveNegtive.TabIndex = 156;
			this.btYMoveNegtive.Text = "退料";
			this.btYMoveNegtive.UseVisualStyleBackColor = true;
			this.btYMoveNegtive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseDown);
			this.btYMoveNegtive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseUp);
			// 
			// btYMovePositive
			// 
			this.btYMovePositive.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btYMovePositive.Location = new System.Drawing.Point(358, 99);
			this.btYMovePositive.Name = "btYMovePositive";
			this.btYMovePositive.Size = new System.Drawing.Size(56, 23);
			this.btYMovePositive.TabIndex = 157;
			this.btYMovePositive.Text = "进料";
			this.btYMovePositive.UseVisualStyleBackColor = true;
			this.btYMovePositive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseDown);
			this.btYMovePositive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseUp);
			// 
			// btBackHome
			// 
			this.btBackHome.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btBackHome.Location = new System.Drawing.Point(358, 64);
			this.btBackHome.Name = "btBackHome";
			this.btBackHome.Size = new System.Drawing.Size(56, 32);
			this.btBackHome.TabIndex = 158;
			this.btBackHome.Text = "回零";
			this.btBackHome.UseVisualStyleBackColor = true;
			this.btBackHome.Click += new System.EventHandler(this.btBackHome_Click);
			// 
			// lbMoState
			// 
			this.lbMoState.AutoSize = true;
			this.lbMoState.ForeColor = System.Drawing.Color.DarkRed;
			this.lbMoState.Location = new System.Drawing.Point(300, 140);
			this.lbMoState.Name = "lbMoState";
			this.lbMoState.Size = new System.Drawing.Size(59, 12);
			this.lbMoState.TabIndex = 159;
			this.lbMoState.Text = "运动状态:";
			// 
			// btStop
			// 
			this.btStop.Location = new System.Drawing.Point(362, 8);
			this.btStop.Name = "btStop";
			this.btStop.Size = new System.Drawing.Size(56, 23);
			this.btStop.TabIndex = 168;
			this.btStop.Text = "停止";
			this.btStop.UseVisualStyleBackColor = true;
			this.btStop.Click += new System.EventHandler(this.btStop_Click);
			// 
			// btStart
			// 
			this.btStart.Location = new System.Drawing.Point(300, 9);
			this.btStart.Name = "btStart";
			this.btStart.Size = new System.Drawing.Size(56, 23);
			this.btStart.TabIndex = 174;
			this.btStart.Text = "打印";
			this.btStart.UseVisualStyleBackColor = true;
			this.btStart.Click += new System.EventHandler(this.btStart_Click);
			// 
			// btFlash
			// 
			this.btFlash.Location = new System.Drawing.Point(424, 8);
			this.btFlash.Name = "btFlash";
			this.btFlash.Size = new System.Drawing.Size(56, 23);
			this.btFlash.TabIndex = 175;
			this.btFlash.Text = "闪喷";
			this.btFlash.UseVisualStyleBackColor = true;
			this.btFlash.Click += new System.EventHandler(this.btFlash_Click);
			// 
			// lbFilePath
			// 
			this.lbFilePath.AutoSize = true;
			this.lbFilePath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbFilePath.ForeColor = System.Drawing.Color.Red;
			this.lbFilePath.Location = new System.Drawing.Point(137, 143);
			this.lbFilePath.Name = "lbFilePath";
			this.lbFilePath.Size = new System.Drawing.Size(12, 12);
			this.lbFilePath.TabIndex = 196;
			this.lbFilePath.Text = " ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(12, 142);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 14);
			this.label1.TabIndex = 195;
			this.label1.Text = "收到的文件路径:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(12, 190);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 14);
			this.label2.TabIndex = 194;
			this.label2.Text = "收到的消息：";
			// 
			// lbTcpConnState
			// 
			this.lbTcpConnState.AutoSize = true;
			this.lbTcpConnState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbTcpConnState.ForeColor = System.Drawing.Color.Red;
			this.lbTcpConnState.Location = new System.Drawing.Point(9, 82);
			this.lbTcpConnState.Name = "lbTcpConnState";
			this.lbTcpConnState.Size = new System.Drawing.Size(103, 12);
			this.lbTcpConnState.TabIndex = 192;
			this.lbTcpConnState.Text = "连接状态:未连接";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label5.Location = new System.Drawing.Point(12, 168);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 10);
			this.label5.TabIndex = 191;
			this.label5.Text = "回复的状态值：";
			// 
			// tbStateMsg
			// 
			this.tbStateMsg.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbStateMsg.Location = new System.Drawing.Point(123, 162);
			this.tbStateMsg.Multiline = true;
			this.tbStateMsg.Name = "tbStateMsg";
			this.tbStateMsg.Size = new System.Drawing.Size(110, 22);
			this.tbStateMsg.TabIndex = 190;
			this.tbStateMsg.Text = "1 40 50";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label9.Location = new System.Drawing.Point(8, 42);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(76, 14);
			this.label9.TabIndex = 189;
			this.label9.Text = "TCP端口：";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label10.Location = new System.Drawing.Point(8, 17);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(68, 14);
			this.label10.TabIndex = 188;
			this.label10.Text = "本机IP：";
			// 
			// tbTcpPort
			// 
			this.tbTcpPort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbTcpPort.Location = new System.Drawing.Point(119, 39);
			this.tbTcpPort.Name = "tbTcpPort";
			this.tbTcpPort.Size = new System.Drawing.Size(110, 23);
			this.tbTcpPort.TabIndex = 187;
			this.tbTcpPort.Text = "10055";
			// 
			// tbLocalIP
			// 
			this.tbLocalIP.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbLocalIP.Location = new System.Drawing.Point(119, 14);
			this.tbLocalIP.Name = "tbLocalIP";
			this.tbLocalIP.Size = new System.Drawing.Size(110, 23);
			this.tbLocalIP.TabIndex = 186;
			this.tbLocalIP.Text = "127.0.0.1";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label12.ForeColor = System.Drawing.Color.Red;
			this.label12.Location = new System.Drawing.Point(12, 214);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(0, 12);
			this.label12.TabIndex = 198;
			// 
			// lbMoState1
			// 
			this.lbMoState1.AutoSize = true;
			this.lbMoState1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbMoState1.ForeColor = System.Drawing.Color.Black;
			this.lbMoState1.Location = new System.Drawing.Point(12, 118);
			this.lbMoState1.Name = "lbMoState1";
			this.lbMoState1.Size = new System.Drawing.Size(83, 12);
			this.lbMoState1.TabIndex = 199;
			this.lbMoState1.Text = "收到的指令：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F);
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point(300, 214);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(0, 12);
			this.label3.TabIndex = 200;
			// 
			// FrmServer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(485, 593);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbMoState1);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.lbFilePath);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbTcpConnState);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tbStateMsg);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.tbTcpPort);
			this.Controls.Add(this.tbLocalIP);
			this.Controls.Add(this.btFlash);
			this.Controls.Add(this.btStart);
			this.Controls.Add(this.btStop);
			this.Controls.Add(this.lbMoState);
			this.Controls.Add(this.btBackHome);
			this.Controls.Add(this.btYMovePositive);
			this.Controls.Add(this.btYMoveNegtive);
			this.Controls.Add(this.btXMovePositive);
			this.Controls.Add(this.btXMoveNegtive);
			this.MaximizeBox = false;
			this.Name = "FrmServer";
			this.Text = "RY运动测试客户端";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button btXMoveNegtive;
		private System.Windows.Forms.Button btXMovePositive;
		private System.Windows.Forms.Button btYMoveNegtive;
		private System.Windows.Forms.Button btYMovePositive;
		private System.Windows.Forms.Button btBackHome;
		private System.Windows.Forms.Label lbMoState;
		private System.Windows.Forms.Button btStop;
		private System.Windows.Forms.Button btStart;
		private System.Windows.Forms.Button btFlash;
		private System.Windows.Forms.Label lbFilePath;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lbTcpConnState;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbStateMsg;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox tbTcpPort;
		private System.Windows.Forms.TextBox tbLocalIP;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lbMoState1;
		private System.Windows.Forms.Label label3;
	}
}
