/*
 * Holds the protobuf bodies for the two-step realm and gate login and for the gate heartbeat. In
 * every class, WriteTo writes only the fields that differ from their defaults, in field-number
 * order, and CalculateSize must count exactly the same bytes. MergeFrom resets every field and
 * then reads tags until ReadTag returns 0, skipping any tag it does not match. Parsers get their
 * instances from MessagePool.Instance.Fetch instead of new, and the reset means an instance that
 * already held values ends up with only what the stream carries. RpcId, Error and Message sit at
 * fields 90, 91 and 92 in every class, well above the body fields.
 */
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// Login request to the realm: the login type, the platform and the login data string.
	/// </summary>
	[ETModel.Message(20002)]
	public class A0002_Login_C2R: IRequest
	{
		/// <summary>
		/// Fetch takes a Type and its result has to be cast, so the factory would throw if the pool
		/// ever returned some other type for this key.
		/// </summary>
		private static readonly MessageParser<A0002_Login_C2R> _parser = new MessageParser<A0002_Login_C2R>(() => (A0002_Login_C2R)MessagePool.Instance.Fetch(typeof (A0002_Login_C2R)));

		public static MessageParser<A0002_Login_C2R> Parser { get { return _parser; } }

		public int LoginType { get; set; }

		public int PlatformType { get; set; }

		private string dataStr_ = "";

		public string DataStr
		{
			get { return dataStr_; }
			// A null value throws through CheckNotNull. The field starts as "", so WriteTo and
			// CalculateSize can read DataStr.Length without a null check.
			set { dataStr_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public int RpcId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (LoginType != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(LoginType);
			}
			if (PlatformType != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(PlatformType);
			}
			if (DataStr.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(DataStr);
			}
			if (RpcId != 0)
			{
				// The two bytes are the varint form of tag 720, field 90 with wire type 0. 208 has
				// its high bit set and its low seven bits give 80, and the 5 adds 5 × 128 = 640,
				// for 720 in all. This is the tag MergeFrom matches as 720U.
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (LoginType != 0)
			{
				// The 1 is the one-byte tag. ComputeInt32Size gives the varint length: LoginType 3
				// costs 1 + 1 = 2 bytes, and a negative value costs 1 + 10, since protobuf
				// sign-extends negative int32 values to ten varint bytes.
				num += 1 + CodedOutputStream.ComputeInt32Size(LoginType);
			}
			if (PlatformType != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(PlatformType);
			}
			if (DataStr.Length != 0)
			{
				// ComputeStringSize covers both the length prefix and the UTF-8 bytes, so "abc"
				// costs 1 + 1 + 3 = 5.
				num += 1 + CodedOutputStream.ComputeStringSize(DataStr);
			}
			if (RpcId != 0)
			{
				// The 2 is for the two-byte tag written as 208, 5.
				num += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.LoginType = 0;
			this.PlatformType = 0;
			// The reset goes through the checked setter. Assigning "" rather than null keeps the
			// non-null rule that WriteTo relies on.
			this.DataStr = "";
			this.RpcId = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.LoginType = input.ReadInt32();
						continue;
					}
					case 16U:
					{
						this.PlatformType = input.ReadInt32();
						continue;
					}
					case 26U:
					{
						this.DataStr = input.ReadString();
						continue;
					}
					case 720U:
					{
						this.RpcId = input.ReadInt32();
						continue;
					}
				}
				// Only exact tag values match, so a tag the class does not know is skipped, and so
				// is a known field number that arrives with an unexpected wire type. That field
				// then keeps its reset value.
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Realm reply: the gate to go on to and its one-time key, the user id and whether the user is new.
	/// </summary>
	[ETModel.Message(20003)]
	public class A0002_Login_R2C: IResponse
	{
		private static readonly MessageParser<A0002_Login_R2C> _parser = new MessageParser<A0002_Login_R2C>(() => (A0002_Login_R2C)MessagePool.Instance.Fetch(typeof (A0002_Login_R2C)));

		public static MessageParser<A0002_Login_R2C> Parser { get { return _parser; } }

		private string gateAddress_ = "";

		public string GateAddress
		{
			get { return gateAddress_; }
			set { gateAddress_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public long GateLoginKey { get; set; }

		public long UserId { get; set; }

		public bool IsNewer { get; set; }

		private string weChatLoginToken_ = "";

		public string WeChatLoginToken
		{
			get { return weChatLoginToken_; }
			set { weChatLoginToken_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";

		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Tags 10, 16, 24, 32 and 42 are fields 1 to 5. Fields 1 and 5 use wire type 2
			// (length-delimited strings), and the others use wire type 0 (varints).
			if (GateAddress.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(GateAddress);
			}
			if (GateLoginKey != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt64(GateLoginKey);
			}
			if (UserId != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt64(UserId);
			}
			// A false IsNewer is never written, so on the receiving side a missing field 4 and an
			// explicit false both read back as false.
			if (IsNewer)
			{
				output.WriteRawTag(32);
				output.WriteBool(IsNewer);
			}
			if (WeChatLoginToken.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(WeChatLoginToken);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (Error != 0)
			{
				// 216, 5 is the varint for 728 (field 91, varint). 226, 5 below is 738 (field 92,
				// wire type 2, for the string). These are the same tags MergeFrom matches.
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (GateAddress.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(GateAddress);
			}
			if (GateLoginKey != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(GateLoginKey);
			}
			if (UserId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(UserId);
			}
			if (IsNewer)
			{
				// One tag byte plus one byte, because a bool is always encoded as the single
				// varint 0 or 1.
				num += 1 + 1;
			}
			if (WeChatLoginToken.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(WeChatLoginToken);
			}
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (Error != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (Message.Length != 0)
			{
				num += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Every field goes back to its default before reading, so Error and Message left from
			// earlier use cannot leak into a reply that omits them.
			this.GateAddress = "";
			this.GateLoginKey = 0L;
			this.UserId = 0L;
			this.IsNewer = false;
			this.WeChatLoginToken = "";
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 10U:
					{
						this.GateAddress = input.ReadString();
						continue;
					}
					case 16U:
					{
						this.GateLoginKey = input.ReadInt64();
						continue;
					}
					case 24U:
					{
						this.UserId = input.ReadInt64();
						continue;
					}
					case 32U:
					{
						this.IsNewer = input.ReadBool();
						continue;
					}
					case 42U:
					{
						this.WeChatLoginToken = input.ReadString();
						continue;
					}
					case 720U:
					{
						this.RpcId = input.ReadInt32();
						continue;
					}
					case 728U:
					{
						this.Error = input.ReadInt32();
						continue;
					}
					case 738U:
					{
						this.Message = input.ReadString();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Login to the gate with the key the realm gave.
	/// </summary>
	[ETModel.Message(20004)]
	public class A0003_LoginGate_C2G: IRequest
	{
		private static readonly MessageParser<A0003_LoginGate_C2G> _parser = new MessageParser<A0003_LoginGate_C2G>(() => (A0003_LoginGate_C2G)MessagePool.Instance.Fetch(typeof (A0003_LoginGate_C2G)));

		public static MessageParser<A0003_LoginGate_C2G> Parser { get { return _parser; } }

		public long GateLoginKey { get; set; }

		public int RpcId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// A key of 0 is not written at all, and the gate reads it back as 0, the same as if
			// the field had been left unset.
			if (GateLoginKey != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(GateLoginKey);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (GateLoginKey != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(GateLoginKey);
			}
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.GateLoginKey = 0L;
			this.RpcId = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.GateLoginKey = input.ReadInt64();
						continue;
					}
					case 720U:
					{
						this.RpcId = input.ReadInt32();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Gate reply: the player's User.
	/// </summary>
	[ETModel.Message(20005)]
	public class A0003_LoginGate_G2C: IResponse
	{
		private static readonly MessageParser<A0003_LoginGate_G2C> _parser = new MessageParser<A0003_LoginGate_G2C>(() => (A0003_LoginGate_G2C)MessagePool.Instance.Fetch(typeof (A0003_LoginGate_G2C)));

		public static MessageParser<A0003_LoginGate_G2C> Parser { get { return _parser; } }

		public User User { get; set; }

		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";

		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// A null User is left out. When it is present, WriteMessage writes its CalculateSize
			// as a length prefix and then its fields.
			if (User != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(User);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (User != null)
			{
				// ComputeMessageSize counts the length prefix and the nested body together. The 1
				// is the tag byte 10.
				num += 1 + CodedOutputStream.ComputeMessageSize(User);
			}
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (Error != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (Message.Length != 0)
			{
				num += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Setting User to null here means the first field-1 block in this stream always builds
			// a new User, not one taken from an earlier use.
			this.User = null;
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 10U:
					{
						// If field 1 appears again in the same stream, the second block merges
						// into the User already built instead of replacing it.
						if (this.User == null)
						{
							this.User = new User();
						}
						input.ReadMessage(this.User);
						continue;
					}
					case 720U:
					{
						this.RpcId = input.ReadInt32();
						continue;
					}
					case 728U:
					{
						this.Error = input.ReadInt32();
						continue;
					}
					case 738U:
					{
						this.Message = input.ReadString();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Sent at an interval to keep the gate session alive.
	/// </summary>
	[ETModel.Message(20006)]
	public class C2G_Heartbeat: IMessage
	{
		private static readonly MessageParser<C2G_Heartbeat> _parser = new MessageParser<C2G_Heartbeat>(() => (C2G_Heartbeat)MessagePool.Instance.Fetch(typeof (C2G_Heartbeat)));

		public static MessageParser<C2G_Heartbeat> Parser { get { return _parser; } }

		/// <summary>
		/// The heartbeat has no fields, so it serializes to zero bytes and CalculateSize returns 0
		/// to match.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
		}

		public int CalculateSize()
		{
			int num = 0;
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
				}
				// There are no cases, so every tag on the wire is read and skipped, and a
				// heartbeat carrying unknown fields still parses.
				input.SkipLastField();
			}
		}
	}
}
