/*
 * Builds, once per application domain, the protocol buffers descriptor for twenty query-related
 * message types. It keeps that descriptor in static fields, along with one message descriptor and
 * one field accessor table per type. The static constructor decodes an embedded serialized
 * descriptor and passes it to the library's builder, together with the descriptors of the four
 * files it depends on. The builder calls back into a delegate that stores the root descriptor,
 * picks out each message descriptor by its position, and binds it to the matching C# message and
 * Builder classes through an accessor table. The delegate ends by gathering the extensions of this
 * file and its dependencies into a registry, which it returns.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  /// <summary>
  /// Marks the class as non-user code, so the debugger steps over it rather than into it by
  /// default.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute( "ProtoGen", "2.4.1.473" )]
  public static class VQL_pb {
    #region Static variables
    /// <summary>
    /// Descriptor of the message at position 0 of the file. It stays null until the assigner
    /// delegate in the static constructor fills it, and every Descriptor and FieldAccessorTable
    /// pair below follows the same pattern.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_RecordTableQuery__Descriptor;
    /// <summary>
    /// Maps each field of the descriptor above to like-named properties on RecordTableQuery and its
    /// Builder. This lets the library read and set fields through the descriptor instead of through
    /// direct property calls.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableQuery, global::lanravan.RecordTableQuery.Builder> internal__static_m6pb_RecordTableQuery__FieldAccessorTable;
    /// <summary>
    /// Positions follow declaration order: RecordTableQueryResult is 1, SourceDefinition is 2, and
    /// so on down to NumericListExpression at 19, as the delegate's MessageTypes indexes show.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_RecordTableQueryResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableQueryResult, global::lanravan.RecordTableQueryResult.Builder> internal__static_m6pb_RecordTableQueryResult__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SourceDefinition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SourceDefinition, global::lanravan.SourceDefinition.Builder> internal__static_m6pb_SourceDefinition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ColumnVar__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnVar, global::lanravan.ColumnVar.Builder> internal__static_m6pb_ColumnVar__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ColumnRef__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnRef, global::lanravan.ColumnRef.Builder> internal__static_m6pb_ColumnRef__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ColumnFunction__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnFunction, global::lanravan.ColumnFunction.Builder> internal__static_m6pb_ColumnFunction__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Join__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Join, global::lanravan.Join.Builder> internal__static_m6pb_Join__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_QueryExpression__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.QueryExpression, global::lanravan.QueryExpression.Builder> internal__static_m6pb_QueryExpression__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_BoolExpression__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.BoolExpression, global::lanravan.BoolExpression.Builder> internal__static_m6pb_BoolExpression__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_EvalExpression__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.EvalExpression, global::lanravan.EvalExpression.Builder> internal__static_m6pb_EvalExpression__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_OrderTerm__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.OrderTerm, global::lanravan.OrderTerm.Builder> internal__static_m6pb_OrderTerm__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_LimitClause__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LimitClause, global::lanravan.LimitClause.Builder> internal__static_m6pb_LimitClause__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_EvalTerm__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.EvalTerm, global::lanravan.EvalTerm.Builder> internal__static_m6pb_EvalTerm__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Value, global::lanravan.Value.Builder> internal__static_m6pb_Value__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_InRightExpression__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.InRightExpression, global::lanravan.InRightExpression.Builder> internal__static_m6pb_InRightExpression__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SearchQuery__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SearchQuery, global::lanravan.SearchQuery.Builder> internal__static_m6pb_SearchQuery__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_HierarchyQuery__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.HierarchyQuery, global::lanravan.HierarchyQuery.Builder> internal__static_m6pb_HierarchyQuery__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_GuidListExpression__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.GuidListExpression, global::lanravan.GuidListExpression.Builder> internal__static_m6pb_GuidListExpression__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_StringListExpression__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StringListExpression, global::lanravan.StringListExpression.Builder> internal__static_m6pb_StringListExpression__FieldAccessorTable;
    /// <summary>
    /// Last of the twenty pairs. A new message type needs a pair here, an assignment in the
    /// delegate using the next index, and the type itself in the serialized descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_NumericListExpression__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.NumericListExpression, global::lanravan.NumericListExpression.Builder> internal__static_m6pb_NumericListExpression__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// The body is empty, so this file adds no extensions of its own to the registry. The assigner
    /// still calls it before the dependencies' versions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Root descriptor for the whole file. It is written once, by the assigner delegate, while the
    /// static constructor runs.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Other files reach this file's descriptor through this getter, the same way this constructor
    /// reads the four dependencies' Descriptor getters. Reading it first runs the static
    /// constructor if that has not happened yet.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    
    /// <summary>
    /// The runtime runs this once, before the first access to any static member, so every field
    /// above is filled before outside code can read it. The dependency Descriptor reads inside it
    /// trigger those classes' static constructors in turn.
    /// </summary>
    static VQL_pb() {
      // Base64 text of the serialized file descriptor. Its message order must agree with the
      // MessageTypes indexes used in the delegate, and its references to other files must resolve
      // against the dependency array passed below. Changing the schema means replacing this
      // string, the indexes, the name arrays and the dependency list together.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "Cg5WUUxfdGVtcC5wcm90bxIEbTZwYhoKR3VpZC5wcm90bxoORGF0ZVRpbWUucHJvdG8aDFJlY29yZC5wcm90bxokZ29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvIowDChBSZWNvcmRUYWJsZVF1ZXJ5EhsKB2Zpcm1faWQYASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgCIAIoCzIKLm02cGIuR3VpZBIeCgp2ZXJzaW9uX2lkGAMgAigLMgoubTZwYi5HdWlkEjEKEXNvdXJjZV9kZWZpbml0aW9uGAogAygLMhYubTZwYi5Tb3VyY2VEZWZpbml0aW9uEhAKCGRpc3RpbmN0GAsgASgIEiYKDXNlbGVjdF9jb2x1bW4YDCADKAsyDy5tNnBiLkNvbHVtblZhchIVCg1wcmltYXJ5X3RhYmxlGA0gASgJEhgKBGpvaW4YDiADKAsyCi5tNnBiLkpvaW4SLwoQd2hlcmVfZXhwcmVzc2lvbhgPIAEoCzIVLm02cGIuUXVlcnlFeHByZXNzaW9uEiMKCm9yZGVyX3Rlcm0YECADKAsyDy5tNnBiLk9yZGVyVGVybRInCgxsaW1pdF9jbGF1c2UYESABKAsyES5tNnBiLkxpbWl0Q2xhdXNlIlYKFlJlY29yZFRhYmxlUXVlcnlSZXN1bHQSIQoDcm1kGAEgAigLMhQubTZwYi5SZWNvcmRNZXRhZGF0YRIZCgNyb3cYAiADKAsyDC5tNnBiLlJlY29yZCI+ChBTb3VyY2VEZWZpbml0aW9uEgwKBG5hbWUYASACKAkSHAoIdGFibGVfaWQYAiACKAsyCi5tNnBiLkd1aWQitgEKCUNvbHVtblZhchIlCgR0eXBlGAEgAigOMhcubTZwYi5Db2x1bW5WYXIuVmFyVHlwZRIjCgpjb2x1bW5fcmVmGAIgASgLMg8ubTZwYi5Db2x1bW5SZWYSLQoPY29sdW1uX2Z1bmN0aW9uGAMgASgLMhQubTZwYi5Db2x1bW5GdW5jdGlvbiIuCgdWYXJUeXBlEg4KCkNPTFVNTl9SRUYQARITCg9DT0xVTU5fRlVOQ1RJT04QAiI0CglDb2x1bW5SZWYSEwoLY29sdW1uX25hbWUYASACKAkSEgoKdGFibGVfbmFtZRgCIAEoCSJGCg5Db2x1bW5GdW5jdGlvbhIQCghmdW5jdGlvbhgBIAIoCRIiCgljb2x1bW5SZWYYAiADKAsyDy5tNnBiLkNvbHVtblJlZiKhAQoESm9pbhIoCgR0eXBlGAEgAigOMhMubTZwYi5Kb2luLkpvaW5UeXBlOgVJTk5FUhISCgp0YWJsZV9uYW1lGAIgAigJEi8KEHF1ZXJ5X2V4cHJlc3Npb24YAyABKAsyFS5tNnBiLlF1ZXJ5RXhwcmVzc2lvbiIqCghKb2luVHlwZRIJCgVDUk9TUxABEggKBExFRlQQAhIJCgVJTk5FUhADIs8BCg9RdWVyeUV4cHJlc3Npb24SMgoEdHlwZRgBIAIoDjIkLm02cGIuUXVlcnlFeHByZXNzaW9uLkV4cHJlc3Npb25UeXBlEjAKEmJvb2xlYW5fZXhwcmVzc2lvbhgCIAEoCzIULm02cGIuQm9vbEV4cHJlc3Npb24SLQoPZXZhbF9leHByZXNzaW9uGAMgASgLMhQubTZwYi5FdmFsRXhwcmVzc2lvbiInCg5FeHByZXNzaW9uVHlwZRILCgdCT09MRUFOEAESCAoERVZBTBACIowBCg5Cb29sRXhwcmVzc2lvbhIuCg9sZWZ0X2V4cHJlc3Npb24YCiACKAsyFS5tNnBiLlF1ZXJ5RXhwcmVzc2lvbhIZChFib29sZWFuX29wZXJhdGlvbhgLIAIoCRIvChByaWdodF9leHByZXNzaW9uGAwgAigLMhUubTZwYi5RdWVyeUV4cHJlc3Npb24icAoORXZhbEV4cHJlc3Npb24SIQoIbGVmdF9yZWYYFCACKAsyDy5tNnBiLkNvbHVtblJlZhIXCg9ldmFsX2V4cHJlc3Npb24YFSACKAkSIgoKcmlnaHRfdGVybRgWIAIoCzIOLm02cGIuRXZhbFRlcm0iewoJT3JkZXJUZXJtEiMKCmNvbHVtbl9yZWYYASACKAsyDy5tNnBiLkNvbHVtblJlZhItCglkaXJlY3Rpb24YAiABKA4yFS5tNnBiLk9yZGVyVGVybS5PcmRlcjoDQVNDIhoKBU9yZGVyEgcKA0FTQxABEggKBERFU0MQAiIsCgtMaW1pdENsYXVzZRINCgVsaW1pdBgBIAIoBRIOCgZvZmZzZXQYAiABKAUi6AEKCEV2YWxUZXJtEiUKBHR5cGUYASACKA4yFy5tNnBiLkV2YWxUZXJtLlRlcm1UeXBlEiMKCmNvbHVtbl9yZWYYAiABKAsyDy5tNnBiLkNvbHVtblJlZhIaCgV2YWx1ZRgDIAEoCzILLm02cGIuVmFsdWUSNAoTaW5fcmlnaHRfZXhwcmVzc2lvbhgEIAEoCzIXLm02cGIuSW5SaWdodEV4cHJlc3Npb24iPgoIVGVybVR5cGUSDgoKQ09MVU1OX1JFRhABEgkKBVZBTFVFEAISFwoTSU5fUklHSFRfRVhQUkVTU0lPThADIvcCCgVWYWx1ZRIjCgR0eXBlGAEgAigOMhUubTZwYi5WYWx1ZS5WYWx1ZVR5cGUSEQoJdmFsdWVfaW50GAsgASgFEhIKCnZhbHVlX2xvbmcYDCABKAMSEwoLdmFsdWVfZmxvYXQYDSABKAISFAoMdmFsdWVfZG91YmxlGA4gASgBEhQKDHZhbHVlX3N0cmluZxgPIAEoCRIeCgp2YWx1ZV9ndWlkGBEgASgLMgoubTZwYi5HdWlkEicKD3ZhbHVlX3RpbWVzdGFtcBgSIAEoCzIOLm02cGIuRGF0ZVRpbWUSGgoSdmFsdWVfdW5zaWduZWRfaW50GBMgASgNInwKCVZhbHVlVHlwZRIHCgNJTlQQARIICgRMT05HEAISCQoFRkxPQVQQAxIKCgZET1VCTEUQBBIKCgZTVFJJTkcQBRIICgRHVUlEEAcSDQoJVElNRVNUQU1QEAgSEAoMVU5TSUdORURfSU5UEAkSDgoKTlVMTF9WQUxVRRAKItsDChFJblJpZ2h0RXhwcmVzc2lvbhI5CgR0eXBlGAEgAigOMisubTZwYi5JblJpZ2h0RXhwcmVzc2lvbi5SaWdodEV4cHJlc3Npb25UeXBlEicKBWd1aWRzGAIgASgLMhgubTZwYi5HdWlkTGlzdEV4cHJlc3Npb24SKwoHc3RyaW5ncxgDIAEoCzIaLm02cGIuU3RyaW5nTGlzdEV4cHJlc3Npb24SLAoHbnVtYmVycxgEIAEoCzIbLm02cGIuTnVtZXJpY0xpc3RFeHByZXNzaW9uEi0KD2hpZXJhcmNoeV9xdWVyeRgKIAEoCzIULm02cGIuSGllcmFyY2h5UXVlcnkSJwoMc2VhcmNoX3F1ZXJ5GBQgASgLMhEubTZwYi5TZWFyY2hRdWVyeRIsCgxyZWNvcmRfcXVlcnkYHiABKAsyFi5tNnBiLlJlY29yZFRhYmxlUXVlcnkigAEKE1JpZ2h0RXhwcmVzc2lvblR5cGUSDQoJR1VJRF9MSVNUEAESDwoLU1RSSU5HX0xJU1QQAhIQCgxOVU1FUklDX0xJU1QQAxITCg9ISUVSQVJDSFlfUVVFUlkQChIQCgxTRUFSQ0hfUVVFUlkQFBIQCgxSRUNPUkRfUVVFUlkQHiI1CgtTZWFyY2hRdWVyeRIWCgJpZBgBIAIoCzIKLm02cGIuR3VpZBIOCgZzdHJpbmcYAiACKAkiTAoOSGllcmFyY2h5UXVlcnkSIAoMaGllcmFyY2h5X2lkGAEgAigLMgoubTZwYi5HdWlkEhgKBG5vZGUYAiADKAsyCi5tNnBiLkd1aWQiLgoSR3VpZExpc3RFeHByZXNzaW9uEhgKBGd1aWQYASADKAsyCi5tNnBiLkd1aWQiJgoUU3RyaW5nTGlzdEV4cHJlc3Npb24SDgoGc3RyaW5nGAEgAygJIicKFU51bWVyaWNMaXN0RXhwcmVzc2lvbhIOCgZkb3VibGUYASADKAFCKQoSY29tLm1fc2l4LnByb3RvYnVmQgZWUUxfcGJIAcI+CBIGVlFMX3Bi");
      // Callback that the library invokes after building the file descriptor from the bytes. It
      // receives the finished root and returns an extension registry to the library.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come first. The Descriptor getter used on the following lines reads this
        // field, and before it is set MessageTypes would be read from null and throw.
        descriptor = root;
        // MessageTypes lists the top-level messages in declaration order, so index 0 must be the
        // message whose C# class is RecordTableQuery. A wrong index would bind a class to another
        // message's fields.
        internal__static_m6pb_RecordTableQuery__Descriptor = Descriptor.MessageTypes[0];
        // The string array holds one property name per field, paired by position with the
        // descriptor's fields. Here the eleven names must match both the count and the order of
        // this message's fields.
        internal__static_m6pb_RecordTableQuery__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableQuery, global::lanravan.RecordTableQuery.Builder>(internal__static_m6pb_RecordTableQuery__Descriptor,
                new string[] { "FirmId", "ProjectId", "VersionId", "SourceDefinition", "Distinct", "SelectColumn", "PrimaryTable", "Join", "WhereExpression", "OrderTerm", "LimitClause", });
        // Position 1 binds RecordTableQueryResult to its two property names, Rmd and Row.
        internal__static_m6pb_RecordTableQueryResult__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_RecordTableQueryResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableQueryResult, global::lanravan.RecordTableQueryResult.Builder>(internal__static_m6pb_RecordTableQueryResult__Descriptor,
                new string[] { "Rmd", "Row", });
        internal__static_m6pb_SourceDefinition__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_SourceDefinition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SourceDefinition, global::lanravan.SourceDefinition.Builder>(internal__static_m6pb_SourceDefinition__Descriptor,
                new string[] { "Name", "TableId", });
        // ColumnVar, ColumnRef and ColumnFunction take positions 3, 4 and 5. The name ColumnRef
        // recurs in the tables for ColumnVar, ColumnFunction, OrderTerm and EvalTerm, which is
        // allowed because each table is resolved only against its own message class and Builder.
        internal__static_m6pb_ColumnVar__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_ColumnVar__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnVar, global::lanravan.ColumnVar.Builder>(internal__static_m6pb_ColumnVar__Descriptor,
                new string[] { "Type", "ColumnRef", "ColumnFunction", });
        internal__static_m6pb_ColumnRef__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_ColumnRef__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnRef, global::lanravan.ColumnRef.Builder>(internal__static_m6pb_ColumnRef__Descriptor,
                new string[] { "ColumnName", "TableName", });
        internal__static_m6pb_ColumnFunction__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_ColumnFunction__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnFunction, global::lanravan.ColumnFunction.Builder>(internal__static_m6pb_ColumnFunction__Descriptor,
                new string[] { "Function", "ColumnRef", });
        // Join at position 6 and QueryExpression at 7 both list Type first, showing that the same
        // name can be reused across tables without a clash.
        internal__static_m6pb_Join__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_Join__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Join, global::lanravan.Join.Builder>(internal__static_m6pb_Join__Descriptor,
                new string[] { "Type", "TableName", "QueryExpression", });
        internal__static_m6pb_QueryExpression__Descriptor = Descriptor.MessageTypes[7];
        internal__static_m6pb_QueryExpression__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.QueryExpression, global::lanravan.QueryExpression.Builder>(internal__static_m6pb_QueryExpression__Descriptor,
                new string[] { "Type", "BooleanExpression", "EvalExpression", });
        internal__static_m6pb_BoolExpression__Descriptor = Descriptor.MessageTypes[8];
        internal__static_m6pb_BoolExpression__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.BoolExpression, global::lanravan.BoolExpression.Builder>(internal__static_m6pb_BoolExpression__Descriptor,
                new string[] { "LeftExpression", "BooleanOperation", "RightExpression", });
        // EvalExpression_ carries a trailing underscore because C# forbids a member from sharing
        // its enclosing type's name, and this class is itself EvalExpression. The table must use
        // the property's actual name, or the lookup for that field would fail.
        internal__static_m6pb_EvalExpression__Descriptor = Descriptor.MessageTypes[9];
        internal__static_m6pb_EvalExpression__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.EvalExpression, global::lanravan.EvalExpression.Builder>(internal__static_m6pb_EvalExpression__Descriptor,
                new string[] { "LeftRef", "EvalExpression_", "RightTerm", });
        internal__static_m6pb_OrderTerm__Descriptor = Descriptor.MessageTypes[10];
        internal__static_m6pb_OrderTerm__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.OrderTerm, global::lanravan.OrderTerm.Builder>(internal__static_m6pb_OrderTerm__Descriptor,
                new string[] { "ColumnRef", "Direction", });
        // LimitClause sits at position 11, with Limit and Offset in that field order.
        internal__static_m6pb_LimitClause__Descriptor = Descriptor.MessageTypes[11];
        internal__static_m6pb_LimitClause__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LimitClause, global::lanravan.LimitClause.Builder>(internal__static_m6pb_LimitClause__Descriptor,
                new string[] { "Limit", "Offset", });
        internal__static_m6pb_EvalTerm__Descriptor = Descriptor.MessageTypes[12];
        internal__static_m6pb_EvalTerm__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.EvalTerm, global::lanravan.EvalTerm.Builder>(internal__static_m6pb_EvalTerm__Descriptor,
                new string[] { "Type", "ColumnRef", "Value", "InRightExpression", });
        // Value, at position 13, has the longest list: nine names, Type followed by one property
        // for each ValueXxx kind. A new kind in the schema needs its name added at the position
        // that matches its field.
        internal__static_m6pb_Value__Descriptor = Descriptor.MessageTypes[13];
        internal__static_m6pb_Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Value, global::lanravan.Value.Builder>(internal__static_m6pb_Value__Descriptor,
                new string[] { "Type", "ValueInt", "ValueLong", "ValueFloat", "ValueDouble", "ValueString", "ValueGuid", "ValueTimestamp", "ValueUnsignedInt", });
        // InRightExpression, at position 14, lists seven names, one of which is RecordQuery.
        internal__static_m6pb_InRightExpression__Descriptor = Descriptor.MessageTypes[14];
        internal__static_m6pb_InRightExpression__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.InRightExpression, global::lanravan.InRightExpression.Builder>(internal__static_m6pb_InRightExpression__Descriptor,
                new string[] { "Type", "Guids", "Strings", "Numbers", "HierarchyQuery", "SearchQuery", "RecordQuery", });
        internal__static_m6pb_SearchQuery__Descriptor = Descriptor.MessageTypes[15];
        internal__static_m6pb_SearchQuery__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SearchQuery, global::lanravan.SearchQuery.Builder>(internal__static_m6pb_SearchQuery__Descriptor,
                new string[] { "Id", "String", });
        // SearchQuery takes position 15 and HierarchyQuery 16, which differs from the order
        // InRightExpression lists them as properties. Only the MessageTypes index ties a class to
        // its descriptor.
        internal__static_m6pb_HierarchyQuery__Descriptor = Descriptor.MessageTypes[16];
        internal__static_m6pb_HierarchyQuery__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.HierarchyQuery, global::lanravan.HierarchyQuery.Builder>(internal__static_m6pb_HierarchyQuery__Descriptor,
                new string[] { "HierarchyId", "Node", });
        // The three list wrappers at 17, 18 and 19 each carry a single property, so each of their
        // tables holds one name.
        internal__static_m6pb_GuidListExpression__Descriptor = Descriptor.MessageTypes[17];
        internal__static_m6pb_GuidListExpression__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.GuidListExpression, global::lanravan.GuidListExpression.Builder>(internal__static_m6pb_GuidListExpression__Descriptor,
                new string[] { "Guid", });
        internal__static_m6pb_StringListExpression__Descriptor = Descriptor.MessageTypes[18];
        internal__static_m6pb_StringListExpression__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.StringListExpression, global::lanravan.StringListExpression.Builder>(internal__static_m6pb_StringListExpression__Descriptor,
                new string[] { "String", });
        internal__static_m6pb_NumericListExpression__Descriptor = Descriptor.MessageTypes[19];
        internal__static_m6pb_NumericListExpression__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.NumericListExpression, global::lanravan.NumericListExpression.Builder>(internal__static_m6pb_NumericListExpression__Descriptor,
                new string[] { "Double", });
        // Created inside the delegate, which the builder calls once. It collects the extensions of
        // this file and of the four files passed as dependencies.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // This file's own registration comes first, although it adds nothing.
        RegisterAllExtensions(registry);
        // Each dependency registers its extensions into the same registry, so the returned
        // registry holds every extension from the files this one builds on.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.DateTime_pb.RegisterAllExtensions(registry);
        global::lanravan.Record_pb.RegisterAllExtensions(registry);
        // CSharpOptions carries the library's C#-specific option extensions. Registering them lets
        // those options in the serialized descriptor be read as typed extensions rather than
        // unknown data.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Parses descriptorData, links its cross-file references against the four dependency
      // descriptors, and then calls the assigner. The dependency array names the same four files
      // whose extensions the delegate registers, and reading each Descriptor here forces that
      // class's static constructor to finish first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, 
          global::lanravan.DateTime_pb.Descriptor, 
          global::lanravan.Record_pb.Descriptor, 
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #region Messages
  #endregion
}

#endregion Designer generated code
