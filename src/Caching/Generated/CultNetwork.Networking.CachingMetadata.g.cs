#nullable enable

namespace PelbeLio.Caching.Generated
{
    internal sealed class GeneratedCultDocumentMetadataProvider_PelbeLio_Networking : ICultGeneratedDocumentMetadataProvider
    {
        private static readonly CultGeneratedDocumentDefinition[] s_documents = new CultGeneratedDocumentDefinition[]
        {
            new CultGeneratedDocumentDefinition(typeof(PelbeLio.Networking.CultWitnessArtifactBundle), "cultnet.witness_artifact_bundle", "cultnet.witness_artifact_bundle.v0", false, "BundleId", Access_CultWitnessArtifactBundle_BundleId_Name, Serialize_PelbeLio_Networking_CultWitnessArtifactBundle_Payload, Deserialize_PelbeLio_Networking_CultWitnessArtifactBundle_Payload, new CultGeneratedDocumentIndexAccessor[]
            {
            }, new CultGeneratedDocumentMemberDefinition[]
            {
                new CultGeneratedDocumentMemberDefinition("BundleId", 0, "System.String", false, false, null, true, null),
                new CultGeneratedDocumentMemberDefinition("WitnessKind", 1, "System.String", false, false, null, false, null),
                new CultGeneratedDocumentMemberDefinition("CapturedAt", 2, "System.String", false, false, null, false, null),
                new CultGeneratedDocumentMemberDefinition("Subject", 3, "PelbeLio.Networking.CultWitnessSubjectPin", false, false, null, false, null),
                new CultGeneratedDocumentMemberDefinition("Contracts", 4, "PelbeLio.Networking.CultWitnessContractPin[]", false, false, null, false, null),
                new CultGeneratedDocumentMemberDefinition("Artifacts", 5, "PelbeLio.Networking.CultWitnessArtifactEntry[]", false, false, null, false, null),
                new CultGeneratedDocumentMemberDefinition("TimingWitnesses", 6, "PelbeLio.Networking.CultWitnessTimingEntry[]", false, false, null, false, null),
                new CultGeneratedDocumentMemberDefinition("Provenance", 7, "PelbeLio.Networking.CultWitnessProvenance", false, false, null, false, null)
            }),
            new CultGeneratedDocumentDefinition(typeof(PelbeLio.Networking.PlayerData), "pelbelio.player_data", "pelbelio.player_data.v2", false, "Username", Access_PlayerData_Username_Name, Serialize_PelbeLio_Networking_PlayerData_Payload, Deserialize_PelbeLio_Networking_PlayerData_Payload, new CultGeneratedDocumentIndexAccessor[]
            {
                new CultGeneratedDocumentIndexAccessor("PlayerId", Access_PlayerData_PlayerId_Index),
                new CultGeneratedDocumentIndexAccessor("Email", Access_PlayerData_Email_Index)
            }, new CultGeneratedDocumentMemberDefinition[]
            {
                new CultGeneratedDocumentMemberDefinition("PlayerId", 0, "System.Guid", false, false, null, false, "PlayerId"),
                new CultGeneratedDocumentMemberDefinition("Email", 1, "System.String", false, false, null, false, "Email"),
                new CultGeneratedDocumentMemberDefinition("PasswordHash", 2, "System.String", false, false, null, false, null),
                new CultGeneratedDocumentMemberDefinition("Username", 3, "System.String", false, false, null, true, null),
                new CultGeneratedDocumentMemberDefinition("SessionVersion", 4, "System.Int64", false, false, null, false, null)
            })
        };

        public System.Collections.Generic.IEnumerable<CultGeneratedDocumentDefinition> GetDocumentDefinitions()
        {
            return s_documents;
        }

