/*
 * Round-trips the generated protobuf messages. Each message class declared in a listed source file
 * is filled by reflection with non-default values, written, parsed back through the message pool
 * and compared as JSON. Other tests pin the packed list encoding, the skipping of unknown fields,
 * and that a pooled instance reused for parsing keeps none of its old values. Parallel runs are
 * off because the tests share static state such as the pool and the world.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using ETHotfix;
using Google.Protobuf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class MessageTests
    {
        public static byte[] Write(Google.Protobuf.IMessage message)
        {
            MemoryStream stream = new MemoryStream();
            CodedOutputStream output = new CodedOutputStream(stream);
            message.WriteTo(output);
            // Flush moves the writer's buffered bytes into the stream; without it ToArray could
            // come back short.
            output.Flush();
            return stream.ToArray();
        }

        /// <summary>Gives every property of every field kind a value that is not its default.</summary>
        private static void Fill(object message, ref int seed)
        {
            foreach (PropertyInfo property in message.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = property.PropertyType;
                // Both counters advance on every property and value, so siblings and list entries
                // differ: from seed 0 a first int property gets 97 + 131 = 228, and a long gets
                // 22800000.
                seed += 97;
                if (type.IsGenericType && type.Name.StartsWith("RepeatedField"))
                {
                    // The list is taken from the property and extended in place with two entries,
                    // so both length and order are checked.
                    object list = property.GetValue(message);
                    for (int i = 0; i < 2; i++)
                    {
                        type.GetMethod("Add").Invoke(list, new[] { Value(type.GetGenericArguments()[0], ref seed) });
                    }
                }
                else if (property.CanWrite)
                {
                    property.SetValue(message, Value(type, ref seed));
                }
            }
        }

        private static object Value(Type type, ref int seed)
        {
            seed += 131;
            if (type == typeof(int)) return seed;
            if (type == typeof(long)) return seed * 100000L;
            if (type == typeof(bool)) return true;
            // The non-ASCII prefix makes the UTF-8 byte length differ from the character count,
            // which the size check then covers.
            if (type == typeof(string)) return "值" + seed;
            if (type == typeof(double)) return seed + 0.25;
            // Any other type is taken as a nested message, built with its parameterless
            // constructor and filled with the same running seed.
            object nested = Activator.CreateInstance(type);
            Fill(nested, ref seed);
            return nested;
        }

        private static string Dump(object message) => JsonSerializer.Serialize(message, message.GetType());

        private static Google.Protobuf.IMessage Parse(Type type, byte[] bytes)
        {
            // Fetch may return a recycled instance, which the last test relies on.
            Google.Protobuf.IMessage message = (Google.Protobuf.IMessage)MessagePool.Instance.Fetch(type);
            message.MergeFrom(new CodedInputStream(bytes));
            return message;
        }

        public static TheoryData<string> MessageFiles => new TheoryData<string>
        {
            "Message.cs", "ProtoUser.cs", "User.cs", "Actor_GetBlindBoxData.cs", "Actor_GetBlindBoxReward.cs", "Actor_JuBaoPenReward.cs",
            "Actor_TreasureReward.cs", "BlindBoxData.cs", "ChargeFanLiData.cs", "TreasureLootData.cs", "TreasureLootHistoryData.cs",
        };

        /// <summary>The message classes of one first-commit file, found by the file's text.</summary>
        private static Type[] ClassesOf(string file)
        {
            // The path climbs from the test output folder to the sources. A type matches only
            // where the text has class followed by its exact name, so User does not also pick up a
            // class such as UserInfo.
            string text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../src", file));
            return typeof(User).Assembly.GetTypes()
                .Where(t => typeof(Google.Protobuf.IMessage).IsAssignableFrom(t) && !t.IsInterface && Regex.IsMatch(text, $@"class\s+{t.Name}\b"))
                .ToArray();
        }

        [Theory]
        [MemberData(nameof(MessageFiles))]
        public void EveryMessageOfAFileRoundTrips(string file)
        {
            Type[] types = ClassesOf(file);
            Assert.NotEmpty(types);
            foreach (Type type in types)
            {
                object message = Activator.CreateInstance(type);
                int seed = 0;
                Fill(message, ref seed);
                byte[] bytes = Write((Google.Protobuf.IMessage)message);
                // The predicted size must equal the bytes written, and the parsed copy must
                // serialize to the same JSON.
                Assert.Equal(((Google.Protobuf.IMessage)message).CalculateSize(), bytes.Length);
                Assert.Equal(Dump(message), Dump(Parse(type, bytes)));
            }
        }

        [Fact]
        public void PackedAndUnpackedIntListsBothReadBack()
        {
            Actor_GetBlindBoxData data = new Actor_GetBlindBoxData();
            data.ChargeIds.Add(5);
            data.ChargeIds.Add(300);
            byte[] packed = Write(data);
            // The bytes fix the packed form; parsing must also accept the one-entry-per-value
            // form.
            Assert.Equal(new byte[] { 34, 3, 5, 172, 2 }, packed);
            // Field 4 written unpacked: one varint entry per value.
            byte[] unpacked = { 32, 5, 32, 172, 2 };
            Assert.Equal(new[] { 5, 300 }, ((Actor_GetBlindBoxData)Parse(typeof(Actor_GetBlindBoxData), packed)).ChargeIds);
            Assert.Equal(new[] { 5, 300 }, ((Actor_GetBlindBoxData)Parse(typeof(Actor_GetBlindBoxData), unpacked)).ChargeIds);
        }

        [Fact]
        public void UnknownFieldsAreSkipped()
        {
            // Field 15 as a string and field 14 as a varint, neither known to BlindBoxData, around its Pos.
            byte[] bytes = { 122, 2, 104, 105, 112, 1, 48, 7 };
            // Parsing must step over both unknown fields by wire type and still read Pos after
            // them.
            BlindBoxData data = (BlindBoxData)Parse(typeof(BlindBoxData), bytes);
            Assert.Equal(7, data.Pos);
        }

        [Fact]
        public void ParsingIntoAReusedInstanceKeepsNoneOfItsOldValues()
        {
            Actor_GetBlindBoxData old = new Actor_GetBlindBoxData { TotalCount = 6, Message = "old" };
            old.ChargeIds.Add(1);
            old.BlindBoxDatas.Add(new BlindBoxData { Pos = 3 });
            // Recycling returns the filled instance to the pool, so the next Parse of this type
            // fetches it again.
            MessagePool.Instance.Recycle(old);
            byte[] bytes = Write(new Actor_GetBlindBoxData { HasUseCount = 2 });
            Actor_GetBlindBoxData reused = (Actor_GetBlindBoxData)Parse(typeof(Actor_GetBlindBoxData), bytes);
            Assert.Same(old, reused);
            // Matching a fresh message with only HasUseCount set proves the old count, text and
            // both lists were cleared.
            Assert.Equal(Dump(new Actor_GetBlindBoxData { HasUseCount = 2 }), Dump(reused));
        }
    }
}
