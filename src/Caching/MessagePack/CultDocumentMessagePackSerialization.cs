/*
 * The MessagePack options that documents and wire messages are written and read with. The
 * standard resolver honours the formatter attributes on the messages and covers arrays and
 * MessagePackObject types.
 */
using MessagePack;

namespace PelbeLio.Caching.MessagePack
{
    public static class CultDocumentMessagePackSerialization
    {
        public static MessagePackSerializerOptions Options { get; } = MessagePackSerializerOptions.Standard;
    }
}
