/*
 * Holds a mix of 64-bit integers, 32-bit integers and one boolean as a protobuf message. WriteTo
 * writes fields 1 to 6 in number order and leaves out any field that is zero or false.
 * CalculateSize mirrors those checks to return the exact encoded length. MergeFrom resets all six
 * fields and then fills only those present in the stream. Instances reach callers through Parser
 * from MessagePool, and the reset in MergeFrom keeps a reused instance from showing stale values.
 */
namespace ETHotfix
{
    using pbc = global::Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using scg = global::System.Collections.Generic;
    [global::ETModel.Message(18032)]
    public class ChargeFanLiData : pb::IMessage {
        public static pb::MessageParser<ChargeFanLiData> Parser {
            get {
                return _parser;
            }
        }

        /// <summary>
        /// The factory fetches from the pool, so any field that MergeFrom did not reset would keep
        /// whatever value the pooled object last held.
        /// </summary>
        private static readonly pb::MessageParser<ChargeFanLiData> _parser = new pb::MessageParser<ChargeFanLiData>(() => { return (ChargeFanLiData)MessagePool.Instance.Fetch(typeof(ChargeFanLiData)); });

        /// <summary>配置ID</summary>
        private long fanLiId_;
        public long FanLiId {
            get {
                return fanLiId_;
            }
            set {
                fanLiId_ = value;
            }
        }

        /// <summary>售卖价格</summary>
        private int price_;
        public int Price {
            get {
                return price_;
            }
            set {
                price_ = value;
            }
        }

        private long gold_;
        /// <summary>
        /// Gold, FanLiId and RedDiamond are longs and go through the Int64 write, size and read
        /// calls. A value above int.MaxValue, such as 3,000,000,000, still encodes as a single
        /// varint of five bytes.
        /// </summary>
        public long Gold {
            get {
                return gold_;
            }
            set {
                gold_ = value;
            }
        }

        private long redDiamond_;
        public long RedDiamond {
            get {
                return redDiamond_;
            }
            set {
                redDiamond_ = value;
            }
        }

        private int todayCharge_;
        public int TodayCharge {
            get {
                return todayCharge_;
            }
            set {
                todayCharge_ = value;
            }
        }

        private bool todayIsGet_;
        public bool TodayIsGet {
            get {
                return todayIsGet_;
            }
            set {
                todayIsGet_ = value;
            }
        }

        /// <summary>
        /// Tags 8 to 40 are fields 1 to 5 as varints, and 48 is field 6. A bool is written as the
        /// varint 1, and false is not written at all, so false and absent decode to the same value.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (FanLiId != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(FanLiId);
            }
            if (Price != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Price);
            }
            if (Gold != 0L) {
                output.WriteRawTag(24);
                output.WriteInt64(Gold);
            }
            if (RedDiamond != 0L) {
                output.WriteRawTag(32);
                output.WriteInt64(RedDiamond);
            }
            if (TodayCharge != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(TodayCharge);
            }
            if (TodayIsGet != false) {
                output.WriteRawTag(48);
                output.WriteBool(TodayIsGet);
            }
        }

        /// <summary>
        /// The size must match what WriteTo emits byte for byte, so every condition here repeats
        /// the one in WriteTo. With FanLiId = 5 and Price = 100, for example, the result is (1+1) +
        /// (1+1) = 4.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (FanLiId != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(FanLiId);
            }
            if (Price != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
            }
            if (Gold != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
            }
            if (RedDiamond != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RedDiamond);
            }
            if (TodayCharge != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TodayCharge);
            }
            if (TodayIsGet != false) {
                // A true bool always takes one tag byte and one value byte, so no size helper is
                // needed.
                size += 1 + 1;
            }
            return size;
        }

        /// <summary>
        /// Every field is reset before reading, so this replaces the contents rather than combining
        /// them with the old values. ReadBool treats any non-zero varint as true. Unrecognised tags
        /// are skipped, which leaves room for fields added later by the sender.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            fanLiId_ = 0L;
            price_ = 0;
            gold_ = 0L;
            redDiamond_ = 0L;
            todayCharge_ = 0;
            todayIsGet_ = false;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        FanLiId = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        Price = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        Gold = input.ReadInt64();
                        break;
                    }
                    case 32: {
                        RedDiamond = input.ReadInt64();
                        break;
                    }
                    case 40: {
                        TodayCharge = input.ReadInt32();
                        break;
                    }
                    case 48: {
                        TodayIsGet = input.ReadBool();
                        break;
                    }
                }
            }
        }
    }
}
