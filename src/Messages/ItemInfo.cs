/*
 * Encodes an item id and count by hand in protobuf wire format and leaves out zero fields. Its
 * parser takes instances from MessagePool, so MergeFrom zeroes both fields before it reads.
 */
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// An item and its count: ItemId is field 1, ItemNum field 2.
	/// </summary>
	[ETModel.Message(20001)]
	public class ItemInfo: IMessage
	{
		private static readonly MessageParser<ItemInfo> _parser = new MessageParser<ItemInfo>(() => (ItemInfo)MessagePool.Instance.Fetch(typeof (ItemInfo)));

		public static MessageParser<ItemInfo> Parser { get { return _parser; } }

		public int ItemId { get; set; }

		public int ItemNum { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ItemId != 0)
			{
				// Tag 8 is field 1 with varint wire type (1 << 3 | 0); the 16 below is field 2 the
				// same way.
				output.WriteRawTag(8);
				output.WriteInt32(ItemId);
			}
			if (ItemNum != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(ItemNum);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ItemId != 0)
			{
				// One tag byte plus the value's varint: ItemId 300 costs 1 + 2 = 3 bytes.
				num += 1 + CodedOutputStream.ComputeInt32Size(ItemId);
			}
			if (ItemNum != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(ItemNum);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.ItemId = 0;
			this.ItemNum = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
					{
						this.ItemId = input.ReadInt32();
						continue;
					}
					case 16U:
					{
						this.ItemNum = input.ReadInt32();
						continue;
					}
				}
				// Tags other than 8 and 16 are skipped by their wire type, so the loop stays
				// aligned on the next tag.
				input.SkipLastField();
			}
		}
	}
}
