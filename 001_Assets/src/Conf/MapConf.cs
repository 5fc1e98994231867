/*
 * Protocol buffer contract for one map row, with seven required fields at tags 1 to 7. The id and
 * player count are ints, the map name, map type, AI type and player list are strings, and there is
 * one bool network flag. ConfigManager indexes map rows by id. The string fields are kept exactly
 * as read, and this class parses none of them.
 */
namespace Conf {
	using System;
	using ProtoBuf;
	using Assets.Scripts.Core.Config;

	/// <summary>
	/// map配置
	/// </summary>
	[Serializable, ProtoContract(Name = @"MapConf")]
  public class MapConf : IExtensible
  {
    /// <summary>
    /// 地图id
    /// </summary>
    private int _id;
    /// <summary>
    /// 地图名称
    /// </summary>
    private string _map_name;
    /// <summary>
    /// 地图类型
    /// </summary>
    private string _map_type;
    /// <summary>
    /// 玩家数量
    /// </summary>
    private int _player_num;
    /// <summary>
    /// 是否需要网络
    /// </summary>
    private bool _need_sync;
    /// <summary>
    /// AI类型
    /// </summary>
    private string _ai_type;
    /// <summary>
    /// 玩家列表
    /// </summary>
    private string _player_list;
    /// <summary>
    /// Holds fields from a message that the seven declared tags do not cover; it is created lazily
    /// through GetExtensionObject.
    /// </summary>
    private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// 地图id属性
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 地图名称属性
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"map_name", DataFormat = DataFormat.Default)]
		public string map_name
		{
			get { return _map_name; }
			set { _map_name = value; }
		}

		/// <summary>
		/// 地图类型属性
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"map_type", DataFormat = DataFormat.Default)]
		public string map_type
		{
			get { return _map_type; }
			set { _map_type = value; }
		}

		/// <summary>
		/// 玩家数量属性
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"player_num", DataFormat = DataFormat.TwosComplement)]
		public int player_num
		{
			// Encoded as a two's-complement varint, so a negative count would be written as ten
			// bytes.
			get { return _player_num; }
			set { _player_num = value; }
		}

		/// <summary>
		/// 是否需要网络属性
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"need_sync", DataFormat = DataFormat.Default)]
		public bool need_sync
		{
			// With DataFormat.Default a bool is written as a varint 0 or 1.
			get { return _need_sync; }
			set { _need_sync = value; }
		}

		/// <summary>
		/// AI类型属性
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name = @"ai_type", DataFormat = DataFormat.Default)]
		public string ai_type
		{
			get { return _ai_type; }
			set { _ai_type = value; }
		}

		/// <summary>
		/// 玩家列表属性
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name = @"player_list", DataFormat = DataFormat.Default)]
		public string player_list
		{
			// Stored as a single string; this class does not split it into separate entries.
			get { return _player_list; }
			set { _player_list = value; }
		}
	}
}
