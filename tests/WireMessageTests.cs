/*
 * Round-trips the two wire messages through the shared options and checks the JSON form of their
 * bytes, which fixes the key names, their order and which fields are left out. Other tests build
 * maps from JSON by hand to check that keys may come in any order, that unknown keys are skipped
 * and that nil values become each field's starting value.
 */
using MessagePack;
using PelbeLio.Caching.MessagePack;
using PelbeLio.Networking;
using Xunit;

namespace PelbeLio.Tests
{
    public class WireMessageTests
    {
        /// <summary>
        /// Every test uses the library's shared options, so the formatters named by the message
        /// attributes are what get exercised.
        /// </summary>
        private static readonly MessagePackSerializerOptions Options = CultDocumentMessagePackSerialization.Options;

        [Fact]
        public void CatalogRequestRoundTripsAndWritesIncludeMembersOnlyWhenTrue()
        {
            var request = new CultNetSchemaCatalogRequestMessage
            {
                SchemaVersion = "v1", MessageId = "m1", IncludeSchemaJson = true,
                SchemaIds = new[] { "a", "b" }, Kinds = new[] { "k" }, IncludeMembers = true,
            };
            var bytes = MessagePackSerializer.Serialize(request, Options);
            var back = MessagePackSerializer.Deserialize<CultNetSchemaCatalogRequestMessage>(bytes, Options);

            // The expected JSON fixes camelCase keys written in declaration order, with both
            // arrays written as arrays.
            Assert.Equal("{\"schemaVersion\":\"v1\",\"messageId\":\"m1\",\"includeSchemaJson\":true,\"schemaIds\":[\"a\",\"b\"],\"kinds\":[\"k\"],\"includeMembers\":true}",
                MessagePackSerializer.ConvertToJson(bytes, Options));
            Assert.Equal(("v1", "m1", true, true), (back.SchemaVersion, back.MessageId, back.IncludeSchemaJson, back.IncludeMembers));
            Assert.Equal(new[] { "a", "b" }, back.SchemaIds);
            Assert.Equal(new[] { "k" }, back.Kinds);

            // When IncludeMembers is false its key is left out entirely, and reading a map without
            // that key gives false.
            request.IncludeMembers = false;
            bytes = MessagePackSerializer.Serialize(request, Options);
            Assert.DoesNotContain("includeMembers", MessagePackSerializer.ConvertToJson(bytes, Options));
            Assert.False(MessagePackSerializer.Deserialize<CultNetSchemaCatalogRequestMessage>(bytes, Options).IncludeMembers);
        }

        [Fact]
        public void CatalogRequestReadsKeysInAnyOrderSkipsUnknownOnesAndMapsNils()
        {
            // The known keys come in reverse order with a nested unknown map among them and
            // another unknown key at the end, and every known value is nil.
            var bytes = MessagePackSerializer.ConvertFromJson(
                "{\"kinds\":null,\"extra\":{\"x\":[1,{\"y\":2}]},\"includeMembers\":null,\"schemaIds\":null,"
                + "\"includeSchemaJson\":null,\"messageId\":null,\"schemaVersion\":null,\"later\":true}", Options);
            var request = MessagePackSerializer.Deserialize<CultNetSchemaCatalogRequestMessage>(bytes, Options);

            // A nil string becomes the empty string the property starts with, and a nil bool
            // becomes false, while nil arrays stay null.
            Assert.Equal(("", "", false, false), (request.SchemaVersion, request.MessageId, request.IncludeSchemaJson, request.IncludeMembers));
            Assert.Null(request.SchemaIds);
            Assert.Null(request.Kinds);
        }

        [Fact]
        public void SchemaDescriptorRoundTripsWithMembersAsKeyedMaps()
        {
            var descriptor = new CultNetSchemaDescriptor
            {
                SchemaId = "s1", Kind = "k", SchemaVersion = "v2", DocumentType = "T", Title = "Title",
                WireContracts = new[] { "w" }, ContentHash = "h", SchemaJson = "{}",
                Members = new[] { new CultNetSchemaMember { Name = "Email", Slot = 1, Type = "System.String", IsName = true, IndexAlias = "Email" } },
            };
            var bytes = MessagePackSerializer.Serialize(descriptor, Options);
            var back = MessagePackSerializer.Deserialize<CultNetSchemaDescriptor>(bytes, Options);

            // Only the tail is checked: schemaJson comes just before members, and each member is
            // written as a map of all eight keys, including false bools and a nil
            // targetSchemaName.
            Assert.EndsWith("\"schemaJson\":\"{}\",\"members\":[{\"name\":\"Email\",\"slot\":1,\"type\":\"System.String\",\"isReference\":false,"
                + "\"isMany\":false,\"targetSchemaName\":null,\"isName\":true,\"indexAlias\":\"Email\"}]}", MessagePackSerializer.ConvertToJson(bytes, Options));
            Assert.Equal(("s1", "k", "v2", "T", "Title", "h", "{}"),
                (back.SchemaId, back.Kind, back.SchemaVersion, back.DocumentType, back.Title, back.ContentHash, back.SchemaJson));
            Assert.Equal(new[] { "w" }, back.WireContracts);
            var member = Assert.Single(back.Members);
            Assert.Equal(("Email", 1, "System.String", true, "Email", null), (member.Name, member.Slot, member.Type, member.IsName, member.IndexAlias, member.TargetSchemaName));
        }

        [Fact]
        public void SchemaDescriptorLeavesOutNullMembersAndMapsNilsPerField()
        {
            // A default descriptor has null Members, and the expected JSON has no members key
            // while the other null fields are written as nil.
            var bytes = MessagePackSerializer.Serialize(new CultNetSchemaDescriptor(), Options);
            Assert.Equal("{\"schemaId\":\"\",\"kind\":\"\",\"schemaVersion\":null,\"documentType\":null,\"title\":null,\"wireContracts\":[],\"contentHash\":\"\",\"schemaJson\":null}",
                MessagePackSerializer.ConvertToJson(bytes, Options));

            // Nil is given for every field, including the ones that start as empty strings or an
            // empty array, and an unknown key comes first.
            bytes = MessagePackSerializer.ConvertFromJson(
                "{\"extra\":{\"a\":[1]},\"schemaId\":null,\"kind\":null,\"contentHash\":null,\"wireContracts\":null,"
                + "\"schemaVersion\":null,\"documentType\":null,\"title\":null,\"schemaJson\":null,\"members\":null}", Options);
            var descriptor = MessagePackSerializer.Deserialize<CultNetSchemaDescriptor>(bytes, Options);

            // Nil maps back to each field's starting value: empty strings for these three, an
            // empty WireContracts array, and null for the fields that start null.
            Assert.Equal(("", "", ""), (descriptor.SchemaId, descriptor.Kind, descriptor.ContentHash));
            Assert.Empty(descriptor.WireContracts);
            Assert.Null(descriptor.SchemaVersion ?? descriptor.DocumentType ?? descriptor.Title ?? descriptor.SchemaJson);
            Assert.Null(descriptor.Members);
        }
    }
}
