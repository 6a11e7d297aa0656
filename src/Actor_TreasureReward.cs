/*
 * Encodes and decodes an actor message with the Google.Protobuf coded streams, writing only
 * non-default fields and restoring the rest to defaults on read, so a round trip preserves every
 * value.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Protobuf message for opcode 17001: CountDown is field 1, Score 2, RpcId 90, Error 91,
    /// Message 92 and ActorId 93. WriteTo, CalculateSize and MergeFrom must agree on these numbers.
    /// </summary>
    [ETModel.Message(17001)]
	public class Actor_TreasureReward : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		private int rpcId_;
		private int error_;
		private long actorId_;
		private int countDown_;
		private int score_;
		private string message_ = "";

		public static Google.Protobuf.MessageParser<Actor_TreasureReward> Parser { get { return _parser; } }

		/// <summary>
		/// Parser obtains instances from MessagePool, which is why MergeFrom resets every field
		/// before reading.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<Actor_TreasureReward> _parser = new Google.Protobuf.MessageParser<Actor_TreasureReward>(() => (Actor_TreasureReward)MessagePool.Instance.Fetch(typeof(Actor_TreasureReward)));

        public int RpcId
        {
            get { return rpcId_; }
            set
            {
                rpcId_ = value;
            }
        }
        public int Error
        {
            get { return error_; }
            set
            {
                error_ = value;
            }
        }
        public string Message
        {
            get { return message_; }
            set
            {
                // Message never holds null; the empty string is its default and is left off the
                // wire.
                message_ = value == null ? throw new ArgumentNullException (nameof(value)) : value;
            }
        }
        public long ActorId
        {
            get { return actorId_; }
            set
            {
                actorId_ = value;
            }
        }

        public int CountDown
        {
            get { return countDown_; }
            set {
                countDown_ = value;
            }
         }

        public int Score
        {
            get { return score_; }
            set
            {
                score_ = value;
            }
        }

        /// <summary>
        /// Fields go out in ascending number order; zero values are omitted, and a decoder treats a
        /// missing field as zero.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (CountDown != 0)
            {
                // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0.
                output.WriteRawTag(8);
                output.WriteInt32(CountDown);
            }

            if (Score != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Score);
            }
            if (RpcId != 0)
            {
                // Tag 720 (field 90, varint) encodes as bytes 208 and 5; a negative RpcId still
                // costs ten value bytes, as for any negative int32 varint.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (Error != 0)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                // Wire type 2: tag 738 is 92 << 3 | 2, followed by the byte length and the UTF-8
                // bytes.
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
            if (ActorId != 0L)
            {
                output.WriteRawTag(232, 5);
                output.WriteInt64(ActorId);
            }
        }

        /// <summary>
        /// Must match WriteTo field by field; the order of the checks here does not matter, only
        /// which fields are counted and how wide their tags are.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (RpcId != 0)
            {
                // Example: RpcId 300 is a two-byte varint, so this adds 1 + 1 + 2 = 4 bytes.
                size += 1 + 1 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 1 + 1 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 1 + 1 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                size += 1 + 1 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (CountDown != 0)
            {
                // Fields 1 and 2 have one-byte tags, so only 1 is added for the tag.
                size += 1 + CodedOutputStream.ComputeInt32Size(CountDown);
            }

            if (Score != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Score);
            }

            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // Resetting first makes MergeFrom replace rather than merge: an input with only Score
            // leaves CountDown at 0 even if the instance held a value.
            countDown_ = 0;
            score_ = 0;
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            actorId_ = 0L;
            // ReadTag returns 0 at the end of the input, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    case 8:
                        {
                            CountDown = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            Score = input.ReadInt32();
                            break;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                    case 728:
                        {
                            Error = input.ReadInt32();
                            break;
                        }
                    case 738:
                        {
                            Message = input.ReadString();
                            break;
                        }
                    case 744:
                        {
                            ActorId = input.ReadInt64();
                            break;
                        }
                    default:
                        {
                            // Any tag not listed, including a known field number arriving with
                            // another wire type, is skipped rather than failing the read.
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }
}
