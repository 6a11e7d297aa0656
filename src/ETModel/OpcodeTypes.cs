/*
 * Maps message classes to their opcodes from the [Message] attributes of an assembly, and frames
 * messages on a byte stream. Encode builds a frame and Read parses one, and both look the opcode
 * up in the maps that Add fills, so Add must run before any message is sent or received.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Google.Protobuf;

namespace ETModel
{
	/// <summary>
	/// The opcode of each message class, read from its [Message] attribute, and the framing of a
	/// message on a stream: a 4-byte length, the 2-byte opcode, then the protobuf body.
	/// </summary>
	public static class OpcodeTypes
	{
		private static readonly Dictionary<ushort, Type> types = new Dictionary<ushort, Type>();
		private static readonly Dictionary<Type, ushort> opcodes = new Dictionary<Type, ushort>();

		public static void Add(Assembly assembly)
		{
			lock (types)
			{
				foreach (Type type in assembly.GetTypes())
				{
					MessageAttribute attribute = type.GetCustomAttribute<MessageAttribute>();
					if (attribute == null)
					{
						continue;
					}
					// If two classes share an opcode, the later one replaces the earlier in the
					// opcode-to-type map.
					types[attribute.Opcode] = type;
					opcodes[type] = attribute.Opcode;
				}
			}
		}

		public static ushort GetOpcode(Type type)
		{
			lock (types)
			{
				return opcodes.TryGetValue(type, out ushort opcode)? opcode : throw new Exception($"no opcode for message {type.Name}");
			}
		}

		public static Type GetType(ushort opcode)
		{
			lock (types)
			{
				return types.TryGetValue(opcode, out Type type)? type : throw new Exception($"no message of opcode {opcode}");
			}
		}

		public static byte[] Encode(IMessage message)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			// The length counts the 2-byte opcode plus the body: a 10-byte body gives 12, and the
			// frame is 16 bytes with the length itself.
			writer.Write(2 + message.CalculateSize());
			writer.Write(GetOpcode(message.GetType()));
			CodedOutputStream output = new CodedOutputStream(stream);
			message.WriteTo(output);
			output.Flush();
			return stream.ToArray();
		}

		/// <summary>Reads one framed message; null at the end of the stream.</summary>
		public static IMessage Read(Stream stream)
		{
			// This is null only when the stream ends before any byte of a new frame; a cut inside
			// a frame throws.
			byte[] head = ReadExactly(stream, 4);
			if (head == null)
			{
				return null;
			}
			byte[] packet = ReadExactly(stream, BitConverter.ToInt32(head, 0)) ?? throw new EndOfStreamException();
			IMessage message = (IMessage) ETHotfix.MessagePool.Instance.Fetch(GetType(BitConverter.ToUInt16(packet, 0)));
			// The body starts after the 2-byte opcode, and the message object is fetched by its
			// type from the pool before being filled.
			message.MergeFrom(new CodedInputStream(packet[2..]));
			return message;
		}

		private static byte[] ReadExactly(Stream stream, int count)
		{
			byte[] buffer = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(buffer, read, count - read);
				if (n == 0)
				{
					return read == 0? null : throw new EndOfStreamException();
				}
				read += n;
			}
			return buffer;
		}
	}
}