        private static byte[] Serialize_PelbeLio_Networking_CultWitnessArtifactBundle_Payload(object document)
        {
            var value = (PelbeLio.Networking.CultWitnessArtifactBundle)document;
            var options = PelbeLio.Caching.MessagePack.CultDocumentMessagePackSerialization.Options;
            var buffer = new System.Buffers.ArrayBufferWriter<byte>();
            var writer = new global::MessagePack.MessagePackWriter(buffer);
            writer.WriteArrayHeader(8);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Serialize(ref writer, value.BundleId, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Serialize(ref writer, value.WitnessKind, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Serialize(ref writer, value.CapturedAt, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessSubjectPin>(options.Resolver).Serialize(ref writer, value.Subject, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessContractPin[]>(options.Resolver).Serialize(ref writer, value.Contracts, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessArtifactEntry[]>(options.Resolver).Serialize(ref writer, value.Artifacts, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessTimingEntry[]>(options.Resolver).Serialize(ref writer, value.TimingWitnesses, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessProvenance>(options.Resolver).Serialize(ref writer, value.Provenance, options);
            writer.Flush();
            return buffer.WrittenSpan.ToArray();
        }

        private static object Deserialize_PelbeLio_Networking_CultWitnessArtifactBundle_Payload(byte[] payload)
        {
            var options = PelbeLio.Caching.MessagePack.CultDocumentMessagePackSerialization.Options;
            var reader = new global::MessagePack.MessagePackReader(payload);
            var count = reader.ReadArrayHeader();
            var document = new PelbeLio.Networking.CultWitnessArtifactBundle();
            if (count > 0) { document.BundleId = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 1) { document.WitnessKind = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 2) { document.CapturedAt = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 3) { document.Subject = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessSubjectPin>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 4) { document.Contracts = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessContractPin[]>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 5) { document.Artifacts = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessArtifactEntry[]>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 6) { document.TimingWitnesses = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessTimingEntry[]>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 7) { document.Provenance = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<PelbeLio.Networking.CultWitnessProvenance>(options.Resolver).Deserialize(ref reader, options); }
            for (var i = 8; i < count; i++)
            {
                reader.Skip();
            }
            return document;
        }

        private static string? Access_CultWitnessArtifactBundle_BundleId_Name(object document)
        {
            return ((PelbeLio.Networking.CultWitnessArtifactBundle)document).BundleId?.ToString();
        }

        private static byte[] Serialize_PelbeLio_Networking_PlayerData_Payload(object document)
        {
            var value = (PelbeLio.Networking.PlayerData)document;
            var options = PelbeLio.Caching.MessagePack.CultDocumentMessagePackSerialization.Options;
            var buffer = new System.Buffers.ArrayBufferWriter<byte>();
            var writer = new global::MessagePack.MessagePackWriter(buffer);
            writer.WriteArrayHeader(5);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(options.Resolver).Serialize(ref writer, value.PlayerId, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Serialize(ref writer, value.Email, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Serialize(ref writer, value.PasswordHash, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Serialize(ref writer, value.Username, options);
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<long>(options.Resolver).Serialize(ref writer, value.SessionVersion, options);
            writer.Flush();
            return buffer.WrittenSpan.ToArray();
        }

        private static object Deserialize_PelbeLio_Networking_PlayerData_Payload(byte[] payload)
        {
            var options = PelbeLio.Caching.MessagePack.CultDocumentMessagePackSerialization.Options;
            var reader = new global::MessagePack.MessagePackReader(payload);
            var count = reader.ReadArrayHeader();
            var document = new PelbeLio.Networking.PlayerData();
            if (count > 0) { document.PlayerId = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 1) { document.Email = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 2) { document.PasswordHash = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 3) { document.Username = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(options.Resolver).Deserialize(ref reader, options); }
            if (count > 4) { document.SessionVersion = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<long>(options.Resolver).Deserialize(ref reader, options); }
            for (var i = 5; i < count; i++)
            {
                reader.Skip();
            }
            return document;
        }

        private static string? Access_PlayerData_Username_Name(object document)
        {
            return ((PelbeLio.Networking.PlayerData)document).Username?.ToString();
        }

        private static string Access_PlayerData_PlayerId_Index(object document)
        {
            return ((PelbeLio.Networking.PlayerData)document).PlayerId.ToString();
        }

        private static string Access_PlayerData_Email_Index(object document)
        {
            return ((PelbeLio.Networking.PlayerData)document).Email?.ToString() ?? string.Empty;
        }
    }
}
