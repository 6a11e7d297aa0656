/*
 * Defines the protobuf wire formats of three actor messages for the treasure-loot feature: the
 * list of rounds, the join request with its reply fields, and the drawn-round history with the
 * player's totals. Each class pairs WriteTo with CalculateSize, which must count exactly the bytes
 * WriteTo emits. Each MergeFrom resets every field before reading tags, so a pooled instance
 * carries nothing over. Instances and nested entries are fetched from and recycled into
 * MessagePool. Every class puts ActorId at field 93, encoded as the two-byte tag 232, 5.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// The treasure-loot rounds.
	/// </summary>
	[ETModel.Message(20050)]
	public class Actor_TreasureLootData: IActorMessage
	{
		/// <summary>
		/// The parser's factory takes instances from MessagePool instead of allocating them, so a
		/// parsed message may be a reused object.
		/// </summary>
		private static readonly MessageParser<Actor_TreasureLootData> _parser = new MessageParser<Actor_TreasureLootData>(() => (Actor_TreasureLootData)MessagePool.Instance.Fetch(typeof (Actor_TreasureLootData)));

		public static MessageParser<Actor_TreasureLootData> Parser { get { return _parser; } }

		private RepeatedField<TreasureLootData> treasureLootDatas_ = new RepeatedField<TreasureLootData>();

		public RepeatedField<TreasureLootData> TreasureLootDatas
		{
			get { return treasureLootDatas_; }
			set { treasureLootDatas_ = value; }
		}

		/// <summary>
		/// Field 1 holds length-delimited entries: tag 10 is (1 &lt;&lt; 3) | 2, and each entry is
		/// parsed with TreasureLootData.Parser.
		/// </summary>
		private static readonly FieldCodec<TreasureLootData> _repeated_treasureLootDatas_codec = FieldCodec.ForMessage<TreasureLootData>(10U, TreasureLootData.Parser);

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// An empty list writes nothing; otherwise each entry gets its own tag 10 and length
			// prefix.
			this.treasureLootDatas_.WriteTo(output, _repeated_treasureLootDatas_codec);
			// Zero is the proto3 default and is left off the wire; a reader gets 0 back through
			// the reset in MergeFrom.
			if (ActorId != 0)
			{
				// These are the varint bytes of tag 744 (field 93, varint type): 744 & 127 = 104,
				// plus the continuation bit gives 232, then 744 >> 7 = 5.
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			num += this.treasureLootDatas_.CalculateSize(_repeated_treasureLootDatas_codec);
			if (ActorId != 0)
			{
				// Two bytes for the tag plus the varint; for example, ActorId 300 takes 2 + 2 = 4
				// bytes.
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Old entries go back to MessagePool before the list is cleared, rather than just
			// being dropped.
			foreach (var item in this.treasureLootDatas_)
			{
				MessagePool.Instance.Recycle(item);
			}
			this.treasureLootDatas_.Clear();
			this.ActorId = 0L;
			uint num;
			// ReadTag returns 0 at the end of the input, which ends the loop.
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 10U:
					{
						this.treasureLootDatas_.AddEntriesFrom(input, _repeated_treasureLootDatas_codec);
						continue;
					}
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				// Any tag not listed is skipped rather than failing, including a known field
				// number sent with another wire type.
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Joins the round LootDayId; the reply carries the player's code or an error.
	/// </summary>
	[ETModel.Message(20051)]
	public class Actor_JoinTreasureLoot: IActorMessage
	{
		private static readonly MessageParser<Actor_JoinTreasureLoot> _parser = new MessageParser<Actor_JoinTreasureLoot>(() => (Actor_JoinTreasureLoot)MessagePool.Instance.Fetch(typeof (Actor_JoinTreasureLoot)));

		public static MessageParser<Actor_JoinTreasureLoot> Parser { get { return _parser; } }

		public int LootDayId { get; set; }

		private string code_ = "";

		public string Code
		{
			get { return code_; }
			// A null Code throws ArgumentNullException here, which keeps the Code.Length checks in
			// WriteTo and CalculateSize from failing.
			set { code_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public long ActorId { get; set; }

		public int Error { get; set; }

		private string message_ = "";

		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (LootDayId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(LootDayId);
			}
			if (Code.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Code);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
			if (Error != 0)
			{
				// Field 91 is a varint: 728 = 91 << 3. A negative Error is written as a ten-byte
				// varint, so -1 costs 2 + 10 = 12 bytes in CalculateSize.
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			if (Message.Length != 0)
			{
				// Field 92 is length-delimited: 738 = (92 << 3) | 2.
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (LootDayId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(LootDayId);
			}
			if (Code.Length != 0)
			{
				// One tag byte, then the UTF-8 length prefix and bytes; for example, Code "abc"
				// counts 1 + 1 + 3 = 5.
				num += 1 + CodedOutputStream.ComputeStringSize(Code);
			}
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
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
			// Resetting first means a field missing from the input keeps its default instead of a
			// value left from the pooled instance's last use.
			this.LootDayId = 0;
			this.Code = "";
			this.ActorId = 0L;
			this.Error = 0;
			this.Message = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.LootDayId = input.ReadInt32();
						continue;
					}
					case 18U:
					{
						this.Code = input.ReadString();
						continue;
					}
					case 744U:
					{
						this.ActorId = input.ReadInt64();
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
	/// The drawn rounds and the player's totals.
	/// </summary>
	[ETModel.Message(20052)]
	public class Actor_TreasureLootHistoryData: IActorMessage
	{
		private static readonly MessageParser<Actor_TreasureLootHistoryData> _parser = new MessageParser<Actor_TreasureLootHistoryData>(() => (Actor_TreasureLootHistoryData)MessagePool.Instance.Fetch(typeof (Actor_TreasureLootHistoryData)));

		public static MessageParser<Actor_TreasureLootHistoryData> Parser { get { return _parser; } }

		private RepeatedField<TreasureLootHistoryData> treasureLootHistoryDatas_ = new RepeatedField<TreasureLootHistoryData>();

		public RepeatedField<TreasureLootHistoryData> TreasureLootHistoryDatas
		{
			get { return treasureLootHistoryDatas_; }
			set { treasureLootHistoryDatas_ = value; }
		}

		private static readonly FieldCodec<TreasureLootHistoryData> _repeated_treasureLootHistoryDatas_codec = FieldCodec.ForMessage<TreasureLootHistoryData>(10U, TreasureLootHistoryData.Parser);

		public int SuccessCount { get; set; }

		public long TotalSuccessRedDiamond { get; set; }

		public long TotalSuccessGold { get; set; }

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			this.treasureLootHistoryDatas_.WriteTo(output, _repeated_treasureLootHistoryDatas_codec);
			if (SuccessCount != 0)
			{
				// Fields 2 to 4 are varints with the one-byte tags 16, 24 and 32, that is, n << 3.
				output.WriteRawTag(16);
				output.WriteInt32(SuccessCount);
			}
			if (TotalSuccessRedDiamond != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt64(TotalSuccessRedDiamond);
			}
			if (TotalSuccessGold != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalSuccessGold);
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
			num += this.treasureLootHistoryDatas_.CalculateSize(_repeated_treasureLootHistoryDatas_codec);
			if (SuccessCount != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(SuccessCount);
			}
			if (TotalSuccessRedDiamond != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(TotalSuccessRedDiamond);
			}
			if (TotalSuccessGold != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(TotalSuccessGold);
			}
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			foreach (var item in this.treasureLootHistoryDatas_)
			{
				MessagePool.Instance.Recycle(item);
			}
			this.treasureLootHistoryDatas_.Clear();
			this.SuccessCount = 0;
			this.TotalSuccessRedDiamond = 0L;
			this.TotalSuccessGold = 0L;
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 10U:
					{
						this.treasureLootHistoryDatas_.AddEntriesFrom(input, _repeated_treasureLootHistoryDatas_codec);
						continue;
					}
					case 16U:
					{
						this.SuccessCount = input.ReadInt32();
						continue;
					}
					case 24U:
					{
						this.TotalSuccessRedDiamond = input.ReadInt64();
						continue;
					}
					case 32U:
					{
						this.TotalSuccessGold = input.ReadInt64();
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
}
