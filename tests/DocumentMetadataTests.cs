/*
 * Checks the generated definitions for PlayerData and CultWitnessArtifactBundle. Each test looks
 * up one definition by document type, then runs its payload serializer and deserializer and
 * compares kind, schema id, name, index accessors and field values. The last test builds payloads
 * from JSON to show how deserialization treats arrays longer or shorter than the five PlayerData
 * elements.
 */
using System;
using System.Linq;
using MessagePack;
using PelbeLio.Caching;
using PelbeLio.Caching.Generated;
using PelbeLio.Caching.MessagePack;
using PelbeLio.Networking;
using Xunit;

namespace PelbeLio.Tests
{
    public class DocumentMetadataTests
    {
        /// <summary>
        /// Single throws when the provider yields no definition or more than one for the type, so a
        /// missing or duplicated registration fails the test at this point.
        /// </summary>
        private static CultGeneratedDocumentDefinition Definition(Type documentType)
        {
            ICultGeneratedDocumentMetadataProvider provider = new GeneratedCultDocumentMetadataProvider_PelbeLio_Networking();
            return provider.GetDocumentDefinitions().Single(definition => definition.DocumentType == documentType);
        }

        [Fact]
        public void PlayerDataRoundTripsAsFiveElementArrayWithNameAndIndexes()
        {
            var definition = Definition(typeof(PlayerData));
            var player = new PlayerData { PlayerId = Guid.NewGuid(), Email = "neo@example.test", PasswordHash = "h", Username = "neo", SessionVersion = 7 };
            var payload = definition.SerializePayload(player);
            var back = (PlayerData)definition.DeserializePayload(payload);

            Assert.Equal(("pelbelio.player_data", "pelbelio.player_data.v2", "Username"), (definition.Kind, definition.SchemaId, definition.NameMember));
            // ReadArrayHeader reads the first header of the raw payload and returns its element
            // count, confirming an array of 5 rather than a map.
            Assert.Equal(5, new MessagePackReader(payload).ReadArrayHeader());
            Assert.Equal((player.PlayerId, player.Email, "h", "neo", 7L), (back.PlayerId, back.Email, back.PasswordHash, back.Username, back.SessionVersion));
            Assert.Equal("neo", definition.NameAccessor(player));
            Assert.Equal(new[] { "PlayerId", "Email" }, definition.IndexAccessors.Select(index => index.Name));
            Assert.Equal(player.PlayerId.ToString(), definition.IndexAccessors[0].Accessor(player));
            // A new PlayerData has a null Email, yet its index accessor is expected to give an
            // empty string, not null.
            Assert.Equal("", definition.IndexAccessors[1].Accessor(new PlayerData()));
        }

        [Fact]
        public void WitnessBundleRoundTripsItsEightFields()
        {
            var definition = Definition(typeof(CultWitnessArtifactBundle));
            var bundle = new CultWitnessArtifactBundle
            {
                BundleId = "b1", WitnessKind = "timing", CapturedAt = "2026-12-23T10:15:30Z", Subject = new CultWitnessSubjectPin(),
                Contracts = new[] { new CultWitnessContractPin() }, Artifacts = new[] { new CultWitnessArtifactEntry(), new CultWitnessArtifactEntry() },
                TimingWitnesses = new CultWitnessTimingEntry[0], Provenance = new CultWitnessProvenance(),
            };
            var back = (CultWitnessArtifactBundle)definition.DeserializePayload(definition.SerializePayload(bundle));

            Assert.Equal(("b1", "timing", "2026-12-23T10:15:30Z"), (back.BundleId, back.WitnessKind, back.CapturedAt));
            Assert.NotNull(back.Subject);
            Assert.NotNull(back.Provenance);
            // The lengths 1, 2 and 0 check that each array keeps its count, including that an
            // empty array comes back empty rather than null.
            Assert.Equal((1, 2, 0), (back.Contracts.Length, back.Artifacts.Length, back.TimingWitnesses.Length));
            Assert.Equal("b1", definition.NameAccessor(bundle));
            // The bundle is named by BundleId but is not indexed on any member.
            Assert.Empty(definition.IndexAccessors);
        }

        [Fact]
        public void PayloadsWithExtraElementsSkipThemAndShortOnesLeaveDefaults()
        {
            var definition = Definition(typeof(PlayerData));
            var options = CultDocumentMessagePackSerialization.Options;
            var id = Guid.NewGuid();

            // After the five known elements the array holds a nested map and a number; both are
            // expected to be skipped while the first five are read normally.
            var longer = (PlayerData)definition.DeserializePayload(MessagePackSerializer.ConvertFromJson($"[\"{id}\",\"e\",\"h\",\"neo\",3,{{\"x\":[1]}},9]", options));
            Assert.Equal((id, "e", "h", "neo", 3L), (longer.PlayerId, longer.Email, longer.PasswordHash, longer.Username, longer.SessionVersion));

            var shorter = (PlayerData)definition.DeserializePayload(MessagePackSerializer.ConvertFromJson($"[\"{id}\",\"e\"]", options));
            // With only two elements, the missing ones keep their defaults: null for the strings
            // and 0 for the long.
            Assert.Equal((id, "e", null, null, 0L), (shorter.PlayerId, shorter.Email, shorter.PasswordHash, shorter.Username, shorter.SessionVersion));
        }
    }
}
