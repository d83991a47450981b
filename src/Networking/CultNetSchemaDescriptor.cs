/*
 * Describes one schema of the catalogue. CultNetSchemaDescriptorFormatter writes and reads it as a
 * map keyed by field name; SchemaId, Kind and ContentHash start empty, WireContracts starts as an
 * empty array, and the other fields start null.
 */
using System;
using MessagePack;

namespace PelbeLio.Networking
{
    [MessagePackFormatter(typeof(CultNetSchemaDescriptorFormatter))]
    public class CultNetSchemaDescriptor
    {
        public string SchemaId { get; set; } = string.Empty;

        public string Kind { get; set; } = string.Empty;

        public string SchemaVersion { get; set; }

        public string DocumentType { get; set; }

        public string Title { get; set; }

        public string[] WireContracts { get; set; } = Array.Empty<string>();

        public string ContentHash { get; set; } = string.Empty;

        public string SchemaJson { get; set; }

        public CultNetSchemaMember[] Members { get; set; }
    }
}
