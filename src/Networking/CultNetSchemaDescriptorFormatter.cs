/*
 * Converts a schema descriptor to and from a MessagePack map keyed by field name. It reuses the
 * request formatter's string-array helpers for wireContracts and hands the members array to
 * whatever formatter the options' resolver supplies. Reading accepts keys in any order and skips
 * unknown ones, and the fields differ in whether nil is kept as null or replaced.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace PelbeLio.Networking
{
    internal sealed class CultNetSchemaDescriptorFormatter : IMessagePackFormatter<CultNetSchemaDescriptor>
    {
        public void Serialize(ref MessagePackWriter writer, CultNetSchemaDescriptor value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            // Eight keys are always written; the count rises to nine only when Members is
            // non-null, matching the conditional block at the end.
            writer.WriteMapHeader(value.Members != null ? 9 : 8);
            writer.Write("schemaId");
            writer.Write(value.SchemaId);
            writer.Write("kind");
            writer.Write(value.Kind);
            writer.Write("schemaVersion");
            writer.Write(value.SchemaVersion);
            writer.Write("documentType");
            writer.Write(value.DocumentType);
            writer.Write("title");
            writer.Write(value.Title);
            writer.Write("wireContracts");
            CultNetSchemaCatalogRequestFormatter.WriteStrings(ref writer, value.WireContracts);
            writer.Write("contentHash");
            writer.Write(value.ContentHash);
            writer.Write("schemaJson");
            writer.Write(value.SchemaJson);
            if (value.Members != null)
            {
                writer.Write("members");
                // GetFormatterWithVerify throws if the resolver has no formatter for
                // CultNetSchemaMember arrays, so the resolver in the options must cover that type.
                options.Resolver.GetFormatterWithVerify<CultNetSchemaMember[]>().Serialize(ref writer, value.Members, options);
            }
        }

        public CultNetSchemaDescriptor Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
                return null;

            // Depth is raised before reading and lowered in finally, so a nested members array
            // counts toward the nesting limit and an exception does not leave the depth raised.
            options.Security.DepthStep(ref reader);
            try
            {
                var item = new CultNetSchemaDescriptor();
                var count = reader.ReadMapHeader();
                for (var i = 0; i < count; i++)
                {
                    switch (reader.ReadString())
                    {
                        case "schemaId":
                            // schemaId, kind and contentHash turn nil into an empty string, while
                            // schemaVersion, documentType, title and schemaJson keep null.
                            item.SchemaId = reader.ReadString() ?? string.Empty;
                            break;
                        case "kind":
                            item.Kind = reader.ReadString() ?? string.Empty;
                            break;
                        case "schemaVersion":
                            item.SchemaVersion = reader.ReadString();
                            break;
                        case "documentType":
                            item.DocumentType = reader.ReadString();
                            break;
                        case "title":
                            item.Title = reader.ReadString();
                            break;
                        case "wireContracts":
                            // A nil wireContracts becomes an empty array rather than null; if the
                            // key is absent the property keeps its initial value.
                            item.WireContracts = CultNetSchemaCatalogRequestFormatter.ReadStrings(ref reader) ?? Array.Empty<string>();
                            break;
                        case "contentHash":
                            item.ContentHash = reader.ReadString() ?? string.Empty;
                            break;
                        case "schemaJson":
                            item.SchemaJson = reader.ReadString();
                            break;
                        case "members":
                            // When the key is absent, Members keeps its initial value, which
                            // matches Serialize leaving the key out for null members.
                            item.Members = options.Resolver.GetFormatterWithVerify<CultNetSchemaMember[]>().Deserialize(ref reader, options);
                            break;
                        default:
                            // Unknown keys are skipped whole, so extra fields from a writer do not
                            // stop the loop from reaching later keys.
                            reader.Skip();
                            break;
                    }
                }
                return item;
            }
            finally
            {
                reader.Depth--;
            }
        }
    }
}
