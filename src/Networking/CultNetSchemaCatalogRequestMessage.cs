/*
 * A request for the schema catalogue. CultNetSchemaCatalogRequestFormatter writes and reads it as
 * a map keyed by field name; the strings start empty and the arrays start null.
 */
using MessagePack;

namespace PelbeLio.Networking
{
    [MessagePackFormatter(typeof(CultNetSchemaCatalogRequestFormatter))]
    public class CultNetSchemaCatalogRequestMessage
    {
        public string SchemaVersion { get; set; } = string.Empty;

        public string MessageId { get; set; } = string.Empty;

        public bool IncludeSchemaJson { get; set; }

        public string[] SchemaIds { get; set; }

        public string[] Kinds { get; set; }

        public bool IncludeMembers { get; set; }
    }
}
