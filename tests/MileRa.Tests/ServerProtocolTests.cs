/*
 * Checks that every message type registered with ServerSerializer survives a write and read with
 * all fields intact, and that the dispatch table sends each packet id to a receiver method named
 * after its type. Fill and Value build messages with every contract member set, Written and Read
 * run them through the code under test, and Fields turns any message into bytes from a separate
 * protobuf-net model. Comparing those bytes compares every field at once. Because Written and Read
 * go through Dispatch.Serializer, it has to be set before either is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace MileRa.Tests
{
    public class ServerProtocolTests
    {
        // protobuf-net's own reflection model of the contract attributes: equal bytes from it mean every field is equal.
        static readonly RuntimeTypeModel Contracts = RuntimeTypeModel.Create();

        /// <summary>
        /// xUnit builds a new instance for each test, so the serializer is set before every test.
        /// </summary>
        public ServerProtocolTests() { Dispatch.Serializer = new ServerSerializer(); }

        /// <summary>
        /// The comparison bytes come from Contracts, not from the code under test.
        /// </summary>
        static byte[] Fields(object message) { var ms = new MemoryStream(); Contracts.Serialize(ms, message); return ms.ToArray(); }

        static MemoryStream Written(object message)
        {
            var ms = new MemoryStream();
            // Types implementing IStreamableData write themselves; all others go through
            // Dispatch.Serializer.
            if (message is IStreamableData data) data.WriteToStream(ms); else Dispatch.Serializer.Serialize(ms, message);
            ms.Position = 0;
            return ms;
        }

        static object Read(Type type, Stream stream)
        {
            // A public static ReadFromStream on the type is preferred; without one,
            // Dispatch.Serializer reads the stream.
            var read = type.GetMethod("ReadFromStream", BindingFlags.Public | BindingFlags.Static);
            return read != null ? read.Invoke(null, new object[] { stream }) : Dispatch.Serializer.Deserialize(stream, null, type);
        }

        // A contract object with every member set away from its default: signed numbers negative, enums their member
        // number pick, two entries in each list, nested messages filled two levels deep.
        static object Fill(Type type, int depth, int pick = 0)
        {
            // The pick wraps around the member count: pick 4 on a three-member enum gives the
            // member at index 1.
            if (type.IsEnum) { var values = Enum.GetValues(type); return values.GetValue(pick % values.Length); }
            var obj = Activator.CreateInstance(type);
            foreach (var p in type.GetProperties())
            {
                var member = p.GetCustomAttribute<ProtoMemberAttribute>();
                // Properties without ProtoMember are not serialized, so they are skipped.
                if (member == null) continue;
                var list = p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(List<>);
                var item = Value(list ? p.PropertyType.GetGenericArguments()[0] : p.PropertyType, member.Tag, depth, pick);
                // Null means a nested message lies past the depth limit, and the property keeps
                // its default.
                if (item == null) continue;
                if (!list) { p.SetValue(obj, item); continue; }
                // A list the constructor already made is reused; a read-only list property can
                // only be added to, never replaced.
                var items = (IList)(p.GetValue(obj) ?? Activator.CreateInstance(p.PropertyType));
                items.Add(item);
                // The second entry uses tag + 1 and pick + 1 so that the two entries differ, for
                // example "s3" then "s4" for a string list with tag 3.
                items.Add(Value(p.PropertyType.GetGenericArguments()[0], member.Tag + 1, depth, pick + 1));
                if (p.CanWrite) p.SetValue(obj, items);
            }
            return obj;
        }

        static object Value(Type t, int tag, int depth, int pick)
        {
            if (t == typeof(string)) return "s" + tag;
            if (t == typeof(bool)) return true;
            // With tag 5 this gives -105; the long case gives -10000000005 and the uint case 105.
            if (t == typeof(int)) return -100 - tag;
            if (t == typeof(long)) return -10000000000L - tag;
            if (t == typeof(uint)) return 100u + (uint)tag;
            if (t == typeof(ulong)) return 10000000000UL + (ulong)tag;
            if (t == typeof(float)) return -1.5f - tag;
            if (t == typeof(double)) return -2.5 - tag;
            if (t == typeof(byte[])) return new byte[] { 1, (byte)tag };
            // Each nested message raises the depth: Fill at 0 reaches Fill at 2, whose nested
            // messages stay null, but enums are filled at every depth.
            return t.IsEnum || depth < 2 ? Fill(t, depth + 1, pick) : null;
        }

        /// <summary>
        /// The keys of ServerSerializer's private static knownTypes dictionary are the types under
        /// test.
        /// </summary>
        static IEnumerable<Type> KnownTypes() =>
            ((Dictionary<Type, int>)typeof(ServerSerializer).GetField("knownTypes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Keys;

        [Fact]
        public void EveryKnownTypeReadsBackWithEveryFieldEqual()
        {
            var failed = new List<string>();
            // each pass sets the enums to another member (CloseReason has the most, 11)
            for (int pick = 0; pick < 11; pick++)
            foreach (var type in KnownTypes())
            {
                var sent = Fill(type, 0, pick);
                var want = Fields(sent);
                // read back by ServerSerializer and by the contract model, and the contract model's bytes read by ServerSerializer
                try
                {
                    // This checks three paths: a round trip through the code under test, Contracts
                    // reading the code's bytes, and the code reading Contracts' bytes. Reflection
                    // wraps exceptions, so the inner message is recorded, and failures are
                    // collected so that one run lists them all.
                    if (!want.SequenceEqual(Fields(Read(type, Written(sent)))) || !want.SequenceEqual(Fields(Contracts.Deserialize(Written(sent), null, type)))
                        || !want.SequenceEqual(Fields(Read(type, new MemoryStream(want))))) failed.Add(type.Name);
                }
                catch (Exception e) { failed.Add(type.Name + ": " + (e.InnerException ?? e).Message); }
            }
            Assert.Empty(failed);
            // The count is pinned, so adding or removing a known type fails here until this number
            // changes.
            Assert.Equal(449, KnownTypes().Count());
        }

        [Fact]
        public void DispatchTableRoutesEachPacketIdToItsReceiverMethod()
        {
            // The proxy records each call it receives, and the checks below read the latest one
            // back through Calls.
            var receiver = DispatchProxy.Create<IDispatchReceiver, ChatProtocolTests.Receiver>();
            var table = Dispatch.CreateDispatchTable(receiver);
            var types = Dispatch.CreateTypemapTable();
            Assert.Equal(272, table.Count);
            // Both tables must hold the same packet ids.
            Assert.Equal(types.Keys.OrderBy(k => k), table.Keys.OrderBy(k => k));
            foreach (var entry in types)
            {
                var message = (IProtocolBufferData)Fill(entry.Value, 0);
                Assert.Equal(entry.Key, message.GetPacketId());
                // The 7 must come back as the call's second item, and the completion callback must
                // get no error.
                table[entry.Key](7, Written(message), err => Assert.Null(err));
                var call = ((ChatProtocolTests.Receiver)(object)receiver).Calls.Last();
                Assert.Equal("On" + entry.Value.Name, call.Item1);
                Assert.Equal(7, call.Item2);
                Assert.IsType(entry.Value, call.Item3);
                // The decoded message must equal the filled one field by field.
                Assert.Equal(Fields(message), Fields(call.Item3));
            }
        }
    }
}
