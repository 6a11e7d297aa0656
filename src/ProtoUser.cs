/*
 * Hand-written protobuf message classes that encode and decode flat records of ints, longs, bools,
 * strings and lists with Google.Protobuf's CodedOutputStream and CodedInputStream. Each class
 * follows the same cycle. CalculateSize predicts the byte count that WriteTo will emit. WriteTo
 * emits fields in field-number order and skips any value equal to its default. MergeFrom resets
 * the fields and then reads tags until the input ends. Static Parser objects build instances
 * through MessagePool.Instance.Fetch, and MergeFrom passes nested ItemInfo entries to
 * MessagePool.Instance.Recycle before clearing a list. ItemInfo lists go out as repeated
 * length-delimited entries, while int lists are written packed but read in packed or unpacked
 * form.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;
using System;


namespace ETHotfix {
    /// <summary>
    /// 用户任务信息
    /// </summary>
    [Message(18017)]
    public class ProtoUserTask : IMessage {
        /// <summary>
        /// Backing fields for wire fields 1, 4, 5, 6, 7, 8 and 9. TaskName, TaskDescription and
        /// ItemRewards use fields 2, 3 and 10 and are declared in the Static Fields region further
        /// down. All start at the type default, which WriteTo treats as absent.
        /// </summary>
        private int taskId_;
        private int currentValue_;
        private int focusValue_;
        private bool isGet_;
        private long goldReward_;
        private long redDiamondReward_;
        private long livenessReward_;

        /// <summary>
        /// Shared parser whose factory takes instances from MessagePool.Instance.Fetch rather than
        /// calling the constructor. That makes MergeFrom, which clears every field before reading,
        /// the step that puts an instance into a known state.
        /// </summary>
        public static MessageParser<ProtoUserTask> Parser { get { return _parser; } }
        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskId {
            get { return taskId_; }
            set {
                taskId_ = value;
            }
        }
        /// <summary>
        /// ProtoPreconditions.CheckNotNull throws on null, so taskName_ never becomes null through
        /// this setter. That lets WriteTo and CalculateSize read TaskName.Length directly. An empty
        /// string is allowed and is treated as absent on the wire.
        /// </summary>
        public string TaskName {
            get { return taskName_; }
            set {
                taskName_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        /// <summary>
        /// Same non-null rule as TaskName; this is wire field 3.
        /// </summary>
        public string TaskDescription {
            get { return taskDescription_; }
            set {
                taskDescription_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public int CurrentValue {
            get { return currentValue_; }
            set {
                currentValue_ = value;
            }
        }
        public int FocusValue {
            get { return focusValue_; }
            set {
                focusValue_ = value;
            }
        }
        public bool IsGet {
            get { return isGet_; }
            set {
                isGet_ = value;
            }
        }
        public long GoldReward {
            get { return goldReward_; }
            set {
                goldReward_ = value;
            }
        }
        public long RedDiamondReward {
            get { return redDiamondReward_; }
            set {
                redDiamondReward_ = value;
            }
        }
        public long LivenessReward {
            get { return livenessReward_; }
            set {
                livenessReward_ = value;
            }
        }
        /// <summary>
        /// The setter stores the caller's list object itself, so later edits through either
        /// reference change what WriteTo emits. MergeFrom recycles and clears whichever list is
        /// held when it runs.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<ItemInfo> ItemRewards {
            get { return itemRewards_; }
            set {
                itemRewards_ = value;
            }
        }

        /// <summary>
        /// Writes each non-default field in ascending field-number order. A raw tag byte is the
        /// field number shifted left three bits, ORed with the wire type: 8 is field 1 varint, 18
        /// is field 2 length-delimited, 82 is field 10 length-delimited. A reader that finds a
        /// field missing keeps its reset default, so skipped values still round-trip. CalculateSize
        /// must make the same skip decisions or the size it reports will not match these bytes.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (TaskId != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(TaskId);
            }
            if (TaskName.Length != 0) {
                // WriteString emits a varint byte length followed by the UTF-8 bytes of the
                // string.
                output.WriteRawTag(18);
                output.WriteString(TaskName);
            }
            if (TaskDescription.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(TaskDescription);
            }
            if (CurrentValue != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(CurrentValue);
            }
            if (FocusValue != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(FocusValue);
            }
            // Only true is written; false is the default and is left out, so a reader ends up with
            // false either way.
            if (IsGet != false) {
                output.WriteRawTag(48);
                output.WriteBool(IsGet);
            }
            // Int64 varint; a negative value costs ten bytes, as a negative Int32 also does, since
            // both are sign-extended to 64 bits.
            if (GoldReward != 0L) {
                output.WriteRawTag(56);
                output.WriteInt64(GoldReward);
            }
            if (RedDiamondReward != 0L) {
                output.WriteRawTag(64);
                output.WriteInt64(RedDiamondReward);
            }
            if (LivenessReward != 0L) {
                output.WriteRawTag(72);
                output.WriteInt64(LivenessReward);
            }
            // Each ItemInfo goes out as its own entry: tag 82, a length prefix, then the item's
            // bytes. An empty list writes nothing.
            itemRewards_.WriteTo(output, _repeated_itemRewards_codec);
        }

        /// <summary>
        /// Adds one tag byte plus the encoded value for every field WriteTo would emit. Example:
        /// TaskId 5 and TaskName "abc", everything else default, gives 1 + 1 for the id and 1 + (1
        /// length byte + 3 UTF-8 bytes) for the name, 7 bytes in all. Every tag here fits in one
        /// byte because all field numbers are below 16.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (TaskId != 0) {
                // ComputeInt32Size gives 1 to 5 bytes for non-negative values and 10 for negative
                // ones.
                size += 1 + CodedOutputStream.ComputeInt32Size(TaskId);
            }
            if (TaskName.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(TaskName);
            }
            if (TaskDescription.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(TaskDescription);
            }
            if (CurrentValue != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(CurrentValue);
            }
            if (FocusValue != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(FocusValue);
            }
            if (IsGet != false) {
                // One tag byte plus one byte for the varint encoding of true.
                size += 1 + 1;
            }
            if (GoldReward != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(GoldReward);
            }
            if (RedDiamondReward != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(RedDiamondReward);
            }
            if (LivenessReward != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(LivenessReward);
            }
            // For message lists the codec counts, per element, its tag, its length prefix and the
            // element's own size.
            size += itemRewards_.CalculateSize(_repeated_itemRewards_codec);
            return size;
        }
        /// <summary>
        /// Replaces rather than merges: every field is reset before reading, so values set before
        /// the call do not survive where the input omits a field. If a scalar tag appears twice,
        /// the later value wins because each case simply overwrites.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            taskId_ = 0;
            // Strings reset to the empty string, not null, keeping the non-null rule that the
            // setters enforce.
            taskName_ = "";
            taskDescription_ = "";
            currentValue_ = 0;
            focusValue_ = 0;
            isGet_ = false;
            goldReward_ = 0L;
            redDiamondReward_ = 0L;
            livenessReward_ = 0L;
            uint tag;
            // Existing ItemInfo entries go to MessagePool.Instance.Recycle before Clear drops the
            // references. After Clear there would be nothing left to hand back.
            for (int i = 0; i < itemRewards_.Count; ++i) {
                MessagePool.Instance.Recycle(itemRewards_[i]);
            }
            itemRewards_.Clear();
            // ReadTag returns 0 at the end of input, which ends the loop. A tag of 0 is never
            // valid in protobuf, so it cannot clash with a real field.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    // Unknown tags are skipped and not kept, so re-serializing drops them. That
                    // includes a known field number sent with an unexpected wire type, such as 16
                    // for field 2.
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        TaskId = input.ReadInt32();
                        break;
                    }
                    case 18: {
                        // Goes through the property, so the setter's CheckNotNull applies to
                        // parsed values too.
                        TaskName = input.ReadString();
                        break;
                    }
                    case 26: {
                        TaskDescription = input.ReadString();
                        break;
                    }
                    case 32: {
                        CurrentValue = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        FocusValue = input.ReadInt32();
                        break;
                    }
                    case 48: {
                        IsGet = input.ReadBool();
                        break;
                    }
                    case 56: {
                        GoldReward = input.ReadInt64();
                        break;
                    }
                    case 64: {
                        RedDiamondReward = input.ReadInt64();
                        break;
                    }
                    case 72: {
                        LivenessReward = input.ReadInt64();
                        break;
                    }
                    // Each occurrence of tag 82 appends one ItemInfo parsed by ItemInfo.Parser
                    // through the codec. Entries from several occurrences accumulate in input
                    // order.
                    case 82: {
                        itemRewards_.AddEntriesFrom(input, _repeated_itemRewards_codec);
                        break;
                    }
                }
            }
        }

        #region Static Fields

        /// <summary>
        /// Factory for Parser: casts the object returned by MessagePool.Instance.Fetch for this
        /// type; this path does not use the public constructor.
        /// </summary>
        private static readonly MessageParser<ProtoUserTask> _parser = new MessageParser<ProtoUserTask>(() => (ProtoUserTask)MessagePool.Instance.Fetch(typeof(ProtoUserTask)));
        /// <summary>
        /// Initialised to the empty string so the Length checks in WriteTo and CalculateSize work
        /// on a fresh instance before any setter runs.
        /// </summary>
        private string taskName_ = "";
        private string taskDescription_ = "";
        /// <summary>
        /// Created with the instance, so a new message starts with an empty list that WriteTo and
        /// CalculateSize treat as absent.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<ItemInfo> itemRewards_ = new Google.Protobuf.Collections.RepeatedField<ItemInfo>();

        #endregion

        /// <summary>
        /// Does nothing; field initialisers supply the defaults, and MergeFrom resets them again on
        /// every parse.
        /// </summary>
        public ProtoUserTask() {

        }

        #region Repeated Codecs

        /// <summary>
        /// Codec for field 10 with wire type 2 (10 &lt;&lt; 3 | 2 = 82). It must use the same tag
        /// that MergeFrom matches and WriteTo emits for items.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ItemInfo> _repeated_itemRewards_codec =
            Google.Protobuf.FieldCodec.ForMessage(82, ItemInfo.Parser);

        #endregion

    }

    [Message(18018)]
    public class ProtoUserSign : IMessage {
        /// <summary>
        /// Field 1 DayCount is a varint; field 2 ItemRewards is a repeated ItemInfo list under tag
        /// 18, declared in the Static Fields region.
        /// </summary>
        private int dayCount_;

        public static MessageParser<ProtoUserSign> Parser { get { return _parser; } }
        /// <summary>
        /// 累计签到天数
        /// </summary>
        public int DayCount {
            get { return dayCount_; }
            set {
                dayCount_ = value;
            }
        }
        public Google.Protobuf.Collections.RepeatedField<ItemInfo> ItemRewards {
            get { return itemRewards_; }
            set {
                itemRewards_ = value;
            }
        }

        /// <summary>
        /// Writes DayCount only when non-zero, then each reward as a separate tag-18 entry.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (DayCount != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(DayCount);
            }
            itemRewards_.WriteTo(output, _repeated_itemRewards_codec);
        }

        /// <summary>
        /// Example: DayCount 7 and no rewards gives 1 + 1 = 2 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (DayCount != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(DayCount);
            }
            size += itemRewards_.CalculateSize(_repeated_itemRewards_codec);
            return size;
        }

        /// <summary>
        /// Resets DayCount, recycles and clears existing rewards, then reads. The replace-not-merge
        /// behaviour matches ProtoUserTask.MergeFrom.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            dayCount_ = 0;
            uint tag;
            for (int i = 0; i < itemRewards_.Count; ++i) {
                MessagePool.Instance.Recycle(itemRewards_[i]);
            }
            itemRewards_.Clear();
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        DayCount = input.ReadInt32();
                        break;
                    }
                    // Tag 18 here is field 2 length-delimited, the ItemInfo list. In ProtoUserTask
                    // the same byte means a string, so a tag only has meaning within its message
                    // type.
                    case 18: {
                        itemRewards_.AddEntriesFrom(input, _repeated_itemRewards_codec);
                        break;
                    }
                }
            }
        }

        #region Static Fields

        private static readonly MessageParser<ProtoUserSign> _parser = new MessageParser<ProtoUserSign>(() => (ProtoUserSign)MessagePool.Instance.Fetch(typeof(ProtoUserSign)));
        private Google.Protobuf.Collections.RepeatedField<ItemInfo> itemRewards_ = new Google.Protobuf.Collections.RepeatedField<ItemInfo>();

        #endregion

        public ProtoUserSign() {

        }

        #region Repeated Codecs

        /// <summary>
        /// Field 2 codec; its tag must stay 18 to match the MergeFrom case.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ItemInfo> _repeated_itemRewards_codec =
            Google.Protobuf.FieldCodec.ForMessage(18, ItemInfo.Parser);

        #endregion

    }

    [Message(18019)]
    public class RankData : IMessage {
        /// <summary>
        /// Wire layout: CurrencyType 1, Index 2 and UserID 3 are varints. UserName 4 and Photo 5
        /// are strings declared in the Static Fields region. CurrencyAmount 6 and Damage 7 are
        /// Int64 varints. There are no lists, so MergeFrom makes no pool calls.
        /// </summary>
        private int currencyType_;
        private int index_;
        private long userID_;
        private long currencyAmount_;
        private long damage_;

        public static MessageParser<RankData> Parser { get { return _parser; } }
        /// <summary>
        /// 货币类型
        /// </summary>
        public int CurrencyType {
            get { return currencyType_; }
            set {
                currencyType_ = value;
            }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public int Index {
            get { return index_; }
            set {
                index_ = value;
            }
        }
        public long UserID {
            get { return userID_; }
            set {
                userID_ = value;
            }
        }
        public string UserName {
            get { return userName_; }
            set {
                userName_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        /// <summary>
        /// Same non-null rule as UserName; an empty Photo is not written.
        /// </summary>
        public string Photo {
            get { return photo_; }
            set {
                photo_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public long CurrencyAmount {
            get { return currencyAmount_; }
            set {
                currencyAmount_ = value;
            }
        }
        public long Damage {
            get { return damage_; }
            set {
                damage_ = value;
            }
        }

        /// <summary>
        /// Emits fields 1 to 7 in order; a record with every value at its default serializes to
        /// zero bytes.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (CurrencyType != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(CurrencyType);
            }
            if (Index != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Index);
            }
            if (UserID != 0L) {
                output.WriteRawTag(24);
                output.WriteInt64(UserID);
            }
            if (UserName.Length != 0) {
                output.WriteRawTag(34);
                output.WriteString(UserName);
            }
            if (Photo.Length != 0) {
                output.WriteRawTag(42);
                output.WriteString(Photo);
            }
            if (CurrencyAmount != 0L) {
                output.WriteRawTag(48);
                output.WriteInt64(CurrencyAmount);
            }
            if (Damage != 0L) {
                output.WriteRawTag(56);
                output.WriteInt64(Damage);
            }
        }

        /// <summary>
        /// Example: UserID 1000 and CurrencyAmount 50 give 1 + 2 (1000 needs two varint bytes) plus
        /// 1 + 1, 5 bytes in all.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (CurrencyType != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(CurrencyType);
            }
            if (Index != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            if (UserID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(UserID);
            }
            if (UserName.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(UserName);
            }
            if (Photo.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(Photo);
            }
            if (CurrencyAmount != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(CurrencyAmount);
            }
            if (Damage != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(Damage);
            }
            return size;
        }
        /// <summary>
        /// Resets all seven fields, strings to empty, then overwrites those present in the input.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            currencyType_ = 0;
            index_ = 0;
            userID_ = 0L;
            userName_ = "";
            photo_ = "";
            currencyAmount_ = 0L;
            damage_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        CurrencyType = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Index = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        UserID = input.ReadInt64();
                        break;
                    }
                    case 34: {
                        UserName = input.ReadString();
                        break;
                    }
                    case 42: {
                        Photo = input.ReadString();
                        break;
                    }
                    case 48: {
                        CurrencyAmount = input.ReadInt64();
                        break;
                    }
                    case 56: {
                        Damage = input.ReadInt64();
                        break;
                    }
                }
            }
        }

        #region Static Fields

        /// <summary>
        /// Parser factory through MessagePool as in the other types; the string fields just below
        /// start empty.
        /// </summary>
        private static readonly MessageParser<RankData> _parser = new MessageParser<RankData>(() => (RankData)MessagePool.Instance.Fetch(typeof(RankData)));
        private string userName_ = "";
        private string photo_ = "";

        #endregion

        public RankData() {

        }

    }

    /// <summary>
    /// 用户红包
    /// </summary>
    [Message(18020)]
    public class ProtoUserRedPocket : IMessage {
        /// <summary>
        /// Field 1 is RedPocketCondition. Field 2 is the repeated reward list.
        /// Field 3 is Progress.
        /// </summary>
        private int redPocketCondition_;
        private int progress_;

        public static MessageParser<ProtoUserRedPocket> Parser { get { return _parser; } }
        /// <summary>
        /// 红包条件钻石数
        /// </summary>
        public int RedPocketCondition {
            get { return redPocketCondition_; }
            set {
                redPocketCondition_ = value;
            }
        }
        /// <summary>
        /// Field 2, a packed int32 list. Its codec uses tag 18, so WriteTo emits all values in one
        /// length-delimited block.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<int> RedDiamondRewards {
            get { return redDiamondRewards_; }
            set {
                redDiamondRewards_ = value;
            }
        }
        /// <summary>
        /// 打开进度
        /// </summary>
        public int Progress {
            get { return progress_; }
            set {
                progress_ = value;
            }
        }

        /// <summary>
        /// Fields go out in number order 1, 2, 3, so the list sits between RedPocketCondition and
        /// Progress in the output.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (RedPocketCondition != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(RedPocketCondition);
            }
            // Packed form: tag 18, a varint byte count, then each value as a varint. Example [3,
            // 300]: 1 tag byte, 1 length byte, 1 byte for 3 and 2 for 300, 5 bytes in all. An
            // empty list writes nothing.
            redDiamondRewards_.WriteTo(output, _repeated_redDiamondRewards_codec);
            if (Progress != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Progress);
            }
        }

        public int CalculateSize() {
            int size = 0;
            if (RedPocketCondition != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(RedPocketCondition);
            }
            // Counts the packed block the same way, tag and length prefix included, so it matches
            // what WriteTo writes.
            size += redDiamondRewards_.CalculateSize(_repeated_redDiamondRewards_codec);
            if (Progress != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Progress);
            }
            return size;
        }
        /// <summary>
        /// Ints are not pooled, so the list is only cleared, with no Recycle calls.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            redPocketCondition_ = 0;
            redDiamondRewards_.Clear();
            progress_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        RedPocketCondition = input.ReadInt32();
                        break;
                    }
                    // Tag 18 is a packed block and tag 16 a single unpacked varint for field 2.
                    // AddEntriesFrom reads either form and appends, so both encodings decode to
                    // the same list.
                    case 18:
                    case 16: {
                        redDiamondRewards_.AddEntriesFrom(input, _repeated_redDiamondRewards_codec);
                        break;
                    }
                    case 24: {
                        Progress = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        #region Static Fields

        private static readonly MessageParser<ProtoUserRedPocket> _parser = new MessageParser<ProtoUserRedPocket>(() => (ProtoUserRedPocket)MessagePool.Instance.Fetch(typeof(ProtoUserRedPocket)));
        private Google.Protobuf.Collections.RepeatedField<int> redDiamondRewards_ = new Google.Protobuf.Collections.RepeatedField<int>();

        #endregion

        public ProtoUserRedPocket() {

        }

        #region Repeated Codecs

        /// <summary>
        /// Field 2 with wire type 2 (2 &lt;&lt; 3 | 2 = 18), which makes WriteTo use the packed
        /// encoding.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_redDiamondRewards_codec
            = Google.Protobuf.FieldCodec.ForInt32(18);

        #endregion

    }

    /// <summary>
    /// 用户充值活动配置
    /// </summary>
    [Message(18021)]
    public class FirstChargeActConfig : IMessage {
        /// <summary>
        /// Wire layout: Index 1, Price 2, Day 3 and Gold 4 are varints. RedDiamond 5 is a packed
        /// int32 list, Items 6 is a repeated ItemInfo list, and GoodId 7 is a varint. The two lists
        /// are declared in the Static Fields region.
        /// </summary>
        private int index_;
        private int price_;
        private int day_;
        private int gold_;
        private int goodId_;

        public static MessageParser<FirstChargeActConfig> Parser { get { return _parser; } }
        public int Index {
            get { return index_; }
            set {
                index_ = value;
            }
        }
        /// <summary>
        /// 充值金额
        /// </summary>
        public int Price {
            get { return price_; }
            set {
                price_ = value;
            }
        }
        /// <summary>
        /// 领取要求的天数
        /// </summary>
        public int Day {
            get { return day_; }
            set {
                day_ = value;
            }
        }
        public int Gold {
            get { return gold_; }
            set {
                gold_ = value;
            }
        }
        /// <summary>
        /// Field 5; written packed under tag 42, read from tag 42 or 40.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<int> RedDiamond {
            get { return redDiamond_; }
            set {
                redDiamond_ = value;
            }
        }
        /// <summary>
        /// Field 6; each ItemInfo is a separate tag-50 entry, and MergeFrom recycles the existing
        /// ones before clearing.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<ItemInfo> Items {
            get { return items_; }
            set {
                items_ = value;
            }
        }

        public int GoodId {
            get { return goodId_; }
            set {
                goodId_ = value;
            }
        }

        /// <summary>
        /// Emits fields 1 to 7 in order, with the two lists between Gold and GoodId.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (Index != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(Index);
            }
            if (Price != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Price);
            }
            if (Day != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Day);
            }
            if (Gold != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Gold);
            }
            // Packed: tag 42, length, then values; nothing is written when the list is empty.
            redDiamond_.WriteTo(output, _repeated_redDiamond_codec);
            items_.WriteTo(output, _repeated_items_codec);
            if (GoodId != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(GoodId);
            }
        }

        /// <summary>
        /// Example: Price 6, Day 3, RedDiamond [10, 20] and no items give 2 + 2 + (1 tag + 1 length
        /// + 2 value bytes) = 8 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (Index != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            if (Price != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Price);
            }
            if (Day != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Day);
            }
            if (Gold != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Gold);
            }
            size += redDiamond_.CalculateSize(_repeated_redDiamond_codec);
            size += items_.CalculateSize(_repeated_items_codec);
            if (GoodId != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(GoodId);
            }
            return size;
        }
        /// <summary>
        /// Resets the scalars, clears the int list, recycles and clears items, then reads. All
        /// resets happen before the first ReadTag, so their order among themselves has no effect.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            index_ = 0;
            price_ = 0;
            day_ = 0;
            gold_ = 0;
            redDiamond_.Clear();
            uint tag;
            for (int i = 0; i < items_.Count; ++i) {
                MessagePool.Instance.Recycle(items_[i]);
            }
            items_.Clear();
            goodId_ = 0;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Index = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Price = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        Day = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        Gold = input.ReadInt32();
                        break;
                    }
                    // Tag 42 is field 5 packed and tag 40 a single unpacked value; both append to
                    // RedDiamond.
                    case 42:
                    case 40: {
                        redDiamond_.AddEntriesFrom(input, _repeated_redDiamond_codec);
                        break;
                    }
                    // Tag 50 is field 6 length-delimited, one ItemInfo per occurrence.
                    case 50: {
                        items_.AddEntriesFrom(input, _repeated_items_codec);
                        break;
                    }
                    case 56: {
                        GoodId = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        #region Static Fields

        private static readonly MessageParser<FirstChargeActConfig> _parser = new MessageParser<FirstChargeActConfig>(() => (FirstChargeActConfig)MessagePool.Instance.Fetch(typeof(FirstChargeActConfig)));
        private Google.Protobuf.Collections.RepeatedField<int> redDiamond_ = new Google.Protobuf.Collections.RepeatedField<int>();
        private Google.Protobuf.Collections.RepeatedField<ItemInfo> items_ = new Google.Protobuf.Collections.RepeatedField<ItemInfo>();

        #endregion

        public FirstChargeActConfig() {

        }

        #region Repeated Codecs

        /// <summary>
        /// Field 5 with wire type 2 (5 &lt;&lt; 3 | 2 = 42), which makes WriteTo use the packed
        /// encoding.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_redDiamond_codec
            = Google.Protobuf.FieldCodec.ForInt32(42);
        /// <summary>
        /// Field 6 codec (6 &lt;&lt; 3 | 2 = 50) for ItemInfo entries.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ItemInfo> _repeated_items_codec =
            Google.Protobuf.FieldCodec.ForMessage(50, ItemInfo.Parser);

        #endregion

    }

    /// <summary>
    /// 用户充值状态
    /// </summary>
    [Message(18022)]
    public class UserFirstChargeState : IMessage {
        /// <summary>
        /// Index 1 and Day 2 are varints and IsGet 3 is a bool. With no strings or lists, a default
        /// instance serializes to nothing.
        /// </summary>
        private int index_;
        private int day_;
        private bool isGet_;

        public static MessageParser<UserFirstChargeState> Parser { get { return _parser; } }
        public int Index {
            get { return index_; }
            set {
                index_ = value;
            }
        }
        public int Day {
            get { return day_; }
            set {
                day_ = value;
            }
        }
        public bool IsGet {
            get { return isGet_; }
            set {
                isGet_ = value;
            }
        }

        public void WriteTo(CodedOutputStream output) {
            if (Index != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(Index);
            }
            if (Day != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Day);
            }
            if (IsGet != false) {
                output.WriteRawTag(24);
                output.WriteBool(IsGet);
            }
        }

        /// <summary>
        /// Example: Index 2, Day 1 and IsGet true give 2 + 2 + 2 = 6 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (Index != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            if (Day != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Day);
            }
            if (IsGet != false) {
                size += 1 + 1;
            }
            return size;
        }
        /// <summary>
        /// Resets the three fields, then reads; unknown tags are skipped.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            index_ = 0;
            day_ = 0;
            isGet_ = false;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Index = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Day = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        IsGet = input.ReadBool();
                        break;
                    }
                }
            }
        }

        #region Static Fields

        private static readonly MessageParser<UserFirstChargeState> _parser = new MessageParser<UserFirstChargeState>(() => (UserFirstChargeState)MessagePool.Instance.Fetch(typeof(UserFirstChargeState)));

        #endregion

        public UserFirstChargeState() {

        }

    }

    [Message(18023)]
    public class OnlineRewardData : IMessage {
        /// <summary>
        /// Type 1, Time 2 and Index 3 are varints. Rewards 4 is a repeated ItemInfo list under tag
        /// 34, and IsGet 5 is a bool under tag 40.
        /// </summary>
        private int type_;
        private int time_;
        private int index_;
        private bool isGet_;

        public static MessageParser<OnlineRewardData> Parser { get { return _parser; } }
        public int Type {
            get { return type_; }
            set {
                type_ = value;
            }
        }
        public int Time {
            get { return time_; }
            set {
                time_ = value;
            }
        }
        public int Index {
            get { return index_; }
            set {
                index_ = value;
            }
        }
        public Google.Protobuf.Collections.RepeatedField<ItemInfo> Rewards {
            get { return rewards_; }
            set {
                rewards_ = value;
            }
        }
        public bool IsGet {
            get { return isGet_; }
            set {
                isGet_ = value;
            }
        }

        /// <summary>
        /// Output follows field numbers, so the rewards come after Index and before IsGet.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (Type != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
            if (Time != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Time);
            }
            if (Index != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Index);
            }
            rewards_.WriteTo(output, _repeated_rewards_codec);
            if (IsGet != false) {
                output.WriteRawTag(40);
                output.WriteBool(IsGet);
            }
        }

        /// <summary>
        /// Example: Type 1, Time 600, two rewards of 3 bytes each and IsGet false give 2 + 3 + 2 ×
        /// (1 tag + 1 length + 3) = 15 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (Type != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            if (Time != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Time);
            }
            if (Index != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            size += rewards_.CalculateSize(_repeated_rewards_codec);
            if (IsGet != false) {
                size += 1 + 1;
            }
            return size;
        }
        /// <summary>
        /// Resets the scalars, recycles existing rewards into MessagePool before clearing, then
        /// resets IsGet. All resets come before the read loop.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            type_ = 0;
            time_ = 0;
            index_ = 0;
            uint tag;
            for (int i = 0; i < rewards_.Count; ++i) {
                MessagePool.Instance.Recycle(rewards_[i]);
            }
            rewards_.Clear();
            isGet_ = false;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Type = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Time = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        Index = input.ReadInt32();
                        break;
                    }
                    // Tag 34 is field 4 length-delimited; each occurrence appends one ItemInfo.
                    case 34: {
                        rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
                        break;
                    }
                    case 40: {
                        IsGet = input.ReadBool();
                        break;
                    }
                }
            }
        }

        #region Static Fields

        private static readonly MessageParser<OnlineRewardData> _parser = new MessageParser<OnlineRewardData>(() => (OnlineRewardData)MessagePool.Instance.Fetch(typeof(OnlineRewardData)));
        private Google.Protobuf.Collections.RepeatedField<ItemInfo> rewards_ = new Google.Protobuf.Collections.RepeatedField<ItemInfo>();

        #endregion

        public OnlineRewardData() {

        }

        #region Repeated Codecs

        /// <summary>
        /// Field 4 codec, 4 &lt;&lt; 3 | 2 = 34, shared by WriteTo, CalculateSize and MergeFrom.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ItemInfo> _repeated_rewards_codec
            = Google.Protobuf.FieldCodec.ForMessage(34, ItemInfo.Parser);

        #endregion

    }
    /// <summary>
    /// Vip数据
    /// </summary>
    [Message(18024)]
    public class VipData : IMessage {
        /// <summary>
        /// Level 1 and Price 2 are varints; Description 3 is a string declared in the Static Fields
        /// region.
        /// </summary>
        private int level_;
        private int price_;

        public static MessageParser<VipData> Parser { get { return _parser; } }
        /// <summary>
        /// vip等级
        /// </summary>
        public int Level {
            get { return level_; }
            set {
                level_ = value;
            }
        }
        /// <summary>
        /// 该等级需要充值
        /// </summary>
        public int Price {
            get { return price_; }
            set {
                price_ = value;
            }
        }
        public string Description {
            get { return description_; }
            set {
                description_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>
        /// Writes only non-default fields; an empty Description is left out, so readers see it as
        /// empty either way.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (Level != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(Level);
            }
            if (Price != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Price);
            }
            if (Description.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(Description);
            }
        }

        /// <summary>
        /// Example: Level 3, Price 100 and a Description of 10 ASCII characters give 2 + 2 + (1 + 1
        /// + 10) = 16 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (Level != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Level);
            }
            if (Price != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Price);
            }
            if (Description.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(Description);
            }
            return size;
        }
        /// <summary>
        /// Resets the three fields, Description to empty, then overwrites those present in the
        /// input.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            level_ = 0;
            price_ = 0;
            description_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Level = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Price = input.ReadInt32();
                        break;
                    }
                    case 26: {
                        Description = input.ReadString();
                        break;
                    }
                }
            }
        }

        #region Static Fields

        private static readonly MessageParser<VipData> _parser = new MessageParser<VipData>(() => (VipData)MessagePool.Instance.Fetch(typeof(VipData)));
        /// <summary>
        /// Starts empty so Description.Length can be read on a new instance.
        /// </summary>
        private string description_ = "";

        #endregion

        public VipData() {

        }

    }

}
