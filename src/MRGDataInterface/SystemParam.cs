/*
 * Keeps one process-wide instance, created when the class initializes, holding the RY software's
 * last reply.
 */
using System;

namespace MRGDataInterface
{
	/// <summary>
	/// 系统参数，进程内唯一
	/// </summary>
	public class SystemParam
	{
		private static SystemParam m_instance = new SystemParam();

		public static SystemParam Create()
		{
			return m_instance;
		}

		/// <summary>
		/// RY打印软件最后回复的状态
		/// </summary>
		public string StatusInformation { get; set; }
	}
}
