/*
 * Supplies the document definitions that the generator wrote for one assembly.
 */
using System.Collections.Generic;

namespace PelbeLio.Caching
{
    public interface ICultGeneratedDocumentMetadataProvider
    {
        IEnumerable<CultGeneratedDocumentDefinition> GetDocumentDefinitions();
    }
}
