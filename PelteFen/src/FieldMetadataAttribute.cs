using System;

namespace PelteFen
{
    /// <summary>
    /// Marks a record's static FieldMetadata with the schema (table group) it belongs to and
    /// its position there.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FieldMetadataAttribute : Attribute
    {
        public FieldMetadataAttribute(string schemaName, int index)
        {
            SchemaName = schemaName;
            Index = index;
        }

        public string SchemaName { get; private set; }

        public int Index { get; private set; }
    }
}
