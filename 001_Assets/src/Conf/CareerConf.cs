/*
 * Protocol buffer contract for one career row, with a required int id at tag 1 and required name
 * and icon strings at tags 2 and 3. The id is written as a two's-complement varint, so a negative
 * id takes ten bytes. ConfigManager keys the career index by this id.
 */
namespace Conf {
	using System;
	using ProtoBuf;
	using Assets.Scripts.Core.Config;

	/// <summary>
	/// 职业配置
	/// </summary>
	[Serializable, ProtoContract(Name = @"CareerConf")]
  public class CareerConf : IExtensible
  {
    /// <summary>
    /// 球员角色职业ID
    /// </summary>
    private int _id;
    /// <summary>
    /// 职业名称
    /// </summary>
    private string _name;
    /// <summary>
    /// 职业图标
    /// </summary>
    private string _icon;
    /// <summary>
    /// Holds unknown fields met while reading; GetExtensionObject creates it only when asked to.
    /// </summary>
    private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// 球员角色职业ID属性
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 职业名称属性
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// 职业图标属性
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"icon", DataFormat = DataFormat.Default)]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
	}
}
