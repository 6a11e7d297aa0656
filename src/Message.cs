/*
 * Implements Google.Protobuf wire-format encoding and decoding for five message classes, each
 * marked with an ETModel.Message number. Each class follows the same path: CalculateSize predicts
 * the byte count, WriteTo emits the set fields in ascending field order with one-byte tags, and
 * MergeFrom resets every field to its default and then reads tags until the input ends. Instances
 * come through each class's static Parser, whose factory takes objects from MessagePool. MergeFrom
 * passes the nested messages it held (the ItemInfo list in CardData and the two RankData fields in
 * BossData) to that pool before reading. Fields at their default value are never written, so
 * WriteTo and CalculateSize must test the same conditions for the predicted size to match the
 * written bytes.
 */
using System;
using Google.Protobuf;
namespace ETHotfix
{
    #region Messages

	/// <summary>
	/// Ten fields numbered 1 to 10 on the wire: field 7 is a list of ItemInfo messages, fields 8 to
	/// 10 are bools, and the rest are int32 or int64 varints.
	/// </summary>
	[ETModel.Message(18025)]
	public class CardData : IMessage
	{
		/// <summary>
		/// Each tag is the field number times 8 plus the wire type, so tag 8 is field 1 as a
		/// varint. A field left at 0 or false is omitted, which is why MergeFrom must reset fields
		/// before reading.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Type != 0) 
			{
				output.WriteRawTag(8);
				// A negative int32 is sign-extended to a 10-byte varint, so Type = -1 costs 11
				// bytes with its tag, while Type = 5 costs 2.
				output.WriteInt32(Type);
			}
			if (GoodId != 0) 
			{
				output.WriteRawTag(16);
				output.WriteInt32(GoodId);
			}
			if (FirstPrice != 0) 
			{
				output.WriteRawTag(24);
				output.WriteInt32(FirstPrice);
			}
			if (CustomPrice != 0) 
			{
				output.WriteRawTag(32);
				output.WriteInt32(CustomPrice);
			}
			if (Gold != 0L) 
			{
				output.WriteRawTag(40);
				// Gold and DayGold are int64 varints: a negative value takes ten bytes and the
				// largest positive value takes nine.
				output.WriteInt64(Gold);
			}
			if (DayGold != 0L) 
			{
				output.WriteRawTag(48);
				output.WriteInt64(DayGold);
			}
			// There is no emptiness check because the codec writes nothing for an empty list.
			// Otherwise each ItemInfo goes out as tag 58 (field 7, length-delimited), then its
			// byte length, then its body.
			dayItems_.WriteTo(output, _repeated_dayItems_codec);
			if (IsNewer != false) 
			{
				output.WriteRawTag(64);
				output.WriteBool(IsNewer);
			}
			if (BuyState != false) 
			{
				output.WriteRawTag(72);
				output.WriteBool(BuyState);
			}
			if (GetState != false) 
			{
				output.WriteRawTag(80);
				output.WriteBool(GetState);
			}
		}

