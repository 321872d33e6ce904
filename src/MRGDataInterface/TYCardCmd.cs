/*
 * Builds command frames: byte 60 ('<'), the main and minor command bytes, the appended parameter
 * bytes in order, then byte 62 ('>'). For example, main 1 and minor 6 with no parameters give 3C
 * 01 06 3E.
 */
using System;
using System.Collections.Generic;

namespace MRGDataInterface
{
	/// <summary>
	/// 主指令
	/// </summary>
	public enum TYCardCmdMain : byte
	{
		Ctrl = 1
	}

	/// <summary>
	/// 指令帧：'&lt;' 主指令 子指令 参数... '&gt;'
	/// </summary>
	public class TYCardCmd
	{
		private List<byte> m_listParam = new List<byte>();

		public TYCardCmd(byte main, byte minor)
		{
			this.Main = (TYCardCmdMain)main;
			this.Minor = minor;
		}

		public TYCardCmdMain Main { get; }

		public byte Minor { get; }

		public void AppendParam(byte[] param)
		{
			m_listParam.AddRange(param);
		}

		public byte[] GetBytes()
		{
			List<byte> listBytes = new List<byte>();
			listBytes.Add(60);
			listBytes.Add((byte)this.Main);
			listBytes.Add(this.Minor);
			listBytes.AddRange(m_listParam);
			listBytes.Add(62);
			return listBytes.ToArray();
		}
	}
}
