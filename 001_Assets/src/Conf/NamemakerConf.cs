/*
 * Protocol buffer contract for one name-maker row, with a required int id and required prefix and
 * suffix strings at tags 1 to 3. ConfigManager indexes these rows by id, so a repeated id in the
 * list makes ParseToDict throw.
 */
namespace Conf {
	using System;
	using ProtoBuf;
	using Assets.Scripts.Core.Config;

	/// <summary>
	/// 用户名配置
	/// </summary>
	[Serializable, ProtoContract(Name = @"NamemakerConf")]
  public class NamemakerConf : IExtensible
  {
    /// <summary>
    /// 角色ID
    /// </summary>
    private int _id;
    /// <summary>
    /// 前缀
    /// </summary>
    private string _prefix_name;
    /// <summary>
    /// 后缀
    /// </summary>
    private string _suffix_name;
    /// <summary>
    /// Collects any fields not declared here during reading; passing it by ref lets Extensible
    /// store a newly created extension into it.
    /// </summary>
    private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// 角色ID属性
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 前缀属性
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"prefix_name", DataFormat = DataFormat.Default)]
		public string prefix_name
		{
			get { return _prefix_name; }
			set { _prefix_name = value; }
		}

		/// <summary>
		/// 后缀属性
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"suffix_name", DataFormat = DataFormat.Default)]
		public string suffix_name
		{
			get { return _suffix_name; }
			set { _suffix_name = value; }
		}
	}
}