		/// <summary>
		/// Must mirror WriteTo condition for condition, because the result is the exact number of
		/// bytes WriteTo produces. Each scalar adds 1 for its tag because all field numbers here
		/// are below 16. Example: Type = 300 with everything else default gives 1 + 2 = 3.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Type != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (GoodId != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(GoodId);
			}
			if (FirstPrice != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(FirstPrice);
			}
			if (CustomPrice != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CustomPrice);
			}
			if (Gold != 0L) 
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (DayGold != 0L) 
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(DayGold);
			}
			// Counts a tag byte, a varint length prefix and the body for every element; an empty
			// list adds 0.
			size += dayItems_.CalculateSize(_repeated_dayItems_codec);
			if (IsNewer != false) 
			{
				// A bool is always one byte on the wire, so the tag plus the value is 2.
				size += 1 + 1;
			}
			if (BuyState != false) 
			{
				size += 1 + 1;
			}
			if (GetState != false) 
			{
				size += 1 + 1;
			}
			return size;
		}
		
		/// <summary>
		/// Unlike the usual protobuf merge, this first resets every field and then reads. The
		/// result therefore depends only on the bytes in input, and an instance fetched from the
		/// pool carries no leftover values.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			type_ = 0;
			goodId_ = 0;
			firstPrice_ = 0;
			customPrice_ = 0;
			gold_ = 0L;
			dayGold_ = 0L;
            // Old items are handed to the pool before Clear; once the list is cleared it no longer
            // holds them, so this loop must run first.
            for (int i = 0; i < dayItems_.Count; ++i)
            {
                MessagePool.Instance.Recycle(dayItems_[i]);
            }
			dayItems_.Clear();
			isNewer_ = false;
			buyState_ = false;
			getState_ = false;
			uint tag;
			// ReadTag returns 0 at the end of the input, or at the end of the enclosing length
			// when this message is being read as a nested one, and that ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag)
				{
					// Unknown tags are skipped and dropped, including a known field number sent
					// with an unexpected wire type, so WriteTo never sends them back out.
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						// If a field appears more than once in the input, the last value read
						// wins.
						Type = input.ReadInt32();
						break;
					}
					case 16:
					{
						GoodId = input.ReadInt32();
						break;
					}
					case 24:
					{
						FirstPrice = input.ReadInt32();
						break;
					}
					case 32:
					{
						CustomPrice = input.ReadInt32();
						break;
					}
					case 40:
					{
						Gold = input.ReadInt64();
						break;
					}
					case 48:
					{
						DayGold = input.ReadInt64();
						break;
					}
					case 58:
					{
						// Each tag-58 occurrence appends one ItemInfo parsed by ItemInfo.Parser,
						// so items accumulate in input order.
						dayItems_.AddEntriesFrom(input, _repeated_dayItems_codec);
						break;
					}
					case 64:
					{
						IsNewer = input.ReadBool();
						break;
					}
					case 72:
					{
						BuyState = input.ReadBool();
						break;
					}
					case 80:
					{
						GetState = input.ReadBool();
						break;
					}
				}
			}
		}

			
		public static MessageParser<CardData> Parser { get { return _parser; } }
        #pragma warning disable 0649
        /// <summary>
        /// The factory takes instances from MessagePool rather than constructing them; because
        /// MergeFrom resets all fields, a reused instance parses the same way a new one would.
        /// </summary>
        private static readonly MessageParser<CardData> _parser = new MessageParser<CardData>(() => (CardData)MessagePool.Instance.Fetch(typeof(CardData)));
        #pragma warning restore 0649
			

        public int Type
        {
            get { return type_; }
            set { type_ = value; }
        }

        public int GoodId
        {
            get { return goodId_; }
            set { goodId_ = value; }
        }

        public int FirstPrice
        {
            get { return firstPrice_; }
            set { firstPrice_ = value; }
        }

        public int CustomPrice
        {
            get { return customPrice_; }
            set { customPrice_ = value; }
        }

        public long Gold
        {
            get { return gold_; }
            set { gold_ = value; }
        }

        public long DayGold
        {
            get { return dayGold_; }
            set { dayGold_ = value; }
        }

			
		/// <summary>
		/// The setter swaps the whole list object, so a later MergeFrom recycles and clears the
		/// list assigned here, not the earlier one.
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<ItemInfo> DayItems
        {
            get { return dayItems_; }
            set { dayItems_ = value; }
        }

        public bool IsNewer
        {
            get { return isNewer_; }
            set { isNewer_ = value; }
        }

        public bool BuyState
        {
            get { return buyState_; }
            set { buyState_ = value; }
        }

        public bool GetState
        {
            get { return getState_; }
            set { getState_ = value; }
        }

			
		/// <summary>
		/// Backing fields start at the defaults that WriteTo treats as absent, so a fresh instance
		/// serializes to zero bytes.
		/// </summary>
		private int type_;
		private int goodId_;
		private int firstPrice_;
		private int customPrice_;
		private long gold_;
		private long dayGold_;
        /// <summary>
        /// Starts as an empty list rather than null, because WriteTo, CalculateSize and MergeFrom
        /// all use it without a null check.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<ItemInfo> dayItems_ = new Google.Protobuf.Collections.RepeatedField<ItemInfo>();

		/// <summary>
		/// Tag 58 (field 7, wire type 2) must match the case label in MergeFrom, since the same
		/// codec is used for both reading and writing the list.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ItemInfo> _repeated_dayItems_codec
            = Google.Protobuf.FieldCodec.ForMessage(58, ItemInfo.Parser);
		private bool isNewer_;
		private bool buyState_;
		private bool getState_;
			
	}

	/// <summary>
	/// Four fields: int32 varints at fields 1 and 3, and strings at fields 2 and 4 with tags 18 and
	/// 34.
	/// </summary>
	[ETModel.Message(18026)]
	public class MonsterConfigData : IMessage
	{
		public void WriteTo(CodedOutputStream output)
		{
			if (MonsterId != 0) 
			{
				output.WriteRawTag(8);
				output.WriteInt32(MonsterId);
			}
			// An empty string is the default and is omitted; the setters reject null, so reading
			// Length here cannot hit a null.
			if (MonsterName.Length != 0) 
			{
				output.WriteRawTag(18);
				output.WriteString(MonsterName);
			}
			if (MonsterLevel != 0) 
			{
				output.WriteRawTag(24);
				output.WriteInt32(MonsterLevel);
			}
			if (MonsterPrefab.Length != 0) 
			{
				output.WriteRawTag(34);
				output.WriteString(MonsterPrefab);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MonsterId != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MonsterId);
			}
			if (MonsterName.Length != 0) 
			{
				// ComputeStringSize counts the UTF-8 byte length plus its varint length prefix,
				// not the character count. "abc" gives 1 + 1 + 3 = 5 including the tag.
				size += 1 + CodedOutputStream.ComputeStringSize(MonsterName);
			}
			if (MonsterLevel != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MonsterLevel);
			}
			if (MonsterPrefab.Length != 0) 
			{
				size += 1 + CodedOutputStream.ComputeStringSize(MonsterPrefab);
			}
			return size;
		}
		
		public void MergeFrom(CodedInputStream input)
		{
			monsterId_ = 0;
			// Strings reset to empty rather than null, matching the field initializers and the
			// null check in the setters.
			monsterName_ = "";
			monsterLevel_ = 0;
			monsterPrefab_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						MonsterId = input.ReadInt32();
						break;
					}
					case 18:
					{
						MonsterName = input.ReadString();
						break;
					}
					case 24:
					{
						MonsterLevel = input.ReadInt32();
						break;
					}
					case 34:
					{
						MonsterPrefab = input.ReadString();
						break;
					}
				}
			}
		}

			
		public static MessageParser<MonsterConfigData> Parser { get { return _parser; } }
        #pragma warning disable 0649
        /// <summary>
        /// Pooled instances are safe to parse into only because MergeFrom clears both strings and
        /// both ints first.
        /// </summary>
        private static readonly MessageParser<MonsterConfigData> _parser = new MessageParser<MonsterConfigData>(() => (MonsterConfigData)MessagePool.Instance.Fetch(typeof(MonsterConfigData)));
        #pragma warning restore 0649
			

        public int MonsterId
        {
            get { return monsterId_; }
            set { monsterId_ = value; }
        }

        public string MonsterName
        {
            get { return monsterName_; }
            // CheckNotNull throws ArgumentNullException on null, which keeps the empty string as
            // the only form of an absent name.
            set { monsterName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public int MonsterLevel
        {
            get { return monsterLevel_; }
            set { monsterLevel_ = value; }
        }

        public string MonsterPrefab
        {
            get { return monsterPrefab_; }
            set { monsterPrefab_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

			
		private int monsterId_;
		private string monsterName_ = "";
		private int monsterLevel_;
		private string monsterPrefab_ = "";
			
	}

	/// <summary>
	/// Five scalars plus two optional nested RankData messages at fields 6 and 7; for these two, a
	/// null reference means the field is absent.
	/// </summary>
	[ETModel.Message(18027)]
	public class BossData : IMessage
	{
		public void WriteTo(CodedOutputStream output)
		{
			if (BossId != 0) 
			{
				output.WriteRawTag(8);
				output.WriteInt32(BossId);
			}
			if (CurrentHp != 0) 
			{
				output.WriteRawTag(16);
				output.WriteInt32(CurrentHp);
			}
			if (MaxHp != 0) 
			{
				output.WriteRawTag(24);
				output.WriteInt32(MaxHp);
			}
			if (RunTime.Length != 0) 
			{
				output.WriteRawTag(34);
				output.WriteString(RunTime);
			}
			if (RefreshTime != 0) 
			{
				output.WriteRawTag(40);
				output.WriteInt32(RefreshTime);
			}
			// Presence is tested on the backing field, so a non-null RankData is written with its
			// tag and length prefix even if all of its own fields are defaults.
			if (killerData_ != null) 
			{
				output.WriteRawTag(50);
				output.WriteMessage(KillerData);
			}
			if (luckyData_ != null) 
			{
				output.WriteRawTag(58);
				output.WriteMessage(LuckyData);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (BossId != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(BossId);
			}
			if (CurrentHp != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CurrentHp);
			}
			if (MaxHp != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MaxHp);
			}
			if (RunTime.Length != 0) 
			{
				size += 1 + CodedOutputStream.ComputeStringSize(RunTime);
			}
			if (RefreshTime != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RefreshTime);
			}
			if (killerData_ != null) 
			{
				// ComputeMessageSize adds the varint length prefix to the nested message's own
				// size, and the leading 1 covers tag 50.
				size += 1 + CodedOutputStream.ComputeMessageSize(KillerData);
			}
			if (luckyData_ != null) 
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(LuckyData);
			}
			return size;
		}
		
		public void MergeFrom(CodedInputStream input)
		{
			bossId_ = 0;
			currentHp_ = 0;
			maxHp_ = 0;
			runTime_ = "";
			refreshTime_ = 0;
            // The old nested messages are handed to the pool and the fields nulled, so a
            // KillerData or LuckyData missing from the input reads back as null instead of keeping
            // stale data.
            if (killerData_ != null)
            {
                MessagePool.Instance.Recycle(killerData_);
            }
			killerData_ = null;
            if (luckyData_ != null)
            {
                MessagePool.Instance.Recycle(luckyData_);
            }
			luckyData_ = null;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						BossId = input.ReadInt32();
						break;
					}
					case 16:
					{
						CurrentHp = input.ReadInt32();
						break;
					}
					case 24:
					{
						MaxHp = input.ReadInt32();
						break;
					}
					case 34:
					{
						RunTime = input.ReadString();
						break;
					}
					case 40:
					{
						RefreshTime = input.ReadInt32();
						break;
					}
					case 50:
					{
						// The reset above always nulls the field, so the first tag 50 creates a
						// RankData with new rather than from the pool. A second tag 50 in the same
						// input is read into that same instance.
						if (killerData_ == null)
						{
							killerData_ = new ETHotfix.RankData();
						}
						// ReadMessage reads the length prefix and limits reading to that many
						// bytes, so the nested parse stops at the end of this field.
						input.ReadMessage(killerData_);
						break;
					}
					case 58:
					{
						if (luckyData_ == null)
						{
							luckyData_ = new ETHotfix.RankData();
						}
						input.ReadMessage(luckyData_);
						break;
					}
				}
			}
		}

			
		public static MessageParser<BossData> Parser { get { return _parser; } }
        #pragma warning disable 0649
        private static readonly MessageParser<BossData> _parser = new MessageParser<BossData>(() => (BossData)MessagePool.Instance.Fetch(typeof(BossData)));
        #pragma warning restore 0649
			

        public int BossId
        {
            get { return bossId_; }
            set { bossId_ = value; }
        }

        public int CurrentHp
        {
            get { return currentHp_; }
            set { currentHp_ = value; }
        }

        public int MaxHp
        {
            get { return maxHp_; }
            set { maxHp_ = value; }
        }

        public string RunTime
        {
            get { return runTime_; }
            set { runTime_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public int RefreshTime
        {
            get { return refreshTime_; }
            set { refreshTime_ = value; }
        }

        /// <summary>
        /// There is no null check: assigning null marks the field absent, and WriteTo and
        /// CalculateSize then skip it.
        /// </summary>
        public ETHotfix.RankData KillerData
        {
            get { return killerData_; }
            set { killerData_ = value; }
        }

        public ETHotfix.RankData LuckyData
        {
            get { return luckyData_; }
            set { luckyData_ = value; }
        }

			
		private int bossId_;
		private int currentHp_;
		private int maxHp_;
		private string runTime_ = "";
		private int refreshTime_;
		/// <summary>
		/// Null is the absent state here, unlike the string fields above, which use empty strings.
		/// </summary>
		private ETHotfix.RankData killerData_ = null;
		private ETHotfix.RankData luckyData_ = null;
			
	}

	/// <summary>
	/// Eight fields, including a double at field 4 that uses the fixed 64-bit wire type instead of
	/// a varint.
	/// </summary>
	[ETModel.Message(18028)]
	public class PlaneData : IMessage
	{
		public void WriteTo(CodedOutputStream output)
		{
			if (PlaneId != 0) 
			{
				output.WriteRawTag(8);
				output.WriteInt32(PlaneId);
			}
			if (PlanePrefab.Length != 0) 
			{
				output.WriteRawTag(18);
				output.WriteString(PlanePrefab);
			}
			if (RouteId != 0) 
			{
				output.WriteRawTag(24);
				output.WriteInt32(RouteId);
			}
			// The comparison is between doubles: -0.0 equals 0 and is omitted, while NaN is not
			// equal to 0 and is written.
			if (Speed != 0D) 
			{
				// Tag 33 is field 4 with wire type 1 (fixed 64-bit), and WriteDouble writes
				// exactly eight little-endian bytes.
				output.WriteRawTag(33);
				output.WriteDouble(Speed);
			}
			if (StartTime != 0L) 
			{
				output.WriteRawTag(40);
				output.WriteInt64(StartTime);
			}
			if (EndTime != 0L) 
			{
				output.WriteRawTag(48);
				output.WriteInt64(EndTime);
			}
			if (ObjectId.Length != 0) 
			{
				output.WriteRawTag(58);
				output.WriteString(ObjectId);
			}
			if (Level != 0) 
			{
				output.WriteRawTag(64);
				output.WriteInt32(Level);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (PlaneId != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PlaneId);
			}
			if (PlanePrefab.Length != 0) 
			{
				size += 1 + CodedOutputStream.ComputeStringSize(PlanePrefab);
			}
			if (RouteId != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RouteId);
			}
			if (Speed != 0D) 
			{
				// A double is always eight bytes whatever its value, so no compute call is needed;
				// the total is 9 with the tag.
				size += 1 + 8;
			}
			if (StartTime != 0L) 
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(StartTime);
			}
			if (EndTime != 0L) 
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EndTime);
			}
			if (ObjectId.Length != 0) 
			{
				size += 1 + CodedOutputStream.ComputeStringSize(ObjectId);
			}
			if (Level != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Level);
			}
			return size;
		}
		
		public void MergeFrom(CodedInputStream input)
		{
			planeId_ = 0;
			planePrefab_ = "";
			routeId_ = 0;
			speed_ = 0D;
			startTime_ = 0L;
			endTime_ = 0L;
			objectId_ = "";
			level_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						PlaneId = input.ReadInt32();
						break;
					}
					case 18:
					{
						PlanePrefab = input.ReadString();
						break;
					}
					case 24:
					{
						RouteId = input.ReadInt32();
						break;
					}
					// This label must stay 33: field 4 sent as a varint (tag 32) would fall to the
					// default branch and be skipped.
					case 33:
					{
						Speed = input.ReadDouble();
						break;
					}
					case 40:
					{
						StartTime = input.ReadInt64();
						break;
					}
					case 48:
					{
						EndTime = input.ReadInt64();
						break;
					}
					// Tag 58 here is field 7 as a string; the same number is used for the ItemInfo
					// list in CardData, but tags only have meaning within one message type.
					case 58:
					{
						ObjectId = input.ReadString();
						break;
					}
					case 64:
					{
						Level = input.ReadInt32();
						break;
					}
				}
			}
		}

			
		public static MessageParser<PlaneData> Parser { get { return _parser; } }
        #pragma warning disable 0649
        private static readonly MessageParser<PlaneData> _parser = new MessageParser<PlaneData>(() => (PlaneData)MessagePool.Instance.Fetch(typeof(PlaneData)));
        #pragma warning restore 0649
			

        public int PlaneId
        {
            get { return planeId_; }
            set { planeId_ = value; }
        }

        public string PlanePrefab
        {
            get { return planePrefab_; }
            set { planePrefab_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public int RouteId
        {
            get { return routeId_; }
            set { routeId_ = value; }
        }

        public double Speed
        {
            get { return speed_; }
            set { speed_ = value; }
        }

        public long StartTime
        {
            get { return startTime_; }
            set { startTime_ = value; }
        }

        public long EndTime
        {
            get { return endTime_; }
            set { endTime_ = value; }
        }

        public string ObjectId
        {
            get { return objectId_; }
            set { objectId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public int Level
        {
            get { return level_; }
            set { level_ = value; }
        }

			
		private int planeId_;
		private string planePrefab_ = "";
		private int routeId_;
		private double speed_;
		private long startTime_;
		private long endTime_;
		private string objectId_ = "";
		private int level_;
			
	}

    /// <summary>
    /// Twelve scalar fields numbered 1 to 12: Exp and NewUserActivityConfigId are int64, IsGet is a
    /// bool, and all the others are int32.
    /// </summary>
    [ETModel.Message(18029)]
    public class NewUserActivityData : IMessage
    {
        public void WriteTo(CodedOutputStream output)
        {
            if (Level != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Level);
            }
            if (Exp != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(Exp);
            }
            if (LoginDay != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(LoginDay);
            }
            if (RedPacket != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(RedPacket);
            }
            if (IsGet != false)
            {
                output.WriteRawTag(40);
                output.WriteBool(IsGet);
            }
            if (CurrentValue != 0)
            {
                output.WriteRawTag(48);
                output.WriteInt32(CurrentValue);
            }
            if (DayGainRedDiamond != 0)
            {
                output.WriteRawTag(56);
                output.WriteInt32(DayGainRedDiamond);
            }
            if (TotalGainRedDiamond != 0)
            {
                output.WriteRawTag(64);
                output.WriteInt32(TotalGainRedDiamond);
            }
            if (KillBossCount != 0)
            {
                output.WriteRawTag(72);
                output.WriteInt32(KillBossCount);
            }
            if (ClearDayGiftCount != 0)
            {
                output.WriteRawTag(80);
                output.WriteInt32(ClearDayGiftCount);
            }
            if (TotalTaskFinishCount != 0)
            {
                output.WriteRawTag(88);
                output.WriteInt32(TotalTaskFinishCount);
            }
            // Field 12 with the varint wire type gives tag 12 × 8 + 0 = 96; every field here is
            // below 16, so each tag fits in one byte.
            if (NewUserActivityConfigId != 0L)
            {
                output.WriteRawTag(96);
                output.WriteInt64(NewUserActivityConfigId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Level != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Level);
            }
            if (Exp != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Exp);
            }
            if (LoginDay != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(LoginDay);
            }
            if (RedPacket != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(RedPacket);
            }
            if (IsGet != false)
            {
                // Bool: one tag byte plus one value byte.
                size += 1 + 1;
            }
            if (CurrentValue != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(CurrentValue);
            }
            if (DayGainRedDiamond != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(DayGainRedDiamond);
            }
            if (TotalGainRedDiamond != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(TotalGainRedDiamond);
            }
            if (KillBossCount != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(KillBossCount);
            }
            if (ClearDayGiftCount != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(ClearDayGiftCount);
            }
            if (TotalTaskFinishCount != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(TotalTaskFinishCount);
            }
            if (NewUserActivityConfigId != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(NewUserActivityConfigId);
            }
            return size;
        }

        /// <summary>
        /// The same reset-then-read pattern as the other types. With no nested messages, nothing
        /// goes back to the pool; the values are only zeroed.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            level_ = 0;
            exp_ = 0L;
            loginDay_ = 0;
            redPacket_ = 0;
            isGet_ = false;
            currentValue_ = 0;
            dayGainRedDiamond_ = 0;
            totalGainRedDiamond_ = 0;
            killBossCount_ = 0;
            clearDayGiftCount_ = 0;
            totalTaskFinishCount_ = 0;
            newUserActivityConfigId_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Level = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            Exp = input.ReadInt64();
                            break;
                        }
                    case 24:
                        {
                            LoginDay = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            RedPacket = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            IsGet = input.ReadBool();
                            break;
                        }
                    case 48:
                        {
                            CurrentValue = input.ReadInt32();
                            break;
                        }
                    case 56:
                        {
                            DayGainRedDiamond = input.ReadInt32();
                            break;
                        }
                    case 64:
                        {
                            TotalGainRedDiamond = input.ReadInt32();
                            break;
                        }
                    case 72:
                        {
                            KillBossCount = input.ReadInt32();
                            break;
                        }
                    case 80:
                        {
                            ClearDayGiftCount = input.ReadInt32();
                            break;
                        }
                    case 88:
                        {
                            TotalTaskFinishCount = input.ReadInt32();
                            break;
                        }
                    case 96:
                        {
                            NewUserActivityConfigId = input.ReadInt64();
                            break;
                        }
                }
            }
        }

        public static MessageParser<NewUserActivityData> Parser { get { return _parser; } }
