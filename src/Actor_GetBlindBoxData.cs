/*
 * Holds blind-box state for the actor message with id 17081 and converts it to and from protobuf
 * wire format by hand. WriteTo writes fields 1–5 first: three counters, a packed list of ints and
 * a list of nested BlindBoxData messages. It then writes the header fields 90–93, which are RpcId,
 * Error, Message and ActorId. CalculateSize must return the exact byte count of that output.
 * MergeFrom clears every field before reading tags until the stream ends, and hands old
 * BlindBoxData entries back to MessagePool.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(17081)]
	public class Actor_GetBlindBoxData: Google.Protobuf.IMessage, IActorMessage 
	{
		/// <summary>
		/// The parser's factory fetches instances from MessagePool instead of constructing them, so
		/// MergeFrom's reset is what keeps earlier values out of a decoded message.
		/// </summary>
		private static readonly MessageParser<Actor_GetBlindBoxData> _parser = new MessageParser<Actor_GetBlindBoxData>(() => (Actor_GetBlindBoxData)MessagePool.Instance.Fetch(typeof (Actor_GetBlindBoxData)));

		public static MessageParser<Actor_GetBlindBoxData> Parser { get { return _parser; } }

		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";

		public string Message
		{
			get { return message_; }
			// CheckNotNull throws ArgumentNullException on null, so "no message" is always the
			// empty string, which WriteTo leaves out.
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public long ActorId { get; set; }
		
		public int TotalCount { get; set; }

		public int HasUseCount { get; set; }
		
		public int Lucky { get; set; }

		private RepeatedField<int> chargeIds_ = new RepeatedField<int>();

		public RepeatedField<int> ChargeIds
		{
			get { return chargeIds_; }
			set { chargeIds_ = value; }
		}

		private RepeatedField<BlindBoxData> blindBoxDatas_ = new RepeatedField<BlindBoxData>();
		
		public RepeatedField<BlindBoxData> BlindBoxDatas
		{
			get { return blindBoxDatas_; }
			set { blindBoxDatas_ = value; }
		}

		/// <summary>
		/// Tag 34 is field 4 with wire type 2, so ChargeIds is written packed: one tag, one length,
		/// then the varints. Tag 42 is field 5, and each BlindBoxData is written as its own
		/// length-prefixed entry under that tag.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_chargeIds_codec = FieldCodec.ForInt32(34U);
		private static readonly FieldCodec<BlindBoxData> _repeated_blindBoxData_codec = FieldCodec.ForMessage<BlindBoxData>(42U, BlindBoxData.Parser);
		
		public void WriteTo(CodedOutputStream output)
		{
			// Zero values are not written at all. The reader still ends up with zero because
			// MergeFrom resets every field before reading.
			if (TotalCount != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(TotalCount);
			}
			if (HasUseCount != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(HasUseCount);
			}
			if (Lucky != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Lucky);
			}
			this.chargeIds_.WriteTo(output, _repeated_chargeIds_codec);
			this.blindBoxDatas_.WriteTo(output, _repeated_blindBoxData_codec);
			
			if (RpcId != 0)
			{
				// 208,5 is the varint form of tag 720 (field 90, varint): 720 = 5*128 + 80, and 80
				// with the continuation bit set is 208. Fields 90–93 therefore take two tag bytes.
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
			if (RpcId != 0)
			{
				// The sum runs in a different order from WriteTo, but the total is the same. A
				// negative RpcId or Error is sign-extended and takes 10 bytes after its 2-byte
				// tag.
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

			if (TotalCount != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.TotalCount);
			}
			if (HasUseCount != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.HasUseCount);
			}
			if (Lucky != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Lucky);
			}
			// An empty list adds 0 here, which matches WriteTo writing nothing for it.
			num += this.chargeIds_.CalculateSize(_repeated_chargeIds_codec);
			num += this.blindBoxDatas_.CalculateSize(_repeated_blindBoxData_codec);
			return num;
		}
		
		public void MergeFrom(CodedInputStream input)
		{
			TotalCount = 0;
			HasUseCount = 0;
			Lucky = 0;
			this.chargeIds_.Clear();
			
			// Old entries go back to MessagePool before the list is cleared, so a reference kept
			// to a previous element now points at a pooled object.
			foreach (var item in blindBoxDatas_)
			{
				MessagePool.Instance.Recycle(item);
			}

			this.blindBoxDatas_.Clear();
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8:
					{
						this.TotalCount = input.ReadInt32();
						continue;
					}
					case 16:
					{
						this.HasUseCount = input.ReadInt32();
						continue;
					}
					case 24:
					{
						this.Lucky = input.ReadInt32();
						continue;
					}
					// AddEntriesFrom takes both the packed form (34) and the one-value-per-tag
					// form (32) of field 4. It appends, so repeated occurrences in one stream add
					// up.
					case 34:
					case 32:
					{
						this.chargeIds_.AddEntriesFrom(input, _repeated_chargeIds_codec);
						continue;
					}
					case 42:
					{
						this.blindBoxDatas_.AddEntriesFrom(input, _repeated_blindBoxData_codec);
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

				// Any other tag is skipped and its data dropped. That includes a known field
				// number arriving with a different wire type.
				input.SkipLastField();
			}
		}
	
	}
}
