// Stand-in for the Google.Protobuf fork's RepeatedField: a list that writes, sizes and reads its
// entries through a FieldCodec. An int list whose tag is length-delimited is packed; reading takes
// both the packed and the unpacked form.
using System.Collections;
using System.Collections.Generic;

namespace Google.Protobuf.Collections
{
    /// <summary>
    /// Equality stays by reference, whereas Google.Protobuf's RepeatedField overrides Equals to
    /// compare the entries one by one.
    /// </summary>
    public sealed class RepeatedField<T> : IList<T>
    {
        private readonly List<T> list = new List<T>();

        public void WriteTo(CodedOutputStream output, FieldCodec<T> codec)
        {
            if (this.list.Count == 0)
            {
                return;
            }
            if (codec.Packed)
            {
                output.WriteTag(codec.Tag);
                output.WriteLength(this.DataSize(codec));
                foreach (T value in this.list)
                {
                    codec.Write(output, value);
                }
                return;
            }
            foreach (T value in this.list)
            {
                output.WriteTag(codec.Tag);
                codec.Write(output, value);
            }
        }

        public int CalculateSize(FieldCodec<T> codec)
        {
            if (this.list.Count == 0)
            {
                return 0;
            }
            int tagSize = CodedOutputStream.ComputeTagSize(codec.Tag);
            int dataSize = this.DataSize(codec);
            if (codec.Packed)
            {
                return tagSize + CodedOutputStream.ComputeLengthSize(dataSize) + dataSize;
            }
            return tagSize * this.list.Count + dataSize;
        }

        public void AddEntriesFrom(CodedInputStream input, FieldCodec<T> codec)
        {
            if (codec.Packable && (input.LastTag & 7) == 2)
            {
                CodedInputStream packed = input.ReadLengthDelimited();
                while (!packed.IsAtEnd)
                {
                    this.list.Add(codec.Read(packed));
                }
                return;
            }
            this.list.Add(codec.Read(input));
        }

        private int DataSize(FieldCodec<T> codec)
        {
            int size = 0;
            foreach (T value in this.list)
            {
                size += codec.Size(value);
            }
            return size;
        }

        public T this[int index] { get => this.list[index]; set => this.list[index] = value; }
        public int Count => this.list.Count;
        public bool IsReadOnly => false;
        /// <summary>
        /// A null item is added as it is; Google.Protobuf's RepeatedField throws
        /// ArgumentNullException for it.
        /// </summary>
        public void Add(T item) => this.list.Add(item);
        public void Clear() => this.list.Clear();
        public bool Contains(T item) => this.list.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => this.list.CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => this.list.GetEnumerator();
        public int IndexOf(T item) => this.list.IndexOf(item);
        public void Insert(int index, T item) => this.list.Insert(index, item);
        public bool Remove(T item) => this.list.Remove(item);
        public void RemoveAt(int index) => this.list.RemoveAt(index);
        IEnumerator IEnumerable.GetEnumerator() => this.list.GetEnumerator();
    }
}
