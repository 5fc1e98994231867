/*
 * Describes one row of a configuration table for protobuf-net, plus a wrapper that holds a list of
 * such rows. Each of the twenty row properties is bound to a fixed field number. Integers are
 * written as varints and floats as 4-byte fixed values. Both classes implement IExtensible, so
 * fields they do not declare are kept in an extension object instead of being lost.
 */
namespace Conf
{
    /// <summary>
    /// The contract name is the message name protobuf-net uses. The binary form depends only on the
    /// field numbers, not on C# member names.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayeraiagentConf")]
    public class PlayeraiagentConf : global::ProtoBuf.IExtensible
    {
        private int _id;
        /// <summary>
        /// The field number, not the property name, identifies the value on the wire, so
        /// renumbering a member breaks data already encoded. IsRequired makes protobuf-net write
        /// the field even when it holds the default 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            // Plain field-backed accessors with no range check; protobuf-net reads and writes
            // through the properties.
            get { return _id; }
            set { _id = value; }
        }
        private int _base_hid;
        /// <summary>
        /// TwosComplement encodes a plain varint: small non-negative values take one or two bytes,
        /// while a negative int takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"base_hid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int base_hid
        {
            get { return _base_hid; }
            set { _base_hid = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private float _min_rand_dist;
        /// <summary>
        /// FixedSize writes every float as exactly four bytes whatever its value. Fields 4 to 18
        /// all share this float layout and differ only in number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"min_rand_dist", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float min_rand_dist
        {
            get { return _min_rand_dist; }
            set { _min_rand_dist = value; }
        }
        private float _max_rand_dist;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"max_rand_dist", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float max_rand_dist
        {
            get { return _max_rand_dist; }
            set { _max_rand_dist = value; }
        }
        private float _max_rand_angle;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"max_rand_angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float max_rand_angle
        {
            get { return _max_rand_angle; }
            set { _max_rand_angle = value; }
        }
        private float _rand_move_rate;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"rand_move_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float rand_move_rate
        {
            get { return _rand_move_rate; }
            set { _rand_move_rate = value; }
        }
        private float _ball_move_rate;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"ball_move_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float ball_move_rate
        {
            get { return _ball_move_rate; }
            set { _ball_move_rate = value; }
        }
        private float _dive_rate;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"dive_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float dive_rate
        {
            get { return _dive_rate; }
            set { _dive_rate = value; }
        }
        private float _hold_shoot_rate;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"hold_shoot_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float hold_shoot_rate
        {
            get { return _hold_shoot_rate; }
            set { _hold_shoot_rate = value; }
        }
        private float _hold_pass_rate;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"hold_pass_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float hold_pass_rate
        {
            get { return _hold_pass_rate; }
            set { _hold_pass_rate = value; }
        }
        private float _free_shoot_rate;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"free_shoot_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float free_shoot_rate
        {
            get { return _free_shoot_rate; }
            set { _free_shoot_rate = value; }
        }
        private float _free_dunk_rate;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"free_dunk_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float free_dunk_rate
        {
            get { return _free_dunk_rate; }
            set { _free_dunk_rate = value; }
        }
        private float _break_rate;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"break_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float break_rate
        {
            get { return _break_rate; }
            set { _break_rate = value; }
        }
        private float _inter_pass_rate;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"inter_pass_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float inter_pass_rate
        {
            get { return _inter_pass_rate; }
            set { _inter_pass_rate = value; }
        }
        private float _inter_shoot_rate;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"inter_shoot_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float inter_shoot_rate
        {
            get { return _inter_shoot_rate; }
            set { _inter_shoot_rate = value; }
        }
        private float _inter_dunk_rate;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"inter_dunk_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float inter_dunk_rate
        {
            get { return _inter_dunk_rate; }
            set { _inter_dunk_rate = value; }
        }
        private float _inter_steal_rate;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"inter_steal_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float inter_steal_rate
        {
            get { return _inter_steal_rate; }
            set { _inter_steal_rate = value; }
        }
        /// <summary>
        /// Fields 19 and 20 return to TwosComplement ints like fields 1 to 3, so a negative value
        /// here also costs ten bytes on the wire.
        /// </summary>
        private int _rand_move_wait;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"rand_move_wait", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rand_move_wait
        {
            get { return _rand_move_wait; }
            set { _rand_move_wait = value; }
        }
        private int _idle_wait;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"idle_wait", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int idle_wait
        {
            get { return _idle_wait; }
            set { _idle_wait = value; }
        }
        /// <summary>
        /// Storage for fields read from the wire that this class does not declare.
        /// Extensible.GetExtensionObject creates it only when createIfMissing is true and otherwise
        /// returns what exists, possibly null, so unknown data survives a read and re-write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps the rows as one message, so a whole table can be stored as a single protobuf payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayeraiagentConfList")]
    public class PlayeraiagentConfList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as an empty list, so reading a payload with no rows yields an empty list rather
        /// than null. Each row encoded under field 1 becomes one element, in order.
        /// </summary>
        private global::System.Collections.Generic.List<global::Conf.PlayeraiagentConf> _list = new global::System.Collections.Generic.List<global::Conf.PlayeraiagentConf>();
        /// <summary>
        /// Not required and not packed: each row is written as its own length-delimited entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Conf.PlayeraiagentConf> list
        {
            get { return _list; }
            set { _list = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same unknown-field storage as in PlayeraiagentConf, so wrapper fields not declared here
        /// are kept too.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
