/*
 * Protocol buffer contract for one row of a shared name and value table, with a required id, name
 * and value at tags 1 to 3. IsRequired makes protobuf-net write each field even when it holds its
 * default. Rows are fetched by id through ConfigManager.GetConfig.
 */
namespace Conf {
	using System;
	using ProtoBuf;
	using Assets.Scripts.Core.Config;

	/// <summary>
	/// 常用配置表
	/// </summary>
	[Serializable, ProtoContract(Name = @"CommonConf")]
  public class CommonConf : IExtensible
  {
    /// <summary>
    /// 服务条款的unity
    /// </summary>
    private int _id;
    /// <summary>
    /// 客户端本地存储Key自己定义
    /// </summary>
    private string _name;
    /// <summary>
    /// 值
    /// </summary>
    private string _value;
    /// <summary>
    /// Stores fields that are not declared here; passing it by ref lets the helper save a newly
    /// created extension into it.
    /// </summary>
    private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// 服务条款的unity属性
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 客户端本地存储Key自己定义属性
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// 值属性
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"value", DataFormat = DataFormat.Default)]
		public string value
		{
			get { return _value; }
			// Inside the setter, value is the implicit parameter and hides the property of the
			// same name, so the incoming value is what gets stored.
			set { _value = value; }
		}
	}
}
