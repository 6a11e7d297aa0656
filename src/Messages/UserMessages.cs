/*
 * Defines the protobuf wire formats of two actor messages. Each carries a new currency total at
 * field 1 (tag 8, varint) and ActorId at field 93 (tag bytes 232, 5). WriteTo skips zero values,
 * and CalculateSize counts the same bytes: one for tag 8 and two for tag 744. MergeFrom zeroes
 * both fields before reading, skips unknown tags and stops when ReadTag returns 0. Instances come
 * from MessagePool through the parser's factory.
 */
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// Pushed when the player's gold changes: the new total.
	/// </summary>
	[ETModel.Message(20040)]
	public class Actor_UpdateUserGold: IActorMessage
	{
		private static readonly MessageParser<Actor_UpdateUserGold> _parser = new MessageParser<Actor_UpdateUserGold>(() => (Actor_UpdateUserGold)MessagePool.Instance.Fetch(typeof (Actor_UpdateUserGold)));

		public static MessageParser<Actor_UpdateUserGold> Parser { get { return _parser; } }

		public long AllGold { get; set; }

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// A total of 0 is not written, so a reader cannot tell a zero total from an absent
			// one; both read back as 0 after the reset in MergeFrom.
			if (AllGold != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AllGold);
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
			if (AllGold != 0)
			{
				// For example, AllGold 1000 takes 1 + 2 = 3 bytes, since 1000 needs two 7-bit
				// groups.
				num += 1 + CodedOutputStream.ComputeInt64Size(AllGold);
			}
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.AllGold = 0L;
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.AllGold = input.ReadInt64();
						continue;
					}
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}

	/// <summary>
	/// Pushed when the player's red diamonds change: the new total.
	/// </summary>
	[ETModel.Message(20041)]
	public class Actor_UpdateUserRedDiamond: IActorMessage
	{
		private static readonly MessageParser<Actor_UpdateUserRedDiamond> _parser = new MessageParser<Actor_UpdateUserRedDiamond>(() => (Actor_UpdateUserRedDiamond)MessagePool.Instance.Fetch(typeof (Actor_UpdateUserRedDiamond)));

		public static MessageParser<Actor_UpdateUserRedDiamond> Parser { get { return _parser; } }

		public long AllRedDiamond { get; set; }

		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (AllRedDiamond != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AllRedDiamond);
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
			if (AllRedDiamond != 0)
			{
				// A negative total would be a ten-byte varint, counted as 1 + 10.
				num += 1 + CodedOutputStream.ComputeInt64Size(AllRedDiamond);
			}
			if (ActorId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.AllRedDiamond = 0L;
			this.ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.AllRedDiamond = input.ReadInt64();
						continue;
					}
					case 744U:
					{
						this.ActorId = input.ReadInt64();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}
}
