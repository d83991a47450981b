/*
 * One stored document type as the generator describes it: its kind and schema id, the member that
 * names a document, the payload serializer and deserializer, the index accessors and the members.
 */
using System;

namespace PelbeLio.Caching
{
    public sealed class CultGeneratedDocumentDefinition(
        Type documentType,
        string kind,
        string schemaId,
        bool flag,
        string nameMember,
        Func<object, string> nameAccessor,
        Func<object, byte[]> serializePayload,
        Func<byte[], object> deserializePayload,
        CultGeneratedDocumentIndexAccessor[] indexAccessors,
        CultGeneratedDocumentMemberDefinition[] members)
    {
        public Type DocumentType { get; } = documentType;

        public string Kind { get; } = kind;

        public string SchemaId { get; } = schemaId;

        // The generator passes false for every document here, and nothing in this library reads it.
        public bool Flag { get; } = flag;

        public string NameMember { get; } = nameMember;

        public Func<object, string> NameAccessor { get; } = nameAccessor;

        public Func<object, byte[]> SerializePayload { get; } = serializePayload;

        public Func<byte[], object> DeserializePayload { get; } = deserializePayload;

        public CultGeneratedDocumentIndexAccessor[] IndexAccessors { get; } = indexAccessors;

        public CultGeneratedDocumentMemberDefinition[] Members { get; } = members;
    }
}
