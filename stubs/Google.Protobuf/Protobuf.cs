// Stand-in for the game's fork of Google.Protobuf: the surface the message classes are written
// against (IMessage with MergeFrom/WriteTo/CalculateSize, MessageParser built from a factory).
// The wire encoding itself is handed on to the real Google.Protobuf package.
extern alias gpb;
using System;
using System.IO;
using Real = gpb::Google.Protobuf;

namespace Google.Protobuf
{
    public interface IMessage
    {
        void MergeFrom(CodedInputStream input);
        void WriteTo(CodedOutputStream output);
        int CalculateSize();
    }

    public class MessageParser<T> where T : IMessage
    {
        private readonly Func<T> factory;

        public MessageParser(Func<T> factory)
        {
            this.factory = factory;
        }

        /// <summary>
        /// Google.Protobuf's ParseFrom(CodedInputStream) merges the rest of the stream. This stub
        /// first reads a length prefix and parses only that block, so it handles length-delimited
        /// entries rather than a whole top-level message.
        /// </summary>
        public T ParseFrom(CodedInputStream input)
        {
            T message = this.factory();
            input.ReadMessage(message);
            return message;
        }
    }

    public static class ProtoPreconditions
    {
        public static T CheckNotNull<T>(T value, string name) where T : class
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
            return value;
        }
    }

    public sealed class CodedOutputStream
    {
        internal readonly Real.CodedOutputStream Inner;

        public CodedOutputStream(Stream output)
        {
            this.Inner = new Real.CodedOutputStream(output, true);
        }

        public void WriteRawTag(byte b1) => this.Inner.WriteRawTag(b1);
        public void WriteRawTag(byte b1, byte b2) => this.Inner.WriteRawTag(b1, b2);
        public void WriteTag(uint tag) => this.Inner.WriteTag(tag);
        public void WriteLength(int length) => this.Inner.WriteLength(length);
        public void WriteInt32(int value) => this.Inner.WriteInt32(value);
        public void WriteInt64(long value) => this.Inner.WriteInt64(value);
        public void WriteString(string value) => this.Inner.WriteString(value);
        public void WriteBool(bool value) => this.Inner.WriteBool(value);
        public void WriteDouble(double value) => this.Inner.WriteDouble(value);
        public void WriteFloat(float value) => this.Inner.WriteFloat(value);

        public void WriteMessage(IMessage value)
        {
            this.Inner.WriteLength(value.CalculateSize());
            value.WriteTo(this);
        }

        public void Flush() => this.Inner.Flush();

        public static int ComputeInt32Size(int value) => Real.CodedOutputStream.ComputeInt32Size(value);
        public static int ComputeInt64Size(long value) => Real.CodedOutputStream.ComputeInt64Size(value);
        public static int ComputeStringSize(string value) => Real.CodedOutputStream.ComputeStringSize(value);
        public static int ComputeLengthSize(int length) => Real.CodedOutputStream.ComputeLengthSize(length);
        /// <summary>
        /// Here the argument is a whole tag and the result is its varint size. Google.Protobuf's
        /// ComputeTagSize takes a field number instead.
        /// </summary>
        public static int ComputeTagSize(uint tag) => Real.CodedOutputStream.ComputeRawVarint32Size(tag);

        public static int ComputeMessageSize(IMessage value)
        {
            int size = value.CalculateSize();
            return ComputeLengthSize(size) + size;
        }
    }

    public sealed class CodedInputStream
    {
        private readonly Real.CodedInputStream inner;

        public CodedInputStream(byte[] buffer)
        {
            this.inner = new Real.CodedInputStream(buffer);
        }

        /// <summary>The tag most recently read by ReadTag; the repeated fields read their entries by it.</summary>
        public uint LastTag { get; private set; }

        public uint ReadTag() => this.LastTag = this.inner.ReadTag();
        public int ReadInt32() => this.inner.ReadInt32();
        public long ReadInt64() => this.inner.ReadInt64();
        public string ReadString() => this.inner.ReadString();
        public bool ReadBool() => this.inner.ReadBool();
        public double ReadDouble() => this.inner.ReadDouble();
        public float ReadFloat() => this.inner.ReadFloat();
        public bool IsAtEnd => this.inner.IsAtEnd;
        public void SkipLastField() => this.inner.SkipLastField();

        /// <summary>Reads one length-delimited block: a nested message or a packed list.</summary>
        public CodedInputStream ReadLengthDelimited() => new CodedInputStream(this.inner.ReadBytes().ToByteArray());

        /// <summary>
        /// Google.Protobuf's ReadMessage counts nesting depth and throws past its recursion limit.
        /// This stub reads through a new stream over a copy of the block and keeps no depth count.
        /// </summary>
        public void ReadMessage(IMessage message)
        {
            message.MergeFrom(this.ReadLengthDelimited());
        }
    }

    public static class FieldCodec
    {
        public static FieldCodec<int> ForInt32(uint tag)
        {
            return new FieldCodec<int>(tag, true, i => i.ReadInt32(), (o, v) => o.WriteInt32(v), CodedOutputStream.ComputeInt32Size);
        }

        public static FieldCodec<string> ForString(uint tag)
        {
            return new FieldCodec<string>(tag, false, i => i.ReadString(), (o, v) => o.WriteString(v), CodedOutputStream.ComputeStringSize);
        }

        public static FieldCodec<T> ForMessage<T>(uint tag, MessageParser<T> parser) where T : IMessage
        {
            return new FieldCodec<T>(tag, false, parser.ParseFrom, (o, v) => o.WriteMessage(v), v => CodedOutputStream.ComputeMessageSize(v));
        }
    }

    public sealed class FieldCodec<T>
    {
        internal readonly uint Tag;
        /// <summary>A scalar list whose tag has the length-delimited wire type is written packed.</summary>
        internal readonly bool Packable;
        internal readonly Func<CodedInputStream, T> Read;
        internal readonly Action<CodedOutputStream, T> Write;
        internal readonly Func<T, int> Size;

        internal FieldCodec(uint tag, bool packable, Func<CodedInputStream, T> read, Action<CodedOutputStream, T> write, Func<T, int> size)
        {
            this.Tag = tag;
            this.Packable = packable;
            this.Read = read;
            this.Write = write;
            this.Size = size;
        }

        internal bool Packed => this.Packable && (this.Tag & 7) == 2;
    }
}
