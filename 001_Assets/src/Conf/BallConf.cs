/*
 * Protocol buffer contract for one ball table row: an id, a user type name and a model name, each
 * a required field at tags 1 to 3. ConfigManager indexes ball rows by id, so ids must be unique
 * within the list.
 */
namespace Conf {
	using System;
	using ProtoBuf;
	using Assets.Scripts.Core.Config;

	/// <summary>
	/// 篮球Conf
	/// </summary>
	[Serializable, ProtoContract(Name = @"BallConf")]
  public class BallConf : IExtensible
  {
    /// <summary>
    /// 篮球ID
    /// </summary>
    private int _id;
    /// <summary>
    /// 用户类型
    /// </summary>
    private string _user_name;
    /// <summary>
    /// 模型名称
    /// </summary>
    private string _model_name;
    /// <summary>
    /// Keeps fields read from a message that this contract does not declare; GetExtensionObject
    /// creates it on demand when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// 篮球ID属性
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 用户类型属性
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"user_name", DataFormat = DataFormat.Default)]
		public string user_name
		{
			get { return _user_name; }
			set { _user_name = value; }
		}

		/// <summary>
		/// 模型名称属性
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"model_name", DataFormat = DataFormat.Default)]
		public string model_name
		{
			get { return _model_name; }
			set { _model_name = value; }
		}
	}
}
