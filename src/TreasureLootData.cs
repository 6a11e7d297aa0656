/*
 * Holds ten scalar fields and one list of strings as a protobuf message. WriteTo emits fields 1 to
 * 10 in number order, omitting zeros and an empty OpenTime, and then writes each SelfCodes entry
 * as its own field 11. CalculateSize follows the same steps to return the exact length. MergeFrom
 * empties every field and the list before reading, then assigns scalars and appends list entries
 * as their tags arrive. The string setter rejects null, which lets the writing code read
 * OpenTime.Length without a null check.
 */
namespace ETHotfix
{
    using pbc = global::Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using scg = global::System.Collections.Generic;
    [global::ETModel.Message(18030)]
    public class TreasureLootData : pb::IMessage {
        public static pb::MessageParser<TreasureLootData> Parser {
            get {
                return _parser;
            }
        }

        /// <summary>
        /// Instances come from MessagePool rather than a constructor. Because MergeFrom clears both
        /// the scalars and the SelfCodes list, a reused object keeps nothing from its previous use.
        /// </summary>
        private static readonly pb::MessageParser<TreasureLootData> _parser = new pb::MessageParser<TreasureLootData>(() => { return (TreasureLootData)MessagePool.Instance.Fetch(typeof(TreasureLootData)); });

        private long lootId_;
        /// <summary>
        /// LootId is the only 64-bit field here and uses the Int64 calls; every other numeric field
        /// is an int32 varint.
        /// </summary>
        public long LootId {
            get {
                return lootId_;
            }
            set {
                lootId_ = value;
            }
        }

        /// <summary>ID</summary>
        private int enrollRequireItemId_;
        public int EnrollRequireItemId {
            get {
                return enrollRequireItemId_;
            }
            set {
                enrollRequireItemId_ = value;
            }
        }

        private int enrollRequireItemNum_;
        public int EnrollRequireItemNum {
            get {
                return enrollRequireItemNum_;
            }
            set {
                enrollRequireItemNum_ = value;
            }
        }

        private int rewardItemId_;
        public int RewardItemId {
            get {
                return rewardItemId_;
            }
            set {
                rewardItemId_ = value;
            }
        }

        private int rewardItemNum_;
        public int RewardItemNum {
            get {
                return rewardItemNum_;
            }
            set {
                rewardItemNum_ = value;
            }
        }

        private int peopleMax_;
        public int PeopleMax {
            get {
                return peopleMax_;
            }
            set {
                peopleMax_ = value;
            }
        }

        private string openTime_ = "";
        /// <summary>
        /// ProtoPreconditions.CheckNotNull throws ArgumentNullException on null, so OpenTime is
        /// never null, and code that wants to clear it must assign an empty string. The empty
        /// string is also what MergeFrom restores, and WriteTo leaves it off the wire.
        /// </summary>
        public string OpenTime {
            get {
                return openTime_;
            }
            set {
                openTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>每天可参加期数</summary>
        private int dayHasJoinCount_;
        public int DayHasJoinCount {
            get {
                return dayHasJoinCount_;
            }
            set {
                dayHasJoinCount_ = value;
            }
        }

        private int dayJoinPeopleCount_;
        public int DayJoinPeopleCount {
            get {
                return dayJoinPeopleCount_;
            }
            set {
                dayJoinPeopleCount_ = value;
            }
        }

        /// <summary>当日期号</summary>
        private int lootDayId_;
        public int LootDayId {
            get {
                return lootDayId_;
            }
            set {
                lootDayId_ = value;
            }
        }

        /// <summary>已经有了码</summary>
        private static readonly pb::FieldCodec<string> _repeated_selfCodes_codec
            = pb::FieldCodec.ForString(90);
        /// <summary>
        /// Codec tag 90 is field 11 with wire type 2 (length-delimited). Strings are not packed, so
        /// each code carries its own tag. The list "a", "bc", for example, costs (1+1+1) + (1+1+2)
        /// = 7 bytes.
        /// </summary>
        private pbc::RepeatedField<string> selfCodes_ = new pbc::RepeatedField<string>();
        /// <summary>
        /// Assigning replaces the list object itself. MergeFrom later clears whichever list is
        /// held, so a list shared with other code is emptied by the next parse.
        /// </summary>
        public pbc::RepeatedField<string> SelfCodes {
            get {
                return selfCodes_;
            }
            set {
                selfCodes_ = value;
            }
        }

        /// <summary>
        /// Tags 8 to 48 and 64 to 80 are varint fields 1 to 6 and 8 to 10. Tag 58 is field 7 with
        /// wire type 2, carrying the OpenTime string as a length prefix followed by its UTF-8
        /// bytes.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (LootId != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(LootId);
            }
            if (EnrollRequireItemId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(EnrollRequireItemId);
            }
            if (EnrollRequireItemNum != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(EnrollRequireItemNum);
            }
            if (RewardItemId != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(RewardItemId);
            }
            if (RewardItemNum != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(RewardItemNum);
            }
            if (PeopleMax != 0) {
                output.WriteRawTag(48);
                output.WriteInt32(PeopleMax);
            }
            if (OpenTime.Length != 0) {
                output.WriteRawTag(58);
                output.WriteString(OpenTime);
            }
            if (DayHasJoinCount != 0) {
                output.WriteRawTag(64);
                output.WriteInt32(DayHasJoinCount);
            }
            if (DayJoinPeopleCount != 0) {
                output.WriteRawTag(72);
                output.WriteInt32(DayJoinPeopleCount);
            }
            if (LootDayId != 0) {
                output.WriteRawTag(80);
                output.WriteInt32(LootDayId);
            }
            // The list is written after the scalars. An empty list writes nothing, so a record
            // with no codes carries no field 11.
            selfCodes_.WriteTo(output, _repeated_selfCodes_codec);
        }

