/*
 * Holds six 32-bit integers as a protobuf message and converts them to and from the wire format.
 * WriteTo emits fields 1 to 6 in number order as varints and skips any field equal to zero.
 * CalculateSize applies the same zero checks to predict the exact byte count WriteTo will produce.
 * MergeFrom zeroes every field and then reads tags until the input ends, so an instance obtained
 * through Parser holds only what the stream carried. A field added to one of these three methods
 * has to be added to the other two, or the computed size will disagree with the bytes written.
 */
namespace ETHotfix
{
    using pbc = global::Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using scg = global::System.Collections.Generic;
    [global::ETModel.Message(18033)]
    public class BlindBoxData : pb::IMessage {
        public static pb::MessageParser<BlindBoxData> Parser {
            get {
                return _parser;
            }
        }

        /// <summary>
        /// Parser obtains instances from MessagePool.Instance.Fetch rather than a constructor, so a
        /// parsed object may be a reused one; MergeFrom clearing all fields before reading keeps
        /// earlier values out of it.
        /// </summary>
        private static readonly pb::MessageParser<BlindBoxData> _parser = new pb::MessageParser<BlindBoxData>(() => { return (BlindBoxData)MessagePool.Instance.Fetch(typeof(BlindBoxData)); });

        /// <summary>已经开过盲盒数</summary>
        private int boxUseCount_;
        public int BoxUseCount {
            get {
                return boxUseCount_;
            }
            set {
                boxUseCount_ = value;
            }
        }

        /// <summary>拆掉前的金币数</summary>
        private int gold_;
        public int Gold {
            get {
                return gold_;
            }
            set {
                gold_ = value;
            }
        }

        private int redDiamond_;
        public int RedDiamond {
            get {
                return redDiamond_;
            }
            set {
                redDiamond_ = value;
            }
        }

        /// <summary>拆之前的库存物品</summary>
        private int itemId_;
        public int ItemId {
            get {
                return itemId_;
            }
            set {
                itemId_ = value;
            }
        }

        private int itemNum_;
        public int ItemNum {
            get {
                return itemNum_;
            }
            set {
                itemNum_ = value;
            }
        }

        private int pos_;
        public int Pos {
            get {
                return pos_;
            }
            set {
                pos_ = value;
            }
        }

        /// <summary>
        /// Each tag is the field number shifted left three bits, OR'd with the wire type, so 8, 16,
        /// 24, 32, 40 and 48 are fields 1 to 6 with wire type 0 (varint). Zero values are omitted
        /// entirely, and a reader that finds no field keeps its default of zero, so nothing is
        /// lost.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (BoxUseCount != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(BoxUseCount);
            }
            if (Gold != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Gold);
            }
            if (RedDiamond != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(RedDiamond);
            }
            if (ItemId != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(ItemId);
            }
            if (ItemNum != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(ItemNum);
            }
            if (Pos != 0) {
                output.WriteRawTag(48);
                output.WriteInt32(Pos);
            }
        }

        /// <summary>
        /// Each field that is written costs one tag byte, because every field number here is below
        /// 16, plus the varint length of its value. For example, Gold = 300 encodes in two bytes,
        /// so it adds 3. A negative int32 is sign-extended and takes ten bytes, so Pos = -1 adds
        /// 11.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (BoxUseCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoxUseCount);
            }
            if (Gold != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gold);
            }
            if (RedDiamond != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RedDiamond);
            }
            if (ItemId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemId);
            }
            if (ItemNum != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemNum);
            }
            if (Pos != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
            }
            return size;
        }

        /// <summary>
        /// Tags not listed here are skipped with SkipLastField instead of causing a failure. If a
        /// field number appears twice, the later value overwrites the earlier one. ReadTag returns
        /// 0 at the end of input, which ends the loop.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            boxUseCount_ = 0;
            gold_ = 0;
            redDiamond_ = 0;
            itemId_ = 0;
            itemNum_ = 0;
            pos_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        BoxUseCount = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Gold = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        RedDiamond = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        ItemId = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        ItemNum = input.ReadInt32();
                        break;
                    }
                    case 48: {
                        Pos = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }
}
