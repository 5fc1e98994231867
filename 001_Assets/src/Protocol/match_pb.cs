#pragma warning disable CS1591, CS0612
namespace Protocol
{
    /// <summary>
    /// Command ids of the match protocol. Each id is the number of its cs_/sc_ class, since
    /// SocketManager decodes an incoming id N as Protocol.sc_N.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"cs_cmd")]
    public enum cs_cmd
    {
        /// <summary>
        /// The heartbeat id stands apart at 10001, and the match ids run from 10310 to 10355 with
        /// gaps. The values are sparse, so an arbitrary incoming number has to be tested with
        /// Enum.IsDefined rather than a range check.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdHeartBeat")]
        CsCmdHeartBeat = 10001,
        /// <summary>
        /// Id 10310 has a body in both directions: cs_10310 carries an int type, and sc_10310
        /// carries a map_id.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdChangeRoom")]
        CsCmdChangeRoom = 10310,
        /// <summary>
        /// Id 10315 has only an sc_ body, holding a captain_id and a unit_list of UnitInfo.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdAddPlayer")]
        CsCmdAddPlayer = 10315,
        /// <summary>
        /// Id 10316 has only an sc_ body, holding a captain_id and a single player_id.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdRemovePlayerInRoom")]
        CsCmdRemovePlayerInRoom = 10316,
        /// <summary>
        /// Id 10321 has only an sc_ body, holding a unit_list of UnitInfo without a captain.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchList")]
        CsCmdMatchList = 10321,
        /// <summary>
        /// Id 10322 has only an sc_ body, holding a uint seed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchStart")]
        CsCmdMatchStart = 10322,
        /// <summary>
        /// Id 10323 has only a cs_ body, and that body has no fields.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchLoadComplete")]
        CsCmdMatchLoadComplete = 10323,
        /// <summary>
        /// Id 10324 differs by direction: cs_10324 wraps one UnitState, while sc_10324 carries a
        /// list of them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchPlayerState")]
        CsCmdMatchPlayerState = 10324,
        /// <summary>
        /// Id 10325 wraps one BallState in both directions.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchBallState")]
        CsCmdMatchBallState = 10325,
        /// <summary>
        /// Id 10326 differs by direction: cs_10326 holds a location, and sc_10326 adds the rs
        /// result to that location.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchPickup")]
        CsCmdMatchPickup = 10326,
        /// <summary>
        /// Id 10327 has only a cs_ body, and that body has no fields.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchPickupSuccess")]
        CsCmdMatchPickupSuccess = 10327,
        /// <summary>
        /// Id 10328 has only an sc_ body, wrapping one MatchState.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchState")]
        CsCmdMatchState = 10328,
        /// <summary>
        /// Id 10329 has only an sc_ body, holding an end_time.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchStartBall")]
        CsCmdMatchStartBall = 10329,
        /// <summary>
        /// Id 10330 carries a single location in both directions.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdReboundResult")]
        CsCmdReboundResult = 10330,
        /// <summary>
        /// Id 10331 has only a cs_ body, holding an int type.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdScoreResult")]
        CsCmdScoreResult = 10331,
        /// <summary>
        /// Id 10332 has only a cs_ body, holding a location.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchFloorBall")]
        CsCmdMatchFloorBall = 10332,
        /// <summary>
        /// Id 10333 has only an sc_ body, which has the most fields of any body here: location,
        /// type and three long times.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchHoldChange")]
        CsCmdMatchHoldChange = 10333,
        /// <summary>
        /// Id 10334 has only an sc_ body, and that body has no fields.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchResult")]
        CsCmdMatchResult = 10334,
        /// <summary>
        /// Id 10335 carries a single location in both directions.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdChipoutResult")]
        CsCmdChipoutResult = 10335,
        /// <summary>
        /// Id 10336 has only a cs_ body, and that body has no fields.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchResetRoundTime")]
        CsCmdMatchResetRoundTime = 10336,
        /// <summary>
        /// Id 10351 has only a cs_ body, and that body has no fields.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdMatchLeavePve")]
        CsCmdMatchLeavePve = 10351,
        /// <summary>
        /// Id 10353 has only an sc_ body, holding a location.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdPlayerOffLine")]
        CsCmdPlayerOffLine = 10353,
        /// <summary>
        /// Id 10354 has only an sc_ body, holding a repeated list of int locations.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdChangeHostLocation")]
        CsCmdChangeHostLocation = 10354,
        /// <summary>
        /// Id 10355 has only an sc_ body, holding a location.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CsCmdPlayerOnLine")]
        CsCmdPlayerOnLine = 10355
    }

