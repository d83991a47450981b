/*
 * One member of a document type, with the same fields that CultNetSchemaMember carries.
 */
namespace PelbeLio.Caching
{
    public sealed class CultGeneratedDocumentMemberDefinition(
        string name,
        int slot,
        string type,
        bool isReference,
        bool isMany,
        string targetSchemaName,
        bool isName,
        string indexAlias)
    {
        public string Name { get; } = name;

        /// <summary>
        /// The example pairs Username with Slot 3, which is its zero-based place in PlayerData's
        /// five-element payload array.
        /// </summary>
        public int Slot { get; } = slot;

        public string Type { get; } = type;

        public bool IsReference { get; } = isReference;

        public bool IsMany { get; } = isMany;

        public string TargetSchemaName { get; } = targetSchemaName;

        /// <summary>
        /// The example marks Username as the naming member, matching NameMember in its document
        /// definition.
        /// </summary>
        public bool IsName { get; } = isName;

        public string IndexAlias { get; } = indexAlias;
    }
}
