#pragma warning disable CS1591, CS0612
namespace Protocol
{
    /// <summary>
    /// Has no fields, so an instance encodes to zero bytes unless unknown fields were read into it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10001")]
    public class cs_10001 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that this class does not declare; it is created only
        /// when GetExtensionObject is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10001")]
    public class sc_10001 : global::ProtoBuf.IExtensible
    {
        private long _ts;
        /// <summary>
        /// ZigZag maps signed values to unsigned varints so small negatives stay short: 0, -1, 1,
        /// -2 become 0, 1, 2, 3. A plain varint would spend ten bytes on any negative long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ts", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long ts
        {
            // Accessors only store and return the field; no range check is applied.
            get { return _ts; }
            set { _ts = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields read into this instance are written back out alongside ts when it is
        /// serialized again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Also empty; it differs from cs_10001 only by its contract name and class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10002")]
    public class cs_10002 : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as sc_10001, one required ZigZag long at field 1. The bytes of one therefore
    /// decode as the other, and only the class chosen by the reader tells them apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10002")]
    public class sc_10002 : global::ProtoBuf.IExtensible
    {
        private long _ts;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ts", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long ts
        {
            get { return _ts; }
            set { _ts = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10003")]
    public class sc_10003 : global::ProtoBuf.IExtensible
    {
        private int _cmd;
        /// <summary>
        /// cmd is a signed int in ZigZag, unlike the TwosComplement ints used elsewhere in these
        /// classes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private uint _code;
        /// <summary>
        /// code is unsigned, so TwosComplement here is a plain varint with no sign to extend;
        /// values up to 127 fit in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Optional with a DefaultValue of empty: protobuf-net skips writing it while it equals
        /// that default. When the field is missing, a reader gets the initializer's empty string
        /// rather than null.
        /// </summary>
        private string _msg = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Thirteen required fields: one TwosComplement int followed by twelve strings at fields 2 to
    /// 13.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_10101")]
    public class cs_10101 : global::ProtoBuf.IExtensible
    {
        private int _platform;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private string _acct_id;
        /// <summary>
        /// Strings use the Default format, a length-delimited UTF-8 field, and IsRequired makes
        /// protobuf-net write even an empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"acct_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string acct_id
        {
            get { return _acct_id; }
            set { _acct_id = value; }
        }
        private string _acct_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"acct_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string acct_name
        {
            get { return _acct_name; }
            set { _acct_name = value; }
        }
        private string _token;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private string _ext;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ext
        {
            get { return _ext; }
            set { _ext = value; }
        }
        /// <summary>
        /// These string fields have no initializer, so on a new instance they stay null until set.
        /// </summary>
        private string _device;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device
        {
            get { return _device; }
            set { _device = value; }
        }
        private string _did;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string did
        {
            get { return _did; }
            set { _did = value; }
        }
        private string _os;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string os
        {
            get { return _os; }
            set { _os = value; }
        }
        private string _os_version;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"os_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string os_version
        {
            get { return _os_version; }
            set { _os_version = value; }
        }
        private string _device_name;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_name
        {
            get { return _device_name; }
            set { _device_name = value; }
        }
        private string _screen;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string screen
        {
            get { return _screen; }
            set { _screen = value; }
        }
        private string _mno;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"mno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string mno
        {
            get { return _mno; }
            set { _mno = value; }
        }
        private string _nm;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"nm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nm
        {
            get { return _nm; }
            set { _nm = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Repeats the first four fields of cs_10101 with the same numbers and formats. A decoder of
    /// one therefore reads those four fields of the other the same way, and other fields end up in
    /// the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10101")]
    public class sc_10101 : global::ProtoBuf.IExtensible
    {
        private int _platform;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private string _acct_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"acct_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string acct_id
        {
            get { return _acct_id; }
            set { _acct_id = value; }
        }
        private string _acct_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"acct_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string acct_name
        {
            get { return _acct_name; }
            set { _acct_name = value; }
        }
        /// <summary>
        /// Shares field number 4 and its string format with cs_10101.token.
        /// </summary>
        private string _token;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required fields: an int id as a varint at field 1 and a length-delimited string at field
    /// 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10103")]
    public class sc_10103 : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// name has no initializer and is null on a new instance until set.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Five required fields mixing varint ints and strings: role_id, time and port are
    /// TwosComplement ints at fields 1, 2 and 5, and token and addr are strings at fields 3 and 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_10105")]
    public class sc_10105 : global::ProtoBuf.IExtensible
    {
        private int _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private int _time;
        /// <summary>
        /// time is a 32-bit int; with TwosComplement, any negative value takes ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _token;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private string _addr;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string addr
        {
            get { return _addr; }
            set { _addr = value; }
        }
        private int _port;
        /// <summary>
        /// port travels as a signed 32-bit varint, so values up to 65535 take at most three bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// As in each class here, the extension object stays null until a read meets an undeclared
        /// field or createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612
