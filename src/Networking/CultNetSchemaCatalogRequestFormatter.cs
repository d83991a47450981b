/*
 * Converts a catalogue request to and from a MessagePack map keyed by field name, and supplies the
 * string-array helpers that the descriptor formatter also uses. Serialize writes five fixed keys
 * and adds includeMembers only when it is true. Deserialize accepts keys in any order, fills a
 * fresh message and skips keys it does not know, so an absent includeMembers reads back as false.
 */
using MessagePack;
using MessagePack.Formatters;

namespace PelbeLio.Networking
{
    internal sealed class CultNetSchemaCatalogRequestFormatter : IMessagePackFormatter<CultNetSchemaCatalogRequestMessage>
    {
        public void Serialize(ref MessagePackWriter writer, CultNetSchemaCatalogRequestMessage value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            // The header count must equal the number of key/value pairs written below: five fixed
            // keys, plus one when includeMembers is emitted.
            writer.WriteMapHeader(value.IncludeMembers ? 6 : 5);
            writer.Write("schemaVersion");
            writer.Write(value.SchemaVersion);
            writer.Write("messageId");
            writer.Write(value.MessageId);
            writer.Write("includeSchemaJson");
            writer.Write(value.IncludeSchemaJson);
            writer.Write("schemaIds");
            WriteStrings(ref writer, value.SchemaIds);
            writer.Write("kinds");
            WriteStrings(ref writer, value.Kinds);
            // Leaving the key out when false keeps the map one entry shorter, and Deserialize then
            // leaves IncludeMembers at its default of false.
            if (value.IncludeMembers)
            {
                writer.Write("includeMembers");
                writer.Write(true);
            }
        }

        public CultNetSchemaCatalogRequestMessage Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
                return null;

            // DepthStep raises the reader's nesting depth and throws past the configured limit;
            // the finally block lowers it again even when reading fails.
            options.Security.DepthStep(ref reader);
            try
            {
                var item = new CultNetSchemaCatalogRequestMessage();
                var count = reader.ReadMapHeader();
                for (var i = 0; i < count; i++)
                {
                    // Keys are matched exactly, and a key that appears twice overwrites the
                    // earlier value.
                    switch (reader.ReadString())
                    {
                        case "schemaVersion":
                            item.SchemaVersion = reader.ReadString() ?? string.Empty;
                            break;
                        case "messageId":
                            item.MessageId = reader.ReadString() ?? string.Empty;
                            break;
                        case "includeSchemaJson":
                            // A nil value is taken as false instead of being passed to
                            // ReadBoolean.
                            item.IncludeSchemaJson = reader.TryReadNil() ? false : reader.ReadBoolean();
                            break;
                        case "schemaIds":
                            item.SchemaIds = ReadStrings(ref reader);
                            break;
                        case "kinds":
                            item.Kinds = ReadStrings(ref reader);
                            break;
                        case "includeMembers":
                            item.IncludeMembers = reader.TryReadNil() ? false : reader.ReadBoolean();
                            break;
                        default:
                            // Skip consumes the whole value of an unknown key, so the next
                            // iteration starts at a key.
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

        /// <summary>
        /// A null array is written as nil, which ReadStrings turns back into null.
        /// </summary>
        internal static void WriteStrings(ref MessagePackWriter writer, string[] values)
        {
            if (values == null)
            {
                writer.WriteNil();
                return;
            }
            writer.WriteArrayHeader(values.Length);
            foreach (var value in values)
                writer.Write(value);
        }

        internal static string[] ReadStrings(ref MessagePackReader reader)
        {
            if (reader.TryReadNil())
                return null;
            var count = reader.ReadArrayHeader();
            var result = new string[count];
            for (var i = 0; i < count; i++)
                result[i] = reader.ReadString() ?? string.Empty;
            return result;
        }
    }
}
