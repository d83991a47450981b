/*
 * A named index of a document type and the accessor that gives a document's index value.
 */
using System;

namespace PelbeLio.Caching
{
    public sealed class CultGeneratedDocumentIndexAccessor(string name, Func<object, string> accessor)
    {
        public string Name { get; } = name;

        public Func<object, string> Accessor { get; } = accessor;
    }
}