        /// <summary>
        /// Every branch must match its counterpart in WriteTo. For a string, the size is the tag
        /// byte, the varint length prefix and the UTF-8 bytes, so an OpenTime of "10:00" adds 1 + 1
        /// + 5 = 7.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (LootId != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(LootId);
            }
            if (EnrollRequireItemId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnrollRequireItemId);
            }
            if (EnrollRequireItemNum != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnrollRequireItemNum);
            }
            if (RewardItemId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardItemId);
            }
            if (RewardItemNum != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardItemNum);
            }
            if (PeopleMax != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PeopleMax);
            }
            if (OpenTime.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(OpenTime);
            }
            if (DayHasJoinCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(DayHasJoinCount);
            }
            if (DayJoinPeopleCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(DayJoinPeopleCount);
            }
            if (LootDayId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LootDayId);
            }
            // RepeatedField.CalculateSize uses the same codec as WriteTo, adding each entry's tag,
            // length prefix and bytes, so the two stay consistent.
            size += selfCodes_.CalculateSize(_repeated_selfCodes_codec);
            return size;
        }

        /// <summary>
        /// Scalars and the string are reset to their defaults and the list is cleared before the
        /// loop. Without this, codes read into a reused instance would stack on top of the old
        /// ones.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            lootId_ = 0L;
            enrollRequireItemId_ = 0;
            enrollRequireItemNum_ = 0;
            rewardItemId_ = 0;
            rewardItemNum_ = 0;
            peopleMax_ = 0;
            openTime_ = "";
            dayHasJoinCount_ = 0;
            dayJoinPeopleCount_ = 0;
            lootDayId_ = 0;
            selfCodes_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        LootId = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        EnrollRequireItemId = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        EnrollRequireItemNum = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        RewardItemId = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        RewardItemNum = input.ReadInt32();
                        break;
                    }
                    case 48: {
                        PeopleMax = input.ReadInt32();
                        break;
                    }
                    case 58: {
                        // ReadString decodes a length-prefixed UTF-8 string and never returns
                        // null, so the setter's null check does not fire here.
                        OpenTime = input.ReadString();
                        break;
                    }
                    case 64: {
                        DayHasJoinCount = input.ReadInt32();
                        break;
                    }
                    case 72: {
                        DayJoinPeopleCount = input.ReadInt32();
                        break;
                    }
                    case 80: {
                        LootDayId = input.ReadInt32();
                        break;
                    }
                    case 90: {
                        // Each tag-90 entry adds one code to the end of the list, so codes
                        // accumulate in arrival order across the loop. Repeated occurrences do not
                        // replace each other the way the scalar fields do.
                        selfCodes_.AddEntriesFrom(input, _repeated_selfCodes_codec);
                        break;
                    }
                }
            }
        }
    }
}
