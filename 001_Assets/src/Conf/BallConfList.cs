/*
 * Protocol buffer wrapper that carries every ball row in repeated field 1; ConfigManager reads
 * list to build its id index.
 */
namespace Conf {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using Assets.Scripts.Core.Config;

	/// <summary>
	/// 篮球配置列表传输
	/// </summary>
	[Serializable, ProtoContract(Name = @"BallConfList")]
  public class BallConfList : IExtensible
  {

    private IExtension extensionObject;

    /// <summary>
    /// Starts as an empty list, so a message with no rows still gives a Count of zero.
    /// </summary>
    private List<Conf.BallConf> _list = new List<Conf.BallConf>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// 列表
		/// </summary>
		[ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
		public List<Conf.BallConf> list
		{
			get { return _list; }
			set { _list = value; }
		}
	}
}