#pragma warning disable 0649
        /// <summary>
        /// Instances come from MessagePool.Fetch, so the full reset in MergeFrom is what keeps
        /// values from a previous use out of a new parse.
        /// </summary>
        private static readonly MessageParser<NewUserActivityData> _parser = new MessageParser<NewUserActivityData>(() => (NewUserActivityData)MessagePool.Instance.Fetch(typeof(NewUserActivityData)));
#pragma warning restore 0649


        public int Level
        {
            get { return level_; }
            set { level_ = value; }
        }

        public long Exp
        {
            get { return exp_; }
            set { exp_ = value; }
        }

        public int LoginDay
        {
            get { return loginDay_; }
            set { loginDay_ = value; }
        }

        public int RedPacket
        {
            get { return redPacket_; }
            set { redPacket_ = value; }
        }

        public bool IsGet
        {
            get { return isGet_; }
            set { isGet_ = value; }
        }

        public int CurrentValue
        {
            get { return currentValue_; }
            set { currentValue_ = value; }
        }

        public int DayGainRedDiamond
        {
            get { return dayGainRedDiamond_; }
            set { dayGainRedDiamond_ = value; }
        }

        public int TotalGainRedDiamond
        {
            get { return totalGainRedDiamond_; }
            set { totalGainRedDiamond_ = value; }
        }

        public int KillBossCount
        {
            get { return killBossCount_; }
            set { killBossCount_ = value; }
        }

        public int ClearDayGiftCount
        {
            get { return clearDayGiftCount_; }
            set { clearDayGiftCount_ = value; }
        }

        public int TotalTaskFinishCount
        {
            get { return totalTaskFinishCount_; }
            set { totalTaskFinishCount_ = value; }
        }

        public long NewUserActivityConfigId
        {
            get { return newUserActivityConfigId_; }
            set { newUserActivityConfigId_ = value; }
        }

        /// <summary>
        /// All twelve backing fields start at the defaults WriteTo omits, so CalculateSize returns
        /// 0 for a fresh instance.
        /// </summary>
        private int level_;
        private long exp_;
        private int loginDay_;
        private int redPacket_;
        private bool isGet_;
        private int currentValue_;
        private int dayGainRedDiamond_;
        private int totalGainRedDiamond_;
        private int killBossCount_;
        private int clearDayGiftCount_;
        private int totalTaskFinishCount_;
        private long newUserActivityConfigId_;
    }

    #endregion
}
