namespace Conf {
	using System;
	using ProtoBuf;
	using Assets.Scripts.Core.Config;

	/// <summary>
	/// 球员角色配置
	/// </summary>
	[Serializable, ProtoContract(Name = @"PlayerConf")]
  public class PlayerConf : IExtensible
  {
    /// <summary>
    /// 球员角色ID
    /// </summary>
    private int _id;
    /// <summary>
    /// 球员名称
    /// </summary>
    private string _user_name;
    /// <summary>
    /// 球员职业 –取careerConf表的ID
    /// </summary>
    private int _career;
    /// <summary>
    /// 模型名称
    /// </summary>
    private string _model_name;
    /// <summary>
    /// 缩放
    /// </summary>
    private float _scale;
    /// <summary>
    /// 身高
    /// </summary>
    private float _height;
    /// <summary>
    /// 怒气
    /// </summary>
    private float _base_nl;
    /// <summary>
    /// 盘带
    /// </summary>
    private float _base_pd;
    /// <summary>
    /// 扣篮
    /// </summary>
    private float _base_kl;
    /// <summary>
    /// 盘带速度
    /// </summary>
    private float _base_pdsl;
    /// <summary>
    /// 冲撞速度
    /// </summary>
    private float _base_lxsl;
    /// <summary>
    /// 冲撞图量
    /// </summary>
    private float _base_lxtl;
    /// <summary>
    /// 抢断图量
    /// </summary>
    private float _base_zjtl;
    /// <summary>
    /// 碎步图量
    /// </summary>
    private float _base_sftl;
    /// <summary>
    /// 篮板
    /// </summary>
    private float _base_lb;
    /// <summary>
    /// 盖帽
    /// </summary>
    private float _base_dk;
    /// <summary>
    /// 防守/抢断
    /// </summary>
    private float _base_jq;
    /// <summary>
    /// 传球
    /// </summary>
    private float _base_cq;
    /// <summary>
    /// 对抗
    /// </summary>
    private float _base_dq;
    /// <summary>
    /// 控球
    /// </summary>
    private float _base_kq;
    /// <summary>
    /// 篮下
    /// </summary>
    private float _base_gr;
    /// <summary>
    /// 篮下2分球的命中
    /// </summary>
    private float _base_kgr;
    /// <summary>
    /// 中投
    /// </summary>
    private float _base_gm;
    /// <summary>
    /// 中投2分球的命中
    /// </summary>
    private float _base_kgm;
    /// <summary>
    /// Holds protobuf-net extension data for fields this class does not declare.
    /// </summary>
    private IExtension extensionObject;

