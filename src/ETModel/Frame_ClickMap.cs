using Google.Protobuf;

namespace ETModel
{
	/// <summary>
	/// The map point a click hit, sent to the gate as a move command.
	/// </summary>
	[Message(20060)]
	public class Frame_ClickMap: ETHotfix.IMessage
	{
		public float X { get; set; }
		public float Y { get; set; }
		public float Z { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (X != 0F)
			{
				output.WriteRawTag(13);
				output.WriteFloat(X);
			}
			if (Y != 0F)
			{
				output.WriteRawTag(21);
				output.WriteFloat(Y);
			}
			if (Z != 0F)
			{
				output.WriteRawTag(29);
				output.WriteFloat(Z);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (X != 0F)
			{
				num += 5;
			}
			if (Y != 0F)
			{
				num += 5;
			}
			if (Z != 0F)
			{
				num += 5;
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.X = 0F;
			this.Y = 0F;
			this.Z = 0F;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 13U:
					{
						this.X = input.ReadFloat();
						continue;
					}
					case 21U:
					{
						this.Y = input.ReadFloat();
						continue;
					}
					case 29U:
					{
						this.Z = input.ReadFloat();
						continue;
					}
				}
				input.SkipLastField();
			}
		}
	}
}
