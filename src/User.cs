/*
 * Describes a player (message id 18001) with identity, currency, profile, contact and status
 * fields, and encodes it as protobuf fields 1–17 by hand. WriteTo writes each field only when it
 * differs from its default: non-zero numbers, non-empty strings, and true booleans. CalculateSize
 * mirrors that test field by field, so the two must change together. MergeFrom resets all
 * seventeen fields and then reads tags until the end of the stream. Parser draws instances from
 * MessagePool, and that reset keeps values from a previous use out of the decoded user.
 */
using Google.Protobuf;

namespace ETHotfix
{
	[ETModel.Message(18001)]
	public class User : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<User> _parser = new MessageParser<User>(() => (User)MessagePool.Instance.Fetch(typeof (User)));

		public static MessageParser<User> Parser { get { return _parser; } }

		private string nickName_ = "";

		public string NickName
		{
			get { return nickName_; }
			// CheckNotNull throws ArgumentNullException on null. Every string property here is
			// therefore non-null, and the .Length checks in WriteTo and CalculateSize cannot fail.
			set { nickName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public long UserId { get; set; }

		public long Gold { get; set; }

		public long RedDiamond { get; set; }

		private string icon_ = "";

		public string Icon
		{
			get { return icon_; }
			set { icon_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public int Sex { get; set; }

		private string ip_ = "";

		public string Ip
		{
			get { return ip_; }
			set { ip_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string location_ = "";

		public string Location
		{
			get { return location_; }
			set { location_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public bool IsOnLine { get; set; }

		public int VIP { get; set; }

		public int Level { get; set; }

		public long Phone { get; set; }

		private string email_ = "";

		public string Email
		{
			get { return email_; }
			set { email_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public bool IsTodayUser { get; set; }

		public bool IsRealName { get; set; }

		public bool IsPhone { get; set; }

		private string serverTime_ = "";

		public string ServerTime
		{
			get { return serverTime_; }
			set { serverTime_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Tag 10 = 1<<3 | 2: field 1 as a length-delimited string. Strings use wire type 2,
			// while numbers and booleans use varint type 0.
			if (NickName.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(NickName);
			}
			if (UserId != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt64(UserId);
			}
			if (Gold != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			if (RedDiamond != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt64(RedDiamond);
			}
			if (Icon.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(Icon);
			}
			if (Sex != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(Sex);
			}
			if (Ip.Length != 0)
			{
				output.WriteRawTag(58);
				output.WriteString(Ip);
			}
			if (Location.Length != 0)
			{
				output.WriteRawTag(66);
				output.WriteString(Location);
			}
			// A boolean is written only when true. false is the default, and MergeFrom restores it
			// whenever the field is absent.
			if (IsOnLine)
			{
				output.WriteRawTag(72);
				output.WriteBool(IsOnLine);
			}
			if (VIP != 0)
			{
				output.WriteRawTag(80);
				output.WriteInt32(VIP);
			}
			if (Level != 0)
			{
				output.WriteRawTag(88);
				output.WriteInt32(Level);
			}
			if (Phone != 0)
			{
				output.WriteRawTag(96);
				output.WriteInt64(Phone);
			}
			if (Email.Length != 0)
			{
				output.WriteRawTag(106);
				output.WriteString(Email);
			}
			if (IsTodayUser)
			{
				output.WriteRawTag(112);
				output.WriteBool(IsTodayUser);
			}
			if (IsRealName)
			{
				output.WriteRawTag(120);
				output.WriteBool(IsRealName);
			}
			// Tag 128 is field 16 as a varint. 128 does not fit in seven bits, so it encodes as
			// 0x80 followed by 0x01, two tag bytes instead of one.
			if (IsPhone)
			{
				output.WriteRawTag(128, 1);
				output.WriteBool(IsPhone);
			}
			if (ServerTime.Length != 0)
			{
				// 138 = 17<<3 | 2 encodes as 138,1 (10 with the continuation bit, then 1). That
				// gives two tag bytes, hence the 2 added in CalculateSize.
				output.WriteRawTag(138, 1);
				output.WriteString(ServerTime);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (NickName.Length != 0)
			{
				// ComputeStringSize counts the UTF-8 bytes plus their length prefix. An 8-byte
				// nickname gives 1 + (1 + 8) = 10.
				num += 1 + CodedOutputStream.ComputeStringSize(this.NickName);
			}
			if (UserId != 0)
			{
				// ComputeInt64Size grows with magnitude: UserId 100 takes 1 byte, 300 takes 2.
				// Negative values always take 10.
				num += 1 + CodedOutputStream.ComputeInt64Size(this.UserId);
			}
			if (Gold != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.Gold);
			}
			if (RedDiamond != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.RedDiamond);
			}
			if (Icon.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(this.Icon);
			}
			if (Sex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Sex);
			}
			if (Ip.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(this.Ip);
			}
			if (Location.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(this.Location);
			}
			if (IsOnLine)
			{
				// One tag byte plus one byte for the encoded true.
				num += 1 + 1;
			}
			if (VIP != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.VIP);
			}
			if (Level != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Level);
			}
			if (Phone != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.Phone);
			}
			if (Email.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(this.Email);
			}
			if (IsTodayUser)
			{
				num += 1 + 1;
			}
			if (IsRealName)
			{
				num += 1 + 1;
			}
			if (IsPhone)
			{
				// A two-byte tag for field 16 plus one byte for the boolean value.
				num += 2 + 1;
			}
			if (ServerTime.Length != 0)
			{
				num += 2 + CodedOutputStream.ComputeStringSize(this.ServerTime);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// All fields are reset here, so a stream that omits a field yields its default rather
			// than whatever the pooled instance held.
			this.NickName = "";
			this.UserId = 0L;
			this.Gold = 0L;
			this.RedDiamond = 0L;
			this.Icon = "";
			this.Sex = 0;
			this.Ip = "";
			this.Location = "";
			this.IsOnLine = false;
			this.VIP = 0;
			this.Level = 0;
			this.Phone = 0L;
			this.Email = "";
			this.IsTodayUser = false;
			this.IsRealName = false;
			this.IsPhone = false;
			this.ServerTime = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					// The case values must equal the raw tags written in WriteTo. Changing a tag
					// on one side alone makes that field be skipped when read.
					case 10U:
					{
						this.NickName = input.ReadString();
						continue;
					}
					case 16U:
					{
						this.UserId = input.ReadInt64();
						continue;
					}
					case 24U:
					{
						this.Gold = input.ReadInt64();
						continue;
					}
					case 32U:
					{
						this.RedDiamond = input.ReadInt64();
						continue;
					}
					case 42U:
					{
						this.Icon = input.ReadString();
						continue;
					}
					case 48U:
					{
						this.Sex = input.ReadInt32();
						continue;
					}
					case 58U:
					{
						this.Ip = input.ReadString();
						continue;
					}
					case 66U:
					{
						this.Location = input.ReadString();
						continue;
					}
					case 72U:
					{
						this.IsOnLine = input.ReadBool();
						continue;
					}
					case 80U:
					{
						this.VIP = input.ReadInt32();
						continue;
					}
					case 88U:
					{
						this.Level = input.ReadInt32();
						continue;
					}
					case 96U:
					{
						this.Phone = input.ReadInt64();
						continue;
					}
					case 106U:
					{
						this.Email = input.ReadString();
						continue;
					}
					case 112U:
					{
						this.IsTodayUser = input.ReadBool();
						continue;
					}
					case 120U:
					{
						this.IsRealName = input.ReadBool();
						continue;
					}
					// ReadTag returns the whole varint as one number, so the two bytes 128,1
					// arrive here as 128.
					case 128U:
					{
						this.IsPhone = input.ReadBool();
						continue;
					}
					case 138U:
					{
						this.ServerTime = input.ReadString();
						continue;
					}
				}

				// An unrecognised tag, or a known field with a different wire type, is skipped and
				// its data is not kept.
				input.SkipLastField();
			}
		}
	}
}
