/*
 * Exception that carries the unresolved references found in a SerializationContext together with
 * that context. Its message states how many references remain and names the first one.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik
{
    public class SerializationContextUnresolvedReferencesFoundException : Exception
    {
        private List<SerializationContext.UnresolvedReference> _unresolvedReferencesList;
        private SerializationContext _serializationContext;

        public List<SerializationContext.UnresolvedReference> UnresolvedReferencesList
        {
            get
            {
                return _unresolvedReferencesList;
            }
        }

        public SerializationContext SerializationContext
        {
            get
            {
                return _serializationContext;
            }
        }

        /// <summary>
        /// The message reads the list's count and the FullName of its first element, so the list
        /// must be non-null and non-empty before the base constructor runs. The list itself is
        /// stored, not a copy.
        /// </summary>
        public SerializationContextUnresolvedReferencesFoundException(List<SerializationContext.UnresolvedReference> unresolvedReferencesList, SerializationContext serializationContext)
            : base(String.Format("Can't resolve {0} references (first is: \"{1}\")", unresolvedReferencesList.Count, unresolvedReferencesList[0].FullName))
        {
            _unresolvedReferencesList = unresolvedReferencesList;
            _serializationContext = serializationContext;
        }
    }
}
