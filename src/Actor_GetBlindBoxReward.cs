/*
 * Carries a blind-box reward for the actor message with id 17082: gold, red diamonds, an item id
 * with its count, and a position. WriteTo puts these five ints on the wire as fields 1–5, then the
 * header fields 90–93 (RpcId, Error, Message, ActorId). Every field is written only when it is
 * non-zero or non-empty. CalculateSize must agree byte for byte with WriteTo. MergeFrom zeroes
 * everything before decoding, so the result depends only on the input stream and not on an
 * instance fetched from MessagePool.
 */
using Google.Protobuf;

namespace ETHotfix
{
	[ETModel.Message(17082)]
	public class Actor_GetBlindBoxReward: Google.Protobuf.IMessage, IActorMessage 
	{
		private static readonly MessageParser<Actor_GetBlindBoxReward> _parser = new MessageParser<Actor_GetBlindBoxReward>(() => (Actor_GetBlindBoxReward)MessagePool.Instance.Fetch(typeof (Actor_GetBlindBoxReward)));

		public static MessageParser<Actor_GetBlindBoxReward> Parser { get { return _parser; } }

		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";

		public string Message
		{
			get { return message_; }
			// CheckNotNull rejects null with ArgumentNullException, so Message is never null and
			// Message.Length is always safe to read.
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public long ActorId { get; set; }

		/// <summary>
		/// This initializer equals the C# default and the value MergeFrom resets to. An unsent
		/// reward field therefore always reads as zero.
		/// </summary>
		public int Gold { get; set; } = 0;

		public int RedDiamond { get; set; } = 0;

		public int ItemId { get; set; } = 0;

		public int ItemNum { get; set; } = 0;

		public int Pos { get; set; } = 0;
		
		public void WriteTo(CodedOutputStream output)
		{
			// Tags 8, 16, 24, 32 and 40 are fields 1–5 with varint wire type. Each fits in one tag
			// byte, which is the 1 that CalculateSize adds for them.
			if (Gold != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Gold);
			}

			if (RedDiamond != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(RedDiamond);
			}

			if (ItemId != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(ItemId);
			}

			if (ItemNum != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(ItemNum);
			}

			if (Pos != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Pos);
			}

			// Tags 720–744 encode as two bytes (208,5 is 720 = 5*128 + 80 with the continuation
			// bit on 80), matching the 2 that CalculateSize adds.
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
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(this.ActorId);
			}
		}
		
		public int CalculateSize()
		{
			int num = 0;
			// The order here differs from WriteTo, which does not change the sum. A negative Gold
			// or Error costs 10 value bytes, because int32 varints are sign-extended.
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
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			
			if (Gold != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Gold);
			}

			if (RedDiamond != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.RedDiamond);
			}

			if (ItemId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.ItemId);
			}

			if (ItemNum != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.ItemNum);
			}

			if (Pos != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Pos);
			}

			return num;
		}
		
		public void MergeFrom(CodedInputStream input)
		{
			// Resetting first turns this into a full replacement rather than a merge. A field
			// missing from the stream comes out zero.
			this.Gold = 0;
			this.RedDiamond = 0;
			this.ItemId = 0;
			this.ItemNum = 0;
			this.Pos = 0;
				
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					// Each case is (field number << 3) | wire type. For example, 40 = 5<<3 | 0 is
					// Pos as a varint.
					case 8U:
					{
						Gold = input.ReadInt32();
						continue;
					}

					case 16U:
					{
						RedDiamond = input.ReadInt32();
						continue;
					}

					case 24U:
					{
						ItemId = input.ReadInt32();
						continue;
					}

					case 32U:
					{
						ItemNum = input.ReadInt32();
						continue;
					}

					case 40U:
					{
						Pos = input.ReadInt32();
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
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}

				// Any other tag is skipped and its data discarded, so fields this class does not
				// know about are lost on a later WriteTo.
				input.SkipLastField();
			}
		}
	
	}
}
