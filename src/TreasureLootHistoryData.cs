/*
 * Holds ten fields (integers, one bool and three strings) plus a list of strings as a protobuf
 * message. The strings at fields 4, 6 and 10 are length-delimited and sit between the varint
 * fields, which is why their tags end in wire type 2. WriteTo emits fields 1 to 10 in order,
 * skipping zeros, false and empty strings, and then writes each SelfCodes entry as field 11.
 * CalculateSize repeats those checks to give the exact length. MergeFrom resets everything,
 * including the list, before filling in the fields it finds.
 */
namespace ETHotfix
{
    using pbc = global::Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using scg = global::System.Collections.Generic;
    [global::ETModel.Message(18031)]
    public class TreasureLootHistoryData : pb::IMessage {
        public static pb::MessageParser<TreasureLootHistoryData> Parser {
            get {
                return _parser;
            }
        }

        /// <summary>
        /// Parsed instances come from MessagePool. MergeFrom's reset of all fields, including the
        /// three strings and the list, keeps a reused object from reporting earlier values.
        /// </summary>
        private static readonly pb::MessageParser<TreasureLootHistoryData> _parser = new pb::MessageParser<TreasureLootHistoryData>(() => { return (TreasureLootHistoryData)MessagePool.Instance.Fetch(typeof(TreasureLootHistoryData)); });

        private int lootDayId_;
        public int LootDayId {
            get {
                return lootDayId_;
            }
            set {
                lootDayId_ = value;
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

        /// <summary>中奖码</summary>
        private string winningNumber_ = "";
        /// <summary>
        /// The setter throws on null, so WinningNumber always has a Length to test. An empty value
        /// is treated as absent and never written.
        /// </summary>
        public string WinningNumber {
            get {
                return winningNumber_;
            }
            set {
                winningNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>自己是否中奖</summary>
        private bool isSelfWin_;
        public bool IsSelfWin {
            get {
                return isSelfWin_;
            }
            set {
                isSelfWin_ = value;
            }
        }

        /// <summary>开奖时间</summary>
        private string openRewardTime_ = "";
        /// <summary>
        /// Like the other two strings, OpenRewardTime starts as "" and is reset to "" by MergeFrom,
        /// so readers can rely on it being non-null.
        /// </summary>
        public string OpenRewardTime {
            get {
                return openRewardTime_;
            }
            set {
                openRewardTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>0:等待开奖结果1:已经开奖</summary>
        private int lootResult_;
        /// <summary>
        /// Zero is never written to the wire. A receiver therefore cannot tell a record that sent 0
        /// from one that sent nothing, and both read back as 0.
        /// </summary>
        public int LootResult {
            get {
                return lootResult_;
            }
            set {
                lootResult_ = value;
            }
        }

        private int joinPeopleCount_;
        public int JoinPeopleCount {
            get {
                return joinPeopleCount_;
            }
            set {
                joinPeopleCount_ = value;
            }
        }

        private int maxPeopleCount_;
        /// <summary>
        /// JoinPeopleCount and MaxPeopleCount are independent fields. None of the methods compares
        /// them or checks that one stays within the other.
        /// </summary>
        public int MaxPeopleCount {
            get {
                return maxPeopleCount_;
            }
            set {
                maxPeopleCount_ = value;
            }
        }

        /// <summary>中奖者</summary>
        private string winnerName_ = "";
        /// <summary>
        /// WinnerName is written as field 10 (tag 82) and, like the other strings, is left out when
        /// empty.
        /// </summary>
        public string WinnerName {
            get {
                return winnerName_;
            }
            set {
                winnerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>自已参加的码</summary>
        private static readonly pb::FieldCodec<string> _repeated_selfCodes_codec
            = pb::FieldCodec.ForString(90);
        /// <summary>
        /// The codec uses tag 90, field 11 with wire type 2, the same number the list uses in
        /// TreasureLootData. Each code is encoded as a separate tagged, length-prefixed entry.
        /// </summary>
        private pbc::RepeatedField<string> selfCodes_ = new pbc::RepeatedField<string>();
        public pbc::RepeatedField<string> SelfCodes {
            get {
                return selfCodes_;
            }
            set {
                selfCodes_ = value;
            }
        }

        /// <summary>
        /// Tags 34, 50 and 82 are string fields 4, 6 and 10 (field &lt;&lt; 3 | 2). Tag 40 is the
        /// bool at field 5, and 8, 16, 24, 56, 64 and 72 are int32 varints. Fields are written in
        /// number order, with the list last.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (LootDayId != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(LootDayId);
            }
            if (RewardItemId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(RewardItemId);
            }
            if (RewardItemNum != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(RewardItemNum);
            }
            if (WinningNumber.Length != 0) {
                output.WriteRawTag(34);
                output.WriteString(WinningNumber);
            }
            if (IsSelfWin != false) {
                output.WriteRawTag(40);
                output.WriteBool(IsSelfWin);
            }
            if (OpenRewardTime.Length != 0) {
                output.WriteRawTag(50);
                output.WriteString(OpenRewardTime);
            }
            if (LootResult != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(LootResult);
            }
            if (JoinPeopleCount != 0) {
                output.WriteRawTag(64);
                output.WriteInt32(JoinPeopleCount);
            }
            if (MaxPeopleCount != 0) {
                output.WriteRawTag(72);
                output.WriteInt32(MaxPeopleCount);
            }
            if (WinnerName.Length != 0) {
                output.WriteRawTag(82);
                output.WriteString(WinnerName);
            }
            selfCodes_.WriteTo(output, _repeated_selfCodes_codec);
        }

        /// <summary>
        /// Each string adds a tag byte, a varint length and its UTF-8 bytes. A three-byte ASCII
        /// name adds 1 + 1 + 3 = 5, while a 200-byte string needs a two-byte length prefix and adds
        /// 1 + 2 + 200 = 203.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (LootDayId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LootDayId);
            }
            if (RewardItemId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardItemId);
            }
            if (RewardItemNum != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardItemNum);
            }
            if (WinningNumber.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(WinningNumber);
            }
            if (IsSelfWin != false) {
                // A true IsSelfWin always costs exactly one tag byte and one value byte.
                size += 1 + 1;
            }
            if (OpenRewardTime.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(OpenRewardTime);
            }
            if (LootResult != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LootResult);
            }
            if (JoinPeopleCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(JoinPeopleCount);
            }
            if (MaxPeopleCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxPeopleCount);
            }
            if (WinnerName.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(WinnerName);
            }
            // The list's size is computed with the same codec that WriteTo uses, so each code
            // counts its own tag, length prefix and bytes. An empty list adds zero.
            size += selfCodes_.CalculateSize(_repeated_selfCodes_codec);
            return size;
        }

