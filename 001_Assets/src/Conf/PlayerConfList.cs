/*
 * Protocol buffer wrapper for the player table that carries every player row in repeated field 1;
 * ConfigManager indexes it by row id.
 */
namespace Conf {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using Assets.Scripts.Core.Config;

	/// <summary>
	/// 球员角色配置列表传输
	/// </summary>
	[Serializable, ProtoContract(Name = @"PlayerConfList")]
  public class PlayerConfList : IExtensible
  {

    private IExtension extensionObject;

    private List<Conf.PlayerConf> _list = new List<Conf.PlayerConf>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// Tag 1 is not marked required, so an empty list is simply left out of the written
		/// message.
		/// </summary>
		[ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
		public List<Conf.PlayerConf> list
		{
			get { return _list; }
			set { _list = value; }
		}
	}
}
