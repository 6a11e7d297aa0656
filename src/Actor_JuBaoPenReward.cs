/*
 * Protobuf message for opcode 17002 carrying IsOver, Score and FailRate as fields 1 to 3, plus
 * RpcId, Error, Message and ActorId as fields 90 to 93. WriteTo writes only fields that differ
 * from their defaults, CalculateSize must count exactly the bytes WriteTo writes, and MergeFrom
 * maps each tag back to its field, so all three must agree on field numbers and wire types.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;

namespace ETHotfix
{
    [ETModel.Message(17002)]
	public class Actor_JuBaoPenReward : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		private int rpcId_;
		private int error_;
		private long actorId_;
		private bool isOver_;
		private int score_;
		private int failRate_;
		private string message_ = "";

		public static Google.Protobuf.MessageParser<Actor_JuBaoPenReward> Parser { get { return _parser; } }

		/// <summary>
		/// Parser builds new instances through MessagePool rather than a constructor.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<Actor_JuBaoPenReward> _parser = new Google.Protobuf.MessageParser<Actor_JuBaoPenReward>(() => (Actor_JuBaoPenReward)MessagePool.Instance.Fetch(typeof(Actor_JuBaoPenReward)));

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
				// Null is rejected; an empty string is the default and is never written.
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

		public bool IsOver
		{
			get { return isOver_; }
			set {
				isOver_ = value;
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

		public int FailRate
		{
			get { return failRate_; }
			set {
				failRate_ = value;
			}
		}


		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (IsOver) {
				output.WriteRawTag (8);
				output.WriteBool(IsOver);
			}

			if (Score != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Score);
			}
			if (FailRate != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(FailRate);
			}
			if (RpcId != 0)
			{
				// Field 90 as a varint has tag 720, which needs two varint bytes: 720 & 127 = 80,
				// plus the continuation bit gives 208, and 720 >> 7 gives 5.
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
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;

			if (RpcId != 0)
			{
				// Fields 90 to 93 take 1 + 1 tag bytes; fields 1 to 3 further down take one.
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
			if (IsOver) {
				// One tag byte plus one byte for true.
				size += 1 + 1;
			}

			if (Score != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Score);
			}
			if (FailRate != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(FailRate);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint tag;
			// Every field is reset before reading, so a field absent from the input ends at its
			// default instead of keeping an earlier value.
			isOver_ = false;
			score_ = 0;
			failRate_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			actorId_ = 0L;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					case 8:
						{
							IsOver = input.ReadBool();
							break;
						}
					case 16:
						{
							Score = input.ReadInt32();
							break;
						}
					case 24:
						{
							FailRate = input.ReadInt32();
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
							// Tags this class does not know are skipped rather than failing the
							// read.
							input.SkipLastField();
							break;
						}
				}
			}
		}
	}
}
