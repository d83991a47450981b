/*
 * Describes one member of a schema for MessagePack with string keys, so it is encoded as a map;
 * Name and Type start empty while TargetSchemaName and IndexAlias start null.
 */
using MessagePack;

namespace PelbeLio.Networking
{
    [MessagePackObject]
    public class CultNetSchemaMember
    {
        [Key("name")]
        public string Name { get; set; } = string.Empty;

        [Key("slot")]
        public int Slot { get; set; }

        [Key("type")]
        public string Type { get; set; } = string.Empty;

        [Key("isReference")]
        public bool IsReference { get; set; }

        [Key("isMany")]
        public bool IsMany { get; set; }

        [Key("targetSchemaName")]
        public string TargetSchemaName { get; set; }

        [Key("isName")]
        public bool IsName { get; set; }

        [Key("indexAlias")]
        public string IndexAlias { get; set; }
    }
}
