/*
 * Does a caller's part once for each job of the library and prints what came back, with
 * MessagePack bytes shown as JSON.
 */
using System;
using MessagePack;
using PelbeLio.Caching;
using PelbeLio.Caching.Generated;
using PelbeLio.Caching.MessagePack;
using PelbeLio.Networking;

namespace PelbeLio.Example
{
    internal static class Program
    {
        /// <summary>
        /// Runs three independent demos in order: wire messages through MessagePack, the stored-at
        /// stamp check, then every document definition from the generated provider.
        /// </summary>
        private static void Main()
        {
            // The same options serialize, deserialize and render JSON, so the formatter attributes
            // on the message types apply to all three steps.
            var options = CultDocumentMessagePackSerialization.Options;

            // Only Kinds and IncludeMembers are set here, so SchemaIds stays null and
            // IncludeSchemaJson stays false in the written bytes.
            var request = new CultNetSchemaCatalogRequestMessage { SchemaVersion = "1", MessageId = "m-1", Kinds = new[] { "pelbelio.player_data" }, IncludeMembers = true };
            var bytes = MessagePackSerializer.Serialize(request, options);
            Console.WriteLine("catalogue request: " + MessagePackSerializer.ConvertToJson(bytes, options));
            // Reading the same bytes back shows that the formatter reads what it wrote;
            // string.Join prints the kinds separated by commas.
            Console.WriteLine("read back kinds: " + string.Join(",", MessagePackSerializer.Deserialize<CultNetSchemaCatalogRequestMessage>(bytes, options).Kinds));

            var descriptor = new CultNetSchemaDescriptor
            {
                SchemaId = "pelbelio.player_data.v2", Kind = "pelbelio.player_data", Title = "Player",
                Members = new[] { new CultNetSchemaMember { Name = "Username", Slot = 3, Type = "System.String", IsName = true } },
            };
            bytes = MessagePackSerializer.Serialize(descriptor, options);
            Console.WriteLine("schema descriptor: " + MessagePackSerializer.ConvertToJson(bytes, options));
            // Members[0] relies on the single member set above surviving the round trip as a
            // one-element array.
            Console.WriteLine("read back member: " + MessagePackSerializer.Deserialize<CultNetSchemaDescriptor>(bytes, options).Members[0].Name);

            // The first stamp is a real zoned time; the second names February 29 of 2023, which is
            // not a leap year, and the tests expect false for it.
            foreach (var stamp in new[] { "2026-12-23T10:15:30Z", "2023-02-29T00:00:00Z" })
                Console.WriteLine($"storedAt {stamp}: {CultNetStoredAtStamp.IsStamp(stamp)}");

            ICultGeneratedDocumentMetadataProvider provider = new GeneratedCultDocumentMetadataProvider_PelbeLio_Networking();
            var documents = new object[]
            {
                new PlayerData { PlayerId = Guid.NewGuid(), Email = "neo@example.test", PasswordHash = "hash", Username = "neo", SessionVersion = 1 },
                new CultWitnessArtifactBundle { BundleId = "bundle-1", WitnessKind = "timing", Subject = new CultWitnessSubjectPin(), Artifacts = new[] { new CultWitnessArtifactEntry() } },
            };
            foreach (var definition in provider.GetDocumentDefinitions())
            {
                // Array.Find compares exact runtime types, so a definition whose DocumentType has
                // no instance in documents gets null here.
                var document = Array.Find(documents, candidate => candidate.GetType() == definition.DocumentType);
                var payload = definition.SerializePayload(document);
                // The name is taken from the original object, and the next line takes it from a
                // deserialized copy, so matching output shows the payload kept the naming member.
                Console.WriteLine($"{definition.SchemaId} {definition.NameAccessor(document)}: {MessagePackSerializer.ConvertToJson(payload, options)}");
                Console.WriteLine("read back name: " + definition.NameAccessor(definition.DeserializePayload(payload)));
                // The tests expect PlayerData to have PlayerId and Email indexes and the witness
                // bundle to have none, so for the bundle this loop prints nothing.
                foreach (var index in definition.IndexAccessors)
                    Console.WriteLine($"  index {index.Name}: {index.Accessor(document)}");
            }
        }
    }
}
