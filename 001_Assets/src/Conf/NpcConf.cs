/*
 * Protocol buffer contract for one NPC row, with five required fields at tags 1 to 5: an int id
 * and strings for the type, model name, standing point and facing. The id is written as a
 * two's-complement varint and is the key ConfigManager uses for the NPC index. The standing point
 * and facing stay as raw text here, with no conversion to vectors or rotations.
 */
namespace Conf {
	using System;
	using ProtoBuf;
	using Assets.Scripts.Core.Config;

	/// <summary>
	/// npc配置
	/// </summary>
	[Serializable, ProtoContract(Name = @"NpcConf")]
  public class NpcConf : IExtensible
  {
    /// <summary>
    /// npc的ID
    /// </summary>
    private int _id;
    /// <summary>
    /// npc的类型
    /// </summary>
    private string _user_name;
    /// <summary>
    /// 模型名称
    /// </summary>
    private string _model_name;
    /// <summary>
    /// 球场站立点
    /// </summary>
    private string _stand_pos;
    /// <summary>
    /// 面朝向
    /// </summary>
    private string _rotation;
    /// <summary>
    /// Keeps fields from a message that this contract does not declare; GetExtensionObject creates
    /// it only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// npc的ID属性
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// npc的类型属性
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

		/// <summary>
		/// 球场站立点属性
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"stand_pos", DataFormat = DataFormat.Default)]
		public string stand_pos
		{
			// Returned as the text that was read; this class does no parsing into coordinates.
			get { return _stand_pos; }
			set { _stand_pos = value; }
		}

		/// <summary>
		/// 面朝向属性
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"rotation", DataFormat = DataFormat.Default)]
		public string rotation
		{
			// Also kept as plain text, so any numeric form has to be derived from the string by
			// the caller.
			get { return _rotation; }
			set { _rotation = value; }
		}
	}
}
