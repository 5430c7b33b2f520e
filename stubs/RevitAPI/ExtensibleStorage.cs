// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): extensible storage, named typed
// fields kept on an element under a schema's GUID.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>
    /// Only Public is defined here; Revit's AccessLevel also has Vendor and Application.
    /// </summary>
    public enum AccessLevel { Public = 1 }

    public class FieldBuilder
    {
        internal FieldBuilder(string name, Type valueType) { Name = name; ValueType = valueType; }
        internal string Name;
        internal Type ValueType;
        internal string Documentation;

        public FieldBuilder SetDocumentation(string documentation) { Documentation = documentation; return this; }
    }

    public class SchemaBuilder
    {
        private readonly Guid guid;
        private readonly List<FieldBuilder> fields = new List<FieldBuilder>();
        private AccessLevel read = AccessLevel.Public, write = AccessLevel.Public;
        private string vendorId, name;
        private Guid applicationGuid;

        public SchemaBuilder(Guid guid) { this.guid = guid; }

        public SchemaBuilder SetReadAccessLevel(AccessLevel level) { read = level; return this; }
        public SchemaBuilder SetWriteAccessLevel(AccessLevel level) { write = level; return this; }
        public SchemaBuilder SetVendorId(string vendorId) { this.vendorId = vendorId; return this; }
        public SchemaBuilder SetApplicationGUID(Guid applicationGuid) { this.applicationGuid = applicationGuid; return this; }
        public SchemaBuilder SetSchemaName(string schemaName) { name = schemaName; return this; }

        /// <summary>
        /// Only a repeated name is checked here; Revit also throws for a field type outside its
        /// supported set, which this stub accepts.
        /// </summary>
        public FieldBuilder AddSimpleField(string fieldName, Type fieldType)
        {
            if (fields.Any(f => f.Name == fieldName))
                throw new ArgumentException("Field " + fieldName + " is already defined.");
            FieldBuilder fb = new FieldBuilder(fieldName, fieldType);
            fields.Add(fb);
            return fb;
        }

        /// <summary>Registers the schema; a GUID registered already gives the schema registered first, as in a Revit session.</summary>
        public Schema Finish()
        {
            Schema existing = Schema.Lookup(guid);
            if (existing != null)
                return existing;
            Schema s = new Schema(guid, name, vendorId, applicationGuid, read, write);
            foreach (FieldBuilder f in fields)
                s.Fields.Add(new Field(s, f.Name, f.ValueType, f.Documentation));
            Schema.Registry[guid] = s;
            return s;
        }
    }

    public class Schema
    {
        internal static readonly Dictionary<Guid, Schema> Registry = new Dictionary<Guid, Schema>();
        internal readonly List<Field> Fields = new List<Field>();

        internal Schema(Guid guid, string name, string vendorId, Guid applicationGuid, AccessLevel read, AccessLevel write)
        {
            GUID = guid; SchemaName = name; VendorId = vendorId; ApplicationGUID = applicationGuid;
            ReadAccessLevel = read; WriteAccessLevel = write;
        }

        public Guid GUID { get; private set; }
        public string SchemaName { get; private set; }
        public string VendorId { get; private set; }
        public Guid ApplicationGUID { get; private set; }
        public AccessLevel ReadAccessLevel { get; private set; }
        public AccessLevel WriteAccessLevel { get; private set; }

        public static Schema Lookup(Guid guid) { Schema s; return Registry.TryGetValue(guid, out s) ? s : null; }
        public Field GetField(string fieldName) { return Fields.FirstOrDefault(f => f.FieldName == fieldName); }
    }

    public class Field
    {
        internal Field(Schema schema, string name, Type valueType, string documentation)
        {
            Schema = schema; FieldName = name; ValueType = valueType; Documentation = documentation;
        }

        public Schema Schema { get; private set; }
        public string FieldName { get; private set; }
        public Type ValueType { get; private set; }
        public string Documentation { get; private set; }
    }

    /// <summary>Values of a schema's fields; an entity made with no schema (or read from an element without one) is not valid.</summary>
    public class Entity
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Entity() { }
        public Entity(Schema schema) { Schema = schema; }
        public Entity(Entity other) { Schema = other.Schema; values = new Dictionary<string, object>(other.values); }

        public Schema Schema { get; private set; }

        public bool IsValid() { return Schema != null; }

        public void Set<T>(Field field, T value)
        {
            Check(field, typeof(T));
            values[field.FieldName] = value;
        }

        public T Get<T>(Field field)
        {
            Check(field, typeof(T));
            object v;
            return values.TryGetValue(field.FieldName, out v) ? (T)v : default(T);
        }

        private void Check(Field field, Type type)
        {
            if (Schema == null || field == null || field.Schema != Schema)
                throw new ArgumentException("The field does not belong to this entity's schema.");
            if (field.ValueType != type)
                throw new ArgumentException("Field " + field.FieldName + " holds " + field.ValueType.Name + ", not " + type.Name + ".");
        }
    }
}
