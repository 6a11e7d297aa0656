/*
 * Defines the lobby's requests, responses, actor messages and the records they carry, each
 * encoding itself by hand in protobuf wire format. For every type, WriteTo and CalculateSize must
 * agree field by field, because nested records are length-prefixed from their computed size.
 * Fields at their default (zero, false or an empty string) are left out of both. Every parser
 * builds instances through MessagePool, so MergeFrom first resets every field and, for lists,
 * recycles the old entries into the pool before clearing them. The shared fields keep fixed
 * numbers in all types: RpcId is 90, Error 91, Message 92 and ActorId 93.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Asks the gate for the lobby's maps.
	/// </summary>
	[ETModel.Message(20010)]
	public class C2G_GetLobbyMapInfo: IRequest
	{
		/// <summary>
		/// The factory hands out a queued pooled instance when there is one, so a parsed message
		/// may be a reused object carrying earlier values until MergeFrom resets them.
		/// </summary>
		private static readonly MessageParser<C2G_GetLobbyMapInfo> _parser = new MessageParser<C2G_GetLobbyMapInfo>(() => (C2G_GetLobbyMapInfo)MessagePool.Instance.Fetch(typeof (C2G_GetLobbyMapInfo)));

		public static MessageParser<C2G_GetLobbyMapInfo> Parser { get { return _parser; } }

		/// <summary>
		/// RpcId is field 90. Zero is not written, so a request whose RpcId is 0 encodes to no
		/// bytes at all.
		/// </summary>
		public int RpcId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				// 208, 5 is the two-byte varint of tag 720, which is field 90 with varint wire
				// type (90 << 3). The low seven bits of 720 are 80, and the continuation bit makes
				// 208; the remaining high part is 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				// Two tag bytes plus the value's varint: RpcId 1 gives 2 + 1 = 3 bytes and RpcId
				// 200 gives 2 + 2 = 4. A negative RpcId takes 10 value bytes.
				num += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.RpcId = 0;
			uint num;
			// ReadTag returns 0 at the end of the input, which ends the loop.
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					// 720 is the whole decoded tag, not the two raw bytes. Any other tag falls
					// through to SkipLastField.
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
	/// The lobby's maps.
	/// </summary>
	[ETModel.Message(20011)]
	public class G2C_GetLobbyMapInfo: IResponse
	{
		private static readonly MessageParser<G2C_GetLobbyMapInfo> _parser = new MessageParser<G2C_GetLobbyMapInfo>(() => (G2C_GetLobbyMapInfo)MessagePool.Instance.Fetch(typeof (G2C_GetLobbyMapInfo)));

		public static MessageParser<G2C_GetLobbyMapInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Entries are pooled LobbyMapInfo objects. The next MergeFrom hands them back to
		/// MessagePool, so callers must not keep an entry after this message is merged again.
		/// </summary>
		private RepeatedField<LobbyMapInfo> lobbyMapInfos_ = new RepeatedField<LobbyMapInfo>();

		public RepeatedField<LobbyMapInfo> LobbyMapInfos
		{
			get { return lobbyMapInfos_; }
			set { lobbyMapInfos_ = value; }
		}

		/// <summary>
		/// Codec tag 10 is field 1 with length-delimited wire type (1 &lt;&lt; 3 | 2). Each map
		/// goes out as its own tag, length and body, and is read back through LobbyMapInfo.Parser,
		/// which takes it from the pool.
		/// </summary>
		private static readonly FieldCodec<LobbyMapInfo> _repeated_lobbyMapInfos_codec = FieldCodec.ForMessage<LobbyMapInfo>(10U, LobbyMapInfo.Parser);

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
			// The list is written first, one tag-length-body per entry. An empty list writes
			// nothing.
			this.lobbyMapInfos_.WriteTo(output, _repeated_lobbyMapInfos_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (Error != 0)
			{
				// 216, 5 encodes tag 728, which is field 91 as a varint. The 226, 5 below encodes
				// tag 738, which is field 92 length-delimited, for the string.
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			// An empty Message is left out, and the reader falls back to its empty default, so
			// both ends see the same value.
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			// For each entry the list adds its tag byte, a length varint and the entry's own size.
			// Two maps with MapId 5 each cost 2 × (1 + 1 + 2) = 8 bytes.
			num += this.lobbyMapInfos_.CalculateSize(_repeated_lobbyMapInfos_codec);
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
				// ComputeStringSize already counts the length prefix: Message "ok" is 2 tag bytes
				// + 1 length byte + 2 UTF-8 bytes = 5.
				num += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Old entries go back to the pool before Clear. A reused response then neither keeps
			// stale maps nor drops them without recycling.
			foreach (var item in this.lobbyMapInfos_)
			{
				MessagePool.Instance.Recycle(item);
			}
			this.lobbyMapInfos_.Clear();
			this.RpcId = 0;
			this.Error = 0;
			// The setter rejects null, so the reset uses the empty string.
			this.Message = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 10U:
					{
						// AddEntriesFrom appends the parsed maps in wire order.
						this.lobbyMapInfos_.AddEntriesFrom(input, _repeated_lobbyMapInfos_codec);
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
	/// One lobby map.
	/// </summary>
	[ETModel.Message(20012)]
	public class LobbyMapInfo: IMessage
	{
		private static readonly MessageParser<LobbyMapInfo> _parser = new MessageParser<LobbyMapInfo>(() => (LobbyMapInfo)MessagePool.Instance.Fetch(typeof (LobbyMapInfo)));

		public static MessageParser<LobbyMapInfo> Parser { get { return _parser; } }

		/// <summary>
		/// MapId is field 1 with tag 8. A map whose MapId is 0 encodes to zero bytes and reads back
		/// as 0.
		/// </summary>
		public int MapId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (MapId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MapId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (MapId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MapId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.MapId = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.MapId = input.ReadInt32();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks the gate to start a match.
	/// </summary>
	[ETModel.Message(20013)]
	public class C2G_StartMatch_Req: IRequest
	{
		private static readonly MessageParser<C2G_StartMatch_Req> _parser = new MessageParser<C2G_StartMatch_Req>(() => (C2G_StartMatch_Req)MessagePool.Instance.Fetch(typeof (C2G_StartMatch_Req)));

		public static MessageParser<C2G_StartMatch_Req> Parser { get { return _parser; } }

		/// <summary>
		/// The body holds only RpcId as field 90, which gives the same bytes as C2G_GetLobbyMapInfo
		/// for the same RpcId. The class, not the body, tells the two apart.
		/// </summary>
		public int RpcId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.RpcId = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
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
	/// Reply to the start of a match.
	/// </summary>
	[ETModel.Message(20014)]
	public class G2C_StartMatch_Back: IResponse
	{
		private static readonly MessageParser<G2C_StartMatch_Back> _parser = new MessageParser<G2C_StartMatch_Back>(() => (G2C_StartMatch_Back)MessagePool.Instance.Fetch(typeof (G2C_StartMatch_Back)));

		public static MessageParser<G2C_StartMatch_Back> Parser { get { return _parser; } }

		public int RpcId { get; set; }

		/// <summary>
		/// Error is field 91 and Message is field 92, the same numbers as in G2C_GetLobbyMapInfo.
		/// </summary>
		public int Error { get; set; }

		private string message_ = "";

		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Fields go out in RpcId, Error, Message order, but MergeFrom accepts them in any
			// order.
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
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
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
				// An unknown tag is skipped according to its wire type, which keeps the loop
				// aligned on the next tag.
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// The player is ready on the map MapId.
	/// </summary>
	[ETModel.Message(20015)]
	public class Actor_GamerReady_ClickFish: IActorMessage
	{
		private static readonly MessageParser<Actor_GamerReady_ClickFish> _parser = new MessageParser<Actor_GamerReady_ClickFish>(() => (Actor_GamerReady_ClickFish)MessagePool.Instance.Fetch(typeof (Actor_GamerReady_ClickFish)));

		public static MessageParser<Actor_GamerReady_ClickFish> Parser { get { return _parser; } }

		/// <summary>
		/// MapId is field 1 and ActorId is field 93, so their tags differ in length: one byte for 8
		/// and two for 744.
		/// </summary>
		public int MapId { get; set; }

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (MapId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MapId);
			}
			if (ActorId != 0)
			{
				// 232, 5 is the varint of tag 744 = 93 << 3, which is field 93 with varint wire
				// type.
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (MapId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MapId);
			}
			if (ActorId != 0)
			{
				// An Int64 varint runs from 1 to 10 bytes: ActorId 1 costs 2 + 1 = 3 bytes, and a
				// negative ActorId costs 2 + 10 = 12.
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.MapId = 0;
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.MapId = input.ReadInt32();
						continue;
					}
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks for the server's settings.
	/// </summary>
	[ETModel.Message(20016)]
	public class Actor_GetServerConfig: IActorMessage
	{
		private static readonly MessageParser<Actor_GetServerConfig> _parser = new MessageParser<Actor_GetServerConfig>(() => (Actor_GetServerConfig)MessagePool.Instance.Fetch(typeof (Actor_GetServerConfig)));

		public static MessageParser<Actor_GetServerConfig> Parser { get { return _parser; } }

		/// <summary>
		/// The body is ActorId alone. Zero writes nothing, so a default message is empty on the
		/// wire.
		/// </summary>
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// The player's batteries.
	/// </summary>
	[ETModel.Message(20017)]
	public class Actor_GetBatteryInfo: IActorMessage
	{
		private static readonly MessageParser<Actor_GetBatteryInfo> _parser = new MessageParser<Actor_GetBatteryInfo>(() => (Actor_GetBatteryInfo)MessagePool.Instance.Fetch(typeof (Actor_GetBatteryInfo)));

		public static MessageParser<Actor_GetBatteryInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Entries are pooled BatteryInfo objects, and the next MergeFrom returns them to
		/// MessagePool.
		/// </summary>
		private RepeatedField<BatteryInfo> batteryInfos_ = new RepeatedField<BatteryInfo>();

		public RepeatedField<BatteryInfo> BatteryInfos
		{
			get { return batteryInfos_; }
			set { batteryInfos_ = value; }
		}

		/// <summary>
		/// Tag 10 is field 1, length-delimited, so each battery is its own length-prefixed record.
		/// </summary>
		private static readonly FieldCodec<BatteryInfo> _repeated_batteryInfos_codec = FieldCodec.ForMessage<BatteryInfo>(10U, BatteryInfo.Parser);

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			this.batteryInfos_.WriteTo(output, _repeated_batteryInfos_codec);
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			// A battery with IsInBattle false has a body size of 0. It is still written as tag 10
			// plus length 0, which is 2 bytes, so the number of entries survives the round trip.
			num += this.batteryInfos_.CalculateSize(_repeated_batteryInfos_codec);
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			foreach (var item in this.batteryInfos_)
			{
				MessagePool.Instance.Recycle(item);
			}
			this.batteryInfos_.Clear();
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 10U:
					{
						this.batteryInfos_.AddEntriesFrom(input, _repeated_batteryInfos_codec);
						continue;
					}
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// One battery.
	/// </summary>
	[ETModel.Message(20018)]
	public class BatteryInfo: IMessage
	{
		private static readonly MessageParser<BatteryInfo> _parser = new MessageParser<BatteryInfo>(() => (BatteryInfo)MessagePool.Instance.Fetch(typeof (BatteryInfo)));

		public static MessageParser<BatteryInfo> Parser { get { return _parser; } }

		/// <summary>
		/// IsInBattle is field 1, encoded as a varint. False is the default and is not written.
		/// </summary>
		public bool IsInBattle { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (IsInBattle)
			{
				output.WriteRawTag(8);
				output.WriteBool(IsInBattle);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (IsInBattle)
			{
				// Tag byte 8 plus one byte for the value, since true encodes as the single varint
				// 1.
				num += 1 + 1;
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.IsInBattle = false;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						// ReadBool treats any nonzero varint as true.
						this.IsInBattle = input.ReadBool();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// The player's cannon multiples.
	/// </summary>
	[ETModel.Message(20019)]
	public class Actor_GetCannonMultipleInfo: IActorMessage
	{
		private static readonly MessageParser<Actor_GetCannonMultipleInfo> _parser = new MessageParser<Actor_GetCannonMultipleInfo>(() => (Actor_GetCannonMultipleInfo)MessagePool.Instance.Fetch(typeof (Actor_GetCannonMultipleInfo)));

		public static MessageParser<Actor_GetCannonMultipleInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Entries are pooled CannonMultipleInfo objects, which are handed back to MessagePool when
		/// this message is merged again.
		/// </summary>
		private RepeatedField<CannonMultipleInfo> cannonMultipleInfos_ = new RepeatedField<CannonMultipleInfo>();

		public RepeatedField<CannonMultipleInfo> CannonMultipleInfos
		{
			get { return cannonMultipleInfos_; }
			set { cannonMultipleInfos_ = value; }
		}

		private static readonly FieldCodec<CannonMultipleInfo> _repeated_cannonMultipleInfos_codec = FieldCodec.ForMessage<CannonMultipleInfo>(10U, CannonMultipleInfo.Parser);

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			this.cannonMultipleInfos_.WriteTo(output, _repeated_cannonMultipleInfos_codec);
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			// Each entry adds a tag byte, a length byte and its body. One equipped, unlocked
			// cannon at Level 3 with PrefabPath "a" has a body of 2 + 2 + 2 + 3 = 9, so the entry
			// costs 1 + 1 + 9 = 11 bytes.
			num += this.cannonMultipleInfos_.CalculateSize(_repeated_cannonMultipleInfos_codec);
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			foreach (var item in this.cannonMultipleInfos_)
			{
				MessagePool.Instance.Recycle(item);
			}
			this.cannonMultipleInfos_.Clear();
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 10U:
					{
						this.cannonMultipleInfos_.AddEntriesFrom(input, _repeated_cannonMultipleInfos_codec);
						continue;
					}
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// One cannon multiple.
	/// </summary>
	[ETModel.Message(20020)]
	public class CannonMultipleInfo: IMessage
	{
		private static readonly MessageParser<CannonMultipleInfo> _parser = new MessageParser<CannonMultipleInfo>(() => (CannonMultipleInfo)MessagePool.Instance.Fetch(typeof (CannonMultipleInfo)));

		public static MessageParser<CannonMultipleInfo> Parser { get { return _parser; } }

		/// <summary>
		/// The fields are numbered 1 to 4 in declaration order: IsEquip uses tag 8, IsUnLock 16 and
		/// Level 24, all as varints, and PrefabPath uses 34, which is field 4 length-delimited.
		/// </summary>
		public bool IsEquip { get; set; }

		public bool IsUnLock { get; set; }

		public int Level { get; set; }

		private string prefabPath_ = "";

		public string PrefabPath
		{
			get { return prefabPath_; }
			set { prefabPath_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (IsEquip)
			{
				output.WriteRawTag(8);
				output.WriteBool(IsEquip);
			}
			if (IsUnLock)
			{
				output.WriteRawTag(16);
				output.WriteBool(IsUnLock);
			}
			if (Level != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Level);
			}
			if (PrefabPath.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(PrefabPath);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (IsEquip)
			{
				num += 1 + 1;
			}
			if (IsUnLock)
			{
				num += 1 + 1;
			}
			if (Level != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(Level);
			}
			if (PrefabPath.Length != 0)
			{
				// One tag byte plus ComputeStringSize, which counts the length prefix and the
				// UTF-8 bytes: "a/b" gives 1 + 1 + 3 = 5.
				num += 1 + CodedOutputStream.ComputeStringSize(PrefabPath);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.IsEquip = false;
			this.IsUnLock = false;
			this.Level = 0;
			this.PrefabPath = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.IsEquip = input.ReadBool();
						continue;
					}
					case 16U:
					{
						this.IsUnLock = input.ReadBool();
						continue;
					}
					case 24U:
					{
						this.Level = input.ReadInt32();
						continue;
					}
					case 34U:
					{
						this.PrefabPath = input.ReadString();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// The player's harm and the red packet thresholds.
	/// </summary>
	[ETModel.Message(20021)]
	public class Actor_GetRedPocketProgress: IActorMessage
	{
		private static readonly MessageParser<Actor_GetRedPocketProgress> _parser = new MessageParser<Actor_GetRedPocketProgress>(() => (Actor_GetRedPocketProgress)MessagePool.Instance.Fetch(typeof (Actor_GetRedPocketProgress)));

		public static MessageParser<Actor_GetRedPocketProgress> Parser { get { return _parser; } }

		/// <summary>
		/// UserHarm is field 1 as a varint, and the RedPocketConfig list is field 2.
		/// </summary>
		public int UserHarm { get; set; }

		private RepeatedField<ProtoUserRedPocket> redPocketConfig_ = new RepeatedField<ProtoUserRedPocket>();

		public RepeatedField<ProtoUserRedPocket> RedPocketConfig
		{
			get { return redPocketConfig_; }
			set { redPocketConfig_ = value; }
		}

		/// <summary>
		/// Tag 18 is field 2 with length-delimited wire type (2 &lt;&lt; 3 | 2).
		/// </summary>
		private static readonly FieldCodec<ProtoUserRedPocket> _repeated_redPocketConfig_codec = FieldCodec.ForMessage<ProtoUserRedPocket>(18U, ProtoUserRedPocket.Parser);

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (UserHarm != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(UserHarm);
			}
			// The list is written between UserHarm and ActorId, which follows field number order.
			// MergeFrom reads the fields in any order.
			this.redPocketConfig_.WriteTo(output, _repeated_redPocketConfig_codec);
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (UserHarm != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(UserHarm);
			}
			num += this.redPocketConfig_.CalculateSize(_repeated_redPocketConfig_codec);
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.UserHarm = 0;
			foreach (var item in this.redPocketConfig_)
			{
				// Old entries go back to MessagePool under their runtime type, where a later Fetch
				// of that type can hand them out again.
				MessagePool.Instance.Recycle(item);
			}
			this.redPocketConfig_.Clear();
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.UserHarm = input.ReadInt32();
						continue;
					}
					case 18U:
					{
						this.redPocketConfig_.AddEntriesFrom(input, _repeated_redPocketConfig_codec);
						continue;
					}
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// The player's red packet fire count.
	/// </summary>
	[ETModel.Message(20022)]
	public class Actor_GetRedPocketProgressEx: IActorMessage
	{
		private static readonly MessageParser<Actor_GetRedPocketProgressEx> _parser = new MessageParser<Actor_GetRedPocketProgressEx>(() => (Actor_GetRedPocketProgressEx)MessagePool.Instance.Fetch(typeof (Actor_GetRedPocketProgressEx)));

		public static MessageParser<Actor_GetRedPocketProgressEx> Parser { get { return _parser; } }

		/// <summary>
		/// TotalFireCount is field 1 as a varint. A value of 150 is written as tag 8 and then a
		/// two-byte varint, 1 + 2 = 3 bytes.
		/// </summary>
		public int TotalFireCount { get; set; }

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (TotalFireCount != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(TotalFireCount);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (TotalFireCount != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(TotalFireCount);
			}
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.TotalFireCount = 0;
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.TotalFireCount = input.ReadInt32();
						continue;
					}
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks for the exchange info.
	/// </summary>
	[ETModel.Message(20023)]
	public class Actor_ExchangeInfo: IActorMessage
	{
		private static readonly MessageParser<Actor_ExchangeInfo> _parser = new MessageParser<Actor_ExchangeInfo>(() => (Actor_ExchangeInfo)MessagePool.Instance.Fetch(typeof (Actor_ExchangeInfo)));

		public static MessageParser<Actor_ExchangeInfo> Parser { get { return _parser; } }

		/// <summary>
		/// The body is just field 93, so an ActorId of 0 yields an empty body. ActorId 300 costs 2
		/// + 2 = 4 bytes.
		/// </summary>
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks for the online rewards.
	/// </summary>
	[ETModel.Message(20024)]
	public class Actor_OnlineRewardData: IActorMessage
	{
		private static readonly MessageParser<Actor_OnlineRewardData> _parser = new MessageParser<Actor_OnlineRewardData>(() => (Actor_OnlineRewardData)MessagePool.Instance.Fetch(typeof (Actor_OnlineRewardData)));

		public static MessageParser<Actor_OnlineRewardData> Parser { get { return _parser; } }

		/// <summary>
		/// The varint grows by one byte at each multiple of seven bits: ActorId 127 costs 2 + 1 = 3
		/// bytes and ActorId 128 costs 2 + 2 = 4.
		/// </summary>
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks for the player's tasks.
	/// </summary>
	[ETModel.Message(20025)]
	public class Actor_GetUserTask: IActorMessage
	{
		private static readonly MessageParser<Actor_GetUserTask> _parser = new MessageParser<Actor_GetUserTask>(() => (Actor_GetUserTask)MessagePool.Instance.Fetch(typeof (Actor_GetUserTask)));

		public static MessageParser<Actor_GetUserTask> Parser { get { return _parser; } }

		/// <summary>
		/// Input holding several tag 744 entries leaves the last one, since each read overwrites
		/// ActorId.
		/// </summary>
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks for the player's mail.
	/// </summary>
	[ETModel.Message(20026)]
	public class Actor_GetUserMail: IActorMessage
	{
		private static readonly MessageParser<Actor_GetUserMail> _parser = new MessageParser<Actor_GetUserMail>(() => (Actor_GetUserMail)MessagePool.Instance.Fetch(typeof (Actor_GetUserMail)));

		public static MessageParser<Actor_GetUserMail> Parser { get { return _parser; } }

		/// <summary>
		/// Without this zeroing, a pooled instance read from input that lacks field 93 would keep
		/// the previous actor's id.
		/// </summary>
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks for the rank.
	/// </summary>
	[ETModel.Message(20027)]
	public class Actor_GetRank: IActorMessage
	{
		private static readonly MessageParser<Actor_GetRank> _parser = new MessageParser<Actor_GetRank>(() => (Actor_GetRank)MessagePool.Instance.Fetch(typeof (Actor_GetRank)));

		public static MessageParser<Actor_GetRank> Parser { get { return _parser; } }

		/// <summary>
		/// Tags other than 744, such as 720, are skipped with SkipLastField and leave ActorId
		/// untouched.
		/// </summary>
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks for the first-charge state.
	/// </summary>
	[ETModel.Message(20028)]
	public class Actor_GetUserFirstCharge: IActorMessage
	{
		private static readonly MessageParser<Actor_GetUserFirstCharge> _parser = new MessageParser<Actor_GetUserFirstCharge>(() => (Actor_GetUserFirstCharge)MessagePool.Instance.Fetch(typeof (Actor_GetUserFirstCharge)));

		public static MessageParser<Actor_GetUserFirstCharge> Parser { get { return _parser; } }

		/// <summary>
		/// ActorId 4294967296 (2^32) needs 33 bits, which is 5 varint bytes, so the field costs 2 +
		/// 5 = 7 bytes.
		/// </summary>
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks for the player's bag.
	/// </summary>
	[ETModel.Message(20029)]
	public class Actor_GetBagInfos: IActorMessage
	{
		private static readonly MessageParser<Actor_GetBagInfos> _parser = new MessageParser<Actor_GetBagInfos>(() => (Actor_GetBagInfos)MessagePool.Instance.Fetch(typeof (Actor_GetBagInfos)));

		public static MessageParser<Actor_GetBagInfos> Parser { get { return _parser; } }

		public long ActorId { get; set; }

		/// <summary>
		/// This must stay in step with CalculateSize. Both test ActorId != 0, so a written body's
		/// length equals the computed size.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Asks for the player's charge details.
	/// </summary>
	[ETModel.Message(20030)]
	public class Actor_GetUserChargeDetails: IActorMessage
	{
		private static readonly MessageParser<Actor_GetUserChargeDetails> _parser = new MessageParser<Actor_GetUserChargeDetails>(() => (Actor_GetUserChargeDetails)MessagePool.Instance.Fetch(typeof (Actor_GetUserChargeDetails)));

		public static MessageParser<Actor_GetUserChargeDetails> Parser { get { return _parser; } }

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ActorId = 0L;
			uint num;
			// ReadTag returning 0 at the end of the input ends the loop. A truncated varint makes
			// the read throw instead.
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}
}