    /// <summary>
    /// sc_10333.type values named in code: 2 after a missed shot, 4 after a score.
    /// 1 (hold timeout) and 3 (holder switch) are written as literals by their callers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"HoldChangeType")]
    public enum HoldChangeType
    {
        /// <summary>
        /// Casting 1 or 3 to HoldChangeType gives a value with no name. A switch over this enum
        /// needs a default branch to reach those values, and ToString on them returns just the
        /// digits.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"OFFENSE")]
        OFFENSE = 2,
        /// <summary>
        /// sc_10333.type is declared int, not HoldChangeType, so protobuf-net never maps it through
        /// this enum. A comparison needs a cast, as in type == (int)HoldChangeType.POINT.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"POINT")]
        POINT = 4
    }

    /// <summary>
    /// Holds two floats, each written as a fixed 32-bit value. Each field costs one key byte plus
    /// four data bytes, so a ProtoVec2 body is always 10 bytes. Both members are required, so a
    /// zero is written rather than skipped.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoVec2")]
    public class ProtoVec2 : global::ProtoBuf.IExtensible
    {
        private float _x;
        /// <summary>
        /// The number 1, not the Name, identifies x on the wire. Renaming the property keeps the
        /// format compatible, but renumbering it does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }
        private float _y;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y; }
            set { _y = value; }
        }
        /// <summary>
        /// This field stays null until protobuf-net calls GetExtensionObject with createIfMissing
        /// set to true. A message whose fields are all known therefore allocates no extension
        /// storage. The same pattern repeats in every class below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is implemented explicitly, so the method can only be reached through an IExtensible
        /// reference and does not appear on ProtoVec2 itself.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same layout as ProtoVec2, with z added as field 3. Three fields of one key byte plus
    /// four bytes each make a 15-byte body. When embedded in another message, this body is prefixed
    /// with the outer field's key and a one-byte length.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoVec3")]
    public class ProtoVec3 : global::ProtoBuf.IExtensible
    {
        private float _x;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }
        private float _y;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y; }
            set { _y = value; }
        }
        private float _z;
        /// <summary>
        /// z uses the next free number, 3. Any field added later must take a new number and never
        /// reuse one, or older payloads would be read into the wrong property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float z
        {
            get { return _z; }
            set { _z = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One player of a match. is_ai is 0 for a human, else the location of the client that runs
    /// the AI; ai_id 0 means the AI config follows from conf_id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnitInfo")]
    public class UnitInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Written as a plain varint. A non-negative id takes at most 9 bytes, while any negative
        /// value always takes 10.
        /// </summary>
        private long _player_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        /// <summary>
        /// Required: protobuf-net writes it even when it is 0, so a location of 0 stays
        /// distinguishable on the wire from an absent field.
        /// </summary>
        private int _location;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// conf_id is required in the same way, so it is always written, even when it is 0.
        /// </summary>
        private int _conf_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"conf_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int conf_id
        {
            get { return _conf_id; }
            set { _conf_id = value; }
        }
        /// <summary>
        /// This field is optional. protobuf-net leaves it off the wire when it equals the
        /// DefaultValue. When field 4 is missing on read, the initializer's value stays in place,
        /// so the property never comes back null from a decode.
        /// </summary>
        private string _nick_name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nick_name
        {
            get { return _nick_name; }
            set { _nick_name = value; }
        }
        /// <summary>
        /// A uint with TwosComplement is an unsigned varint, so values up to 127 take one byte and
        /// values up to 16383 take two.
        /// </summary>
        private uint _is_ai;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"is_ai", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint is_ai
        {
            get { return _is_ai; }
            set { _is_ai = value; }
        }
        /// <summary>
        /// This field is optional with a default of 0. A zero ai_id is not written, and a message
        /// without field 6 reads back as 0, so the two cases cannot be told apart.
        /// </summary>
        private int _ai_id;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ai_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int ai_id
        {
            get { return _ai_id; }
            set { _ai_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// time is a millisecond timestamp; act_type a PlayerActionType.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnitState")]
    public class UnitState : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// time is a millisecond count stored as a varint. A value around 1.5e12 needs 41 bits, so
        /// it takes six varint bytes.
        /// </summary>
        private long _time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        private int _location;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// act_type is stored as a raw int rather than as an enum type. protobuf-net therefore
        /// passes any number through unchecked, and matching it against PlayerActionType is left to
        /// the reader.
        /// </summary>
        private int _act_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"act_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int act_type
        {
            get { return _act_type; }
            set { _act_type = value; }
        }
        /// <summary>
        /// speed is a float written as four fixed bytes plus its key.
        /// </summary>
        private float _speed;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        /// <summary>
        /// dir is an optional sub-message with a default of null. When it is null it is left out,
        /// and a payload without field 5 decodes to null, so readers must check dir before using
        /// it.
        /// </summary>
        private ProtoVec2 _dir = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoVec2 dir
        {
            get { return _dir; }
            set { _dir = value; }
        }
        /// <summary>
        /// pos follows the same rule as dir: a null pos is left out, and a missing pos decodes as
        /// null, so readers must null-check it.
        /// </summary>
        private ProtoVec3 _pos = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoVec3 pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// anim_state is optional with an initializer, so a payload without field 7 keeps that
        /// initial value rather than null.
        /// </summary>
        private string _anim_state = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"anim_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string anim_state
        {
            get { return _anim_state; }
            set { _anim_state = value; }
        }
        /// <summary>
        /// mark_unit_location is required, so it is written on every send, even when it is 0.
        /// </summary>
        private int _mark_unit_location;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"mark_unit_location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mark_unit_location
        {
            get { return _mark_unit_location; }
            set { _mark_unit_location = value; }
        }
        /// <summary>
        /// power is a required int, written as a varint. Negative values take 10 bytes.
        /// </summary>
        private int _power;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// ball_act is a BallActionType, p_act_type the holder's PlayerActionType; times in ms.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BallState")]
    public class BallState : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// time follows the same millisecond varint form as UnitState.time.
        /// </summary>
        private long _time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// ball_act is a raw int, unchecked against BallActionType during a read.
        /// </summary>
        private int _ball_act;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ball_act", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ball_act
        {
            get { return _ball_act; }
            set { _ball_act = value; }
        }
        /// <summary>
        /// pos is optional with a default of null, so it decodes as null when absent and must be
        /// null-checked.
        /// </summary>
        private ProtoVec3 _pos = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoVec3 pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// force is another optional ProtoVec3, so a BallState may carry pos, force and end_pos in
        /// any combination.
        /// </summary>
        private ProtoVec3 _force = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"force", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoVec3 force
        {
            get { return _force; }
            set { _force = value; }
        }
        /// <summary>
        /// pass_type is required, so it is written even when it is 0.
        /// </summary>
        private int _pass_type;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pass_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pass_type
        {
            get { return _pass_type; }
            set { _pass_type = value; }
        }
        /// <summary>
        /// p_location is a required int, written on every send.
        /// </summary>
        private int _p_location;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"p_location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int p_location
        {
            get { return _p_location; }
            set { _p_location = value; }
        }
        /// <summary>
        /// p_act_type is a raw int holding the holder's action, stored independently of
        /// UnitState.act_type.
        /// </summary>
        private int _p_act_type;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"p_act_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int p_act_type
        {
            get { return _p_act_type; }
            set { _p_act_type = value; }
        }
        /// <summary>
        /// to_p_location is required, so a pass target is written even when it is 0.
        /// </summary>
        private int _to_p_location;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"to_p_location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int to_p_location
        {
            get { return _to_p_location; }
            set { _to_p_location = value; }
        }
        /// <summary>
        /// is_success is a bool written as a one-byte varint of 0 or 1. It is required, so false is
        /// still sent.
        /// </summary>
        private bool _is_success;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"is_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_success
        {
            get { return _is_success; }
            set { _is_success = value; }
        }
        /// <summary>
        /// is_three_point uses the same encoding: one byte, always written, false included.
        /// </summary>
        private bool _is_three_point;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"is_three_point", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_three_point
        {
            get { return _is_three_point; }
            set { _is_three_point = value; }
        }
        /// <summary>
        /// end_time is in milliseconds like time, so end_time - time gives a duration in ms. For
        /// example, 1500000900 - 1500000000 = 900.
        /// </summary>
        private long _end_time;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        /// <summary>
        /// end_pos is optional with a default of null. It is left off the wire when unset and
        /// decodes as null when absent.
        /// </summary>
        private ProtoVec3 _end_pos = null;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"end_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoVec3 end_pos
        {
            get { return _end_pos; }
            set { _end_pos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// match_act is a MatchActType.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchState")]
    public class MatchState : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// score_blue and score_red are both required ints, so a score of 0 is still written.
        /// </summary>
        private int _score_blue;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"score_blue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score_blue
        {
            get { return _score_blue; }
            set { _score_blue = value; }
        }
        /// <summary>
        /// score_red sits at field 2, right after score_blue.
        /// </summary>
        private int _score_red;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"score_red", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score_red
        {
            get { return _score_red; }
            set { _score_red = value; }
        }
        /// <summary>
        /// match_act is a raw int, read back unchecked against MatchActType.
        /// </summary>
        private int _match_act;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"match_act", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int match_act
        {
            get { return _match_act; }
            set { _match_act = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one required int type at field 1. For type 1, the body is the two bytes 0x08 0x01.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10310")]
    public class cs_10310 : global::ProtoBuf.IExtensible
    {
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one required map_id. Values from 128 to 16383 take two varint bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10310")]
    public class sc_10310 : global::ProtoBuf.IExtensible
    {
        private int _map_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The captain and the list of players are sent together in a single body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10315")]
    public class sc_10315 : global::ProtoBuf.IExtensible
    {
        private long _captain_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"captain_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long captain_id
        {
            get { return _captain_id; }
            set { _captain_id = value; }
        }
        /// <summary>
        /// The list is readonly and getter-only, so protobuf-net fills this instance rather than
        /// replacing it. A fresh object starts empty, while merging a second payload into the same
        /// object appends entries. An empty list writes nothing, so an empty list and an absent one
        /// decode the same.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnitInfo> _unit_list = new global::System.Collections.Generic.List<UnitInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"unit_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnitInfo> unit_list
        {
            get { return _unit_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds two required longs: the captain id and the player id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10316")]
    public class sc_10316 : global::ProtoBuf.IExtensible
    {
        private long _captain_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"captain_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long captain_id
        {
            get { return _captain_id; }
            set { _captain_id = value; }
        }
        private long _player_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same list rules as sc_10315.unit_list, but at field 1 and with no captain.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10321")]
    public class sc_10321 : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<UnitInfo> _unit_list = new global::System.Collections.Generic.List<UnitInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"unit_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnitInfo> unit_list
        {
            get { return _unit_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one required seed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10322")]
    public class sc_10322 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// seed is a uint varint, so values at or above 2^28 take five bytes.
        /// </summary>
        private uint _seed;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// With no fields, the body serializes to zero bytes. The command id alone carries the meaning.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10323")]
    public class cs_10323 : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one UnitState as a length-prefixed sub-message at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10324")]
    public class cs_10324 : global::ProtoBuf.IExtensible
    {
        private UnitState _unit_state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unit_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UnitState unit_state
        {
            get { return _unit_state; }
            set { _unit_state = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A repeated list of UnitState, each item written as its own length-prefixed entry under field
    /// 1. Decoding into a reused instance appends to the list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10324")]
    public class sc_10324 : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<UnitState> _unit_state_list = new global::System.Collections.Generic.List<UnitState>();
        [global::ProtoBuf.ProtoMember(1, Name=@"unit_state_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnitState> unit_state_list
        {
            get { return _unit_state_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// cs_10325 and sc_10325 have the same contract, so bytes written from one decode as the other.
    /// They are still separate types, and the direction decides which one to build.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10325")]
    public class cs_10325 : global::ProtoBuf.IExtensible
    {
        private BallState _ball_state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ball_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BallState ball_state
        {
            get { return _ball_state; }
            set { _ball_state = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same layout as cs_10325: one BallState at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10325")]
    public class sc_10325 : global::ProtoBuf.IExtensible
    {
        private BallState _ball_state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ball_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BallState ball_state
        {
            get { return _ball_state; }
            set { _ball_state = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one location at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10326")]
    public class cs_10326 : global::ProtoBuf.IExtensible
    {
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// rs is 1 when the pickup is granted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10326")]
    public class sc_10326 : global::ProtoBuf.IExtensible
    {
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// rs is a required int. It is written even when it is 0, so a zero result is sent
        /// explicitly.
        /// </summary>
        private int _rs;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rs
        {
            get { return _rs; }
            set { _rs = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// With no fields, the body is empty on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10327")]
    public class cs_10327 : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one MatchState as a length-prefixed sub-message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10328")]
    public class sc_10328 : global::ProtoBuf.IExtensible
    {
        private MatchState _match_state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"match_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MatchState match_state
        {
            get { return _match_state; }
            set { _match_state = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one required end_time at field 1, in milliseconds like the other time fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10329")]
    public class sc_10329 : global::ProtoBuf.IExtensible
    {
        private long _end_time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one location. Its layout matches sc_10330, field for field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10330")]
    public class cs_10330 : global::ProtoBuf.IExtensible
    {
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same single-field layout as cs_10330.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10330")]
    public class sc_10330 : global::ProtoBuf.IExtensible
    {
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type is 1 for a made shot, 0 for a miss.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10331")]
    public class cs_10331 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// type is required, so a miss (0) is still written as the two bytes 0x08 0x00.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one required location at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10332")]
    public class cs_10332 : global::ProtoBuf.IExtensible
    {
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type as HoldChangeType (1 timeout, 2 missed shot, 3 holder switch, 4 score). all_time is the
    /// match time left in ms; end_time and curr_time are millisecond timestamps.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10333")]
    public class sc_10333 : global::ProtoBuf.IExtensible
    {
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// type is read as a raw int, so values outside 1 to 4 pass through unchecked.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private long _all_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"all_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long all_time
        {
            get { return _all_time; }
            set { _all_time = value; }
        }
        /// <summary>
        /// end_time and curr_time share the same unit, so end_time - curr_time gives milliseconds.
        /// For example, 1500012000 - 1500000000 = 12000.
        /// </summary>
        private long _end_time;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        /// <summary>
        /// curr_time is required, so it is written even when it is 0.
        /// </summary>
        private long _curr_time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"curr_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long curr_time
        {
            get { return _curr_time; }
            set { _curr_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The match is over; it carries no fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10334")]
    public class sc_10334 : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one location. Its layout matches sc_10335.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10335")]
    public class cs_10335 : global::ProtoBuf.IExtensible
    {
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same single-field layout as cs_10335.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10335")]
    public class sc_10335 : global::ProtoBuf.IExtensible
    {
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// With no fields, the body is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10336")]
    public class cs_10336 : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// With no fields, the body is empty, and the id alone is sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10351")]
    public class cs_10351 : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one required location at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10353")]
    public class sc_10353 : global::ProtoBuf.IExtensible
    {
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The locations whose AI this client now runs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10354")]
    public class sc_10354 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This repeated field is not marked IsPacked, so each entry is written with its own key.
        /// The locations 1, 2 and 3 take 0x08 plus one byte each, for 6 bytes in total. The list is
        /// getter-only, so decoding into a reused instance appends.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _location = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> location
        {
            get { return _location; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10355")]
    public class sc_10355 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds one required location at field 1, with the same layout as sc_10353.
        /// </summary>
        private int _location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int location
        {
            get { return _location; }
            set { _location = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
