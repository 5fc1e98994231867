using System;

/// <summary>
/// 配置列表基类
/// </summary>
namespace Assets.Scripts.Core.Config
{
	/// <summary>
	/// Base class for rows parsed from comma-separated text instead of protobuf.
	/// </summary>
	public class ConfigBase
	{
		///ID
		public int id;
		///该Excel的某一行，以逗号分割。比如1，Name，201
		public string[] contentArr;


		/// <summary>
		/// 解析Config
		/// </summary>
		/// <param name="content">逗号分割的字符串。比如：1，Name，201</param>
		public virtual void Parse(string content)
		{
			// Splits on every comma, so a field cannot itself contain a comma.
			this.contentArr = content.Split(new char[] { ',' });
			// A non-numeric first field throws FormatException here.
			this.id = int.Parse(this.contentArr[0]);//注意，此处为容错处理，用contentArr[0]来解析，而不是用subclass里的id来解析。因为C#和lua导出工具不同
		}
	}
}