        /// <summary>
        /// Strings go back to "", numbers to 0, the bool to false, and the list is cleared, so the
        /// result reflects only this input. Unknown tags are skipped, and a repeated scalar tag
        /// keeps its last value.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            lootDayId_ = 0;
            rewardItemId_ = 0;
            rewardItemNum_ = 0;
            winningNumber_ = "";
            isSelfWin_ = false;
            openRewardTime_ = "";
            lootResult_ = 0;
            joinPeopleCount_ = 0;
            maxPeopleCount_ = 0;
            winnerName_ = "";
            selfCodes_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        LootDayId = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        RewardItemId = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        RewardItemNum = input.ReadInt32();
                        break;
                    }
                    case 34: {
                        // Assigning through the property runs the null check. ReadString always
                        // returns a string, so the check passes.
                        WinningNumber = input.ReadString();
                        break;
                    }
                    case 40: {
                        IsSelfWin = input.ReadBool();
                        break;
                    }
                    case 50: {
                        OpenRewardTime = input.ReadString();
                        break;
                    }
                    case 56: {
                        LootResult = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        JoinPeopleCount = input.ReadInt32();
                        break;
                    }
                    case 72: {
                        MaxPeopleCount = input.ReadInt32();
                        break;
                    }
                    case 82: {
                        WinnerName = input.ReadString();
                        break;
                    }
                    case 90: {
                        // Each tag-90 occurrence adds one code to the end of the list, in arrival
                        // order. Because of the earlier Clear, the list holds only codes from this
                        // input.
                        selfCodes_.AddEntriesFrom(input, _repeated_selfCodes_codec);
                        break;
                    }
                }
            }
        }
    }
}