		/// <summary>
		/// Lets protobuf-net keep unknown fields from a newer table format instead of dropping
		/// them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// 球员角色ID属性
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			// The id is the key ParseToDict uses, so it must be unique within the player table.
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 球员名称属性
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"user_name", DataFormat = DataFormat.Default)]
		public string user_name
		{
			get { return _user_name; }
			set { _user_name = value; }
		}

		/// <summary>
		/// 球员职业属性
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"career", DataFormat = DataFormat.TwosComplement)]
		public int career
		{
			// Holds a CareerConf id; look it up with GetConfig of CareerConf.
			get { return _career; }
			set { _career = value; }
		}

		/// <summary>
		/// 模型名称属性
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"model_name", DataFormat = DataFormat.Default)]
		public string model_name
		{
			get { return _model_name; }
			set { _model_name = value; }
		}

		/// <summary>
		/// 缩放属性
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"scale", DataFormat = DataFormat.FixedSize)]
		public float scale
		{
			// FixedSize writes floats as 4-byte fixed values; every float stat below uses the same
			// format.
			get { return _scale; }
			set { _scale = value; }
		}

		/// <summary>
		/// 身高属性
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name = @"height", DataFormat = DataFormat.FixedSize)]
		public float height
		{
			// Kept apart from scale, so changing the model size does not change this stat.
			get { return _height; }
			set { _height = value; }
		}

		/// <summary>
		/// 怒气属性
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name = @"base_nl", DataFormat = DataFormat.FixedSize)]
		public float base_nl
		{
			// Field numbers 7 to 24 are the wire tags, so renumbering one breaks tables that are
			// already exported.
			get { return _base_nl; }
			set { _base_nl = value; }
		}

		/// <summary>
		/// 盘带属性
		/// </summary>
		[ProtoMember(8, IsRequired = true, Name = @"base_pd", DataFormat = DataFormat.FixedSize)]
		public float base_pd
		{
			get { return _base_pd; }
			set { _base_pd = value; }
		}

		/// <summary>
		/// 扣篮属性
		/// </summary>
		[ProtoMember(9, IsRequired = true, Name = @"base_kl", DataFormat = DataFormat.FixedSize)]
		public float base_kl
		{
			get { return _base_kl; }
			set { _base_kl = value; }
		}

		/// <summary>
		/// 盘带速度属性
		/// </summary>
		[ProtoMember(10, IsRequired = true, Name = @"base_pdsl", DataFormat = DataFormat.FixedSize)]
		public float base_pdsl
		{
			get { return _base_pdsl; }
			set { _base_pdsl = value; }
		}

		/// <summary>
		/// 冲撞速度属性
		/// </summary>
		[ProtoMember(11, IsRequired = true, Name = @"base_lxsl", DataFormat = DataFormat.FixedSize)]
		public float base_lxsl
		{
			get { return _base_lxsl; }
			set { _base_lxsl = value; }
		}

		/// <summary>
		/// 冲撞图量属性
		/// </summary>
		[ProtoMember(12, IsRequired = true, Name = @"base_lxtl", DataFormat = DataFormat.FixedSize)]
		public float base_lxtl
		{
			get { return _base_lxtl; }
			set { _base_lxtl = value; }
		}

		/// <summary>
		/// 抢断图量属性
		/// </summary>
		[ProtoMember(13, IsRequired = true, Name = @"base_zjtl", DataFormat = DataFormat.FixedSize)]
		public float base_zjtl
		{
			get { return _base_zjtl; }
			set { _base_zjtl = value; }
		}

		/// <summary>
		/// 碎步图量属性
		/// </summary>
		[ProtoMember(14, IsRequired = true, Name = @"base_sftl", DataFormat = DataFormat.FixedSize)]
		public float base_sftl
		{
			get { return _base_sftl; }
			set { _base_sftl = value; }
		}

		/// <summary>
		/// 篮板属性
		/// </summary>
		[ProtoMember(15, IsRequired = true, Name = @"base_lb", DataFormat = DataFormat.FixedSize)]
		public float base_lb
		{
			get { return _base_lb; }
			set { _base_lb = value; }
		}

		/// <summary>
		/// 盖帽属性
		/// </summary>
		[ProtoMember(16, IsRequired = true, Name = @"base_dk", DataFormat = DataFormat.FixedSize)]
		public float base_dk
		{
			get { return _base_dk; }
			set { _base_dk = value; }
		}

		/// <summary>
		/// 防守/抢断属性
		/// </summary>
		[ProtoMember(17, IsRequired = true, Name = @"base_jq", DataFormat = DataFormat.FixedSize)]
		public float base_jq
		{
			get { return _base_jq; }
			set { _base_jq = value; }
		}

		/// <summary>
		/// 传球属性
		/// </summary>
		[ProtoMember(18, IsRequired = true, Name = @"base_cq", DataFormat = DataFormat.FixedSize)]
		public float base_cq
		{
			get { return _base_cq; }
			set { _base_cq = value; }
		}

		/// <summary>
		/// 对抗属性
		/// </summary>
		[ProtoMember(19, IsRequired = true, Name = @"base_dq", DataFormat = DataFormat.FixedSize)]
		public float base_dq
		{
			get { return _base_dq; }
			set { _base_dq = value; }
		}

		/// <summary>
		/// 控球属性
		/// </summary>
		[ProtoMember(20, IsRequired = true, Name = @"base_kq", DataFormat = DataFormat.FixedSize)]
		public float base_kq
		{
			get { return _base_kq; }
			set { _base_kq = value; }
		}

		/// <summary>
		/// 篮下属性
		/// </summary>
		[ProtoMember(21, IsRequired = true, Name = @"base_gr", DataFormat = DataFormat.FixedSize)]
		public float base_gr
		{
			// Each range stat below has a paired hit-rate field, as gr goes with kgr.
			get { return _base_gr; }
			set { _base_gr = value; }
		}

		/// <summary>
		/// 篮下2分球的命中属性
		/// </summary>
		[ProtoMember(22, IsRequired = true, Name = @"base_kgr", DataFormat = DataFormat.FixedSize)]
		public float base_kgr
		{
			get { return _base_kgr; }
			set { _base_kgr = value; }
		}

		/// <summary>
		/// 中投属性
		/// </summary>
		[ProtoMember(23, IsRequired = true, Name = @"base_gm", DataFormat = DataFormat.FixedSize)]
		public float base_gm
		{
			// The mid-range stat is paired with kgm, in the same way.
			get { return _base_gm; }
			set { _base_gm = value; }
		}

		/// <summary>
		/// 中投2分球的命中属性
		/// </summary>
		[ProtoMember(24, IsRequired = true, Name = @"base_kgm", DataFormat = DataFormat.FixedSize)]
		public float base_kgm
		{
			get { return _base_kgm; }
			set { _base_kgm = value; }
		}
	}
}
