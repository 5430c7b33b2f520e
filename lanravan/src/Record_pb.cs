/*
 * Builds, once per application domain, the protocol-buffer file descriptor for the record schema,
 * and ties each of its thirty message types to a reflection accessor table. The static constructor
 * decodes an embedded base64 descriptor. It passes that descriptor and the descriptors of four
 * imported files to the library. The library then calls back into a delegate that stores the root
 * descriptor and fills the paired static fields by position. The internal fields are how other
 * code in the assembly reaches these descriptors and tables, so nothing here is usable until the
 * type initializer has finished. A failure inside it leaves the whole type unusable.
 */
using pb=global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace lanravan {
  /// <summary>Holder for reflection information generated from Record.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  public static class Record_pb {
    #region Static variables
    /// <summary>
    /// Descriptor of Record, which is MessageTypes[0]. It and every other descriptor field in this
    /// region stay null until the assigner delegate in the static constructor stores them. Because
    /// the class has an explicit static constructor, the first access to any of these fields runs
    /// that constructor before the read completes.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_Record__Descriptor;
    /// <summary>
    /// Reflection table for Record. It binds each field of the descriptor to a property of Record
    /// and of Record.Builder by name. Code that works only through descriptors can then get, set,
    /// test and clear fields without knowing the concrete message type.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Record, global::lanravan.Record.Builder> internal__static_teltedex_Record__FieldAccessorTable;
    /// <summary>
    /// RecordSet's descriptor, MessageTypes[1]. Its table is built from one name, Record. Each
    /// table's type arguments are always a message class and its own nested Builder.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_RecordSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordSet, global::lanravan.RecordSet.Builder> internal__static_teltedex_RecordSet__FieldAccessorTable;
    /// <summary>
    /// Field's descriptor, MessageTypes[2]. Its table binds eleven names in order, ValueInt through
    /// ValueDisplayUnits, one for each field the descriptor declares.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_Field__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Field, global::lanravan.Field.Builder> internal__static_teltedex_Field__FieldAccessorTable;
    /// <summary>
    /// RecordMetadata's descriptor, MessageTypes[3]. Its table binds fourteen names, including the
    /// ones with the DEPRECATED prefix, which are bound like any other.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_RecordMetadata__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordMetadata, global::lanravan.RecordMetadata.Builder> internal__static_teltedex_RecordMetadata__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_FieldMetadata__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FieldMetadata, global::lanravan.FieldMetadata.Builder> internal__static_teltedex_FieldMetadata__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_TableIndex__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.TableIndex, global::lanravan.TableIndex.Builder> internal__static_teltedex_TableIndex__FieldAccessorTable;
    /// <summary>
    /// RecordTableInfo's descriptor, MessageTypes[6]. Its table binds ten names, from PrimaryKey to
    /// DefaultResultOrder.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_RecordTableInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableInfo, global::lanravan.RecordTableInfo.Builder> internal__static_teltedex_RecordTableInfo__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_FieldRelationshipInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FieldRelationshipInfo, global::lanravan.FieldRelationshipInfo.Builder> internal__static_teltedex_FieldRelationshipInfo__FieldAccessorTable;
    /// <summary>
    /// RecordUIDescriptor's descriptor, MessageTypes[8]. It is followed by FieldUIDescriptor at
    /// position 9, whose table binds eighteen names.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_RecordUIDescriptor__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordUIDescriptor, global::lanravan.RecordUIDescriptor.Builder> internal__static_teltedex_RecordUIDescriptor__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_FieldUIDescriptor__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FieldUIDescriptor, global::lanravan.FieldUIDescriptor.Builder> internal__static_teltedex_FieldUIDescriptor__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_ColumnSource__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnSource, global::lanravan.ColumnSource.Builder> internal__static_teltedex_ColumnSource__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_WidgetDescriptor__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.WidgetDescriptor, global::lanravan.WidgetDescriptor.Builder> internal__static_teltedex_WidgetDescriptor__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_DateTimeDisplayFormat__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DateTimeDisplayFormat, global::lanravan.DateTimeDisplayFormat.Builder> internal__static_teltedex_DateTimeDisplayFormat__FieldAccessorTable;
    /// <summary>
    /// RecordQuery's descriptor, MessageTypes[13]. Its table binds seven names: TableId, Particle,
    /// Order, TableName, NamedTable, Offset and Limit.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_RecordQuery__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordQuery, global::lanravan.RecordQuery.Builder> internal__static_teltedex_RecordQuery__FieldAccessorTable;
    /// <summary>
    /// ComplexQuery's descriptor, MessageTypes[14]. It shares Particle, Order, Offset and Limit
    /// with RecordQuery, but it needs its own table because a table is typed to exactly one message
    /// and builder pair.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_ComplexQuery__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ComplexQuery, global::lanravan.ComplexQuery.Builder> internal__static_teltedex_ComplexQuery__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_NamedTable__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.NamedTable, global::lanravan.NamedTable.Builder> internal__static_teltedex_NamedTable__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_NamedColumn__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.NamedColumn, global::lanravan.NamedColumn.Builder> internal__static_teltedex_NamedColumn__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_ResultOrder__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ResultOrder, global::lanravan.ResultOrder.Builder> internal__static_teltedex_ResultOrder__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_Subquery__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Subquery, global::lanravan.Subquery.Builder> internal__static_teltedex_Subquery__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_DirectoryQuery__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DirectoryQuery, global::lanravan.DirectoryQuery.Builder> internal__static_teltedex_DirectoryQuery__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_FieldValues__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FieldValues, global::lanravan.FieldValues.Builder> internal__static_teltedex_FieldValues__FieldAccessorTable;
    /// <summary>
    /// QueryParticle's descriptor, MessageTypes[21]. Its table binds 33 names, the longest list in
    /// this file.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_QueryParticle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.QueryParticle, global::lanravan.QueryParticle.Builder> internal__static_teltedex_QueryParticle__FieldAccessorTable;
    /// <summary>
    /// ColumnUpdate's descriptor, MessageTypes[22]. Its table binds PrimaryKey, Update and Undo,
    /// and Column follows at position 23 with Index and Field.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_ColumnUpdate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnUpdate, global::lanravan.ColumnUpdate.Builder> internal__static_teltedex_ColumnUpdate__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_Column__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Column, global::lanravan.Column.Builder> internal__static_teltedex_Column__FieldAccessorTable;
    /// <summary>
    /// Trigger's descriptor, MessageTypes[24]. Its table binds TableId, TableType, Condition and
    /// Action.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_Trigger__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Trigger, global::lanravan.Trigger.Builder> internal__static_teltedex_Trigger__FieldAccessorTable;
    /// <summary>
    /// TriggeredAction's descriptor, MessageTypes[25]. Its table binds ActionType, EmailAction and
    /// EventData.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_TriggeredAction__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.TriggeredAction, global::lanravan.TriggeredAction.Builder> internal__static_teltedex_TriggeredAction__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_EmailDestinations__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.EmailDestinations, global::lanravan.EmailDestinations.Builder> internal__static_teltedex_EmailDestinations__FieldAccessorTable;
    /// <summary>
    /// EmailTriggeredAction's descriptor, MessageTypes[27]. Its table binds eleven names, from To
    /// through GroupIdColumns.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_EmailTriggeredAction__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.EmailTriggeredAction, global::lanravan.EmailTriggeredAction.Builder> internal__static_teltedex_EmailTriggeredAction__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_TriggerEventData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.TriggerEventData, global::lanravan.TriggerEventData.Builder> internal__static_teltedex_TriggerEventData__FieldAccessorTable;
    /// <summary>
    /// TriggerEventEntry's descriptor, MessageTypes[29], the last of the thirty pairs declared in
    /// this region. Its table binds Key and Value.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_teltedex_TriggerEventEntry__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.TriggerEventEntry, global::lanravan.TriggerEventEntry.Builder> internal__static_teltedex_TriggerEventEntry__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Registers nothing, because the body is empty, so calling it leaves the given registry
    /// unchanged. The assigner still calls it alongside the imports' RegisterAllExtensions methods
    /// when it builds the registry it returns.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Root descriptor of this file. Only the assigner delegate sets it, and that delegate runs
    /// inside the static constructor. Any reader outside the constructor therefore sees it already
    /// set, unless type initialization failed.
    /// </summary>
    private static pb::Descriptors.FileDescriptor descriptor;
    /// <summary>
    /// Reading this property triggers the static constructor, so the first caller pays for decoding
    /// and building the descriptor. Every later call returns the same instance. Other files that
    /// import this one can pass it as a dependency.
    /// </summary>
    public static pb::Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this constructor once, before the first access to any static member, and
    /// makes concurrent first callers wait, so the assigner never runs twice. If anything inside
    /// throws, that access and every later access to the type raise TypeInitializationException for
    /// the rest of the application domain.
    /// </summary>
    static Record_pb() {
      // The bytes are the serialized descriptor of the record proto, kept as base64 split across
      // string literals joined by string.Concat. Changing any literal changes the decoded bytes. A
      // malformed string makes Convert throw, and a malformed descriptor makes the library parse
      // throw, both inside the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxSZWNvcmQucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aDkRhdGVUaW1lLnBy",
            "b3RvGhBSR0JBX3VpbnQ4LnByb3RvGiRnb29nbGUvcHJvdG9idWYvY3NoYXJw",
            "X29wdGlvbnMucHJvdG8iQQoGUmVjb3JkEhsKB3R5cGVfaWQYASACKAsyCi5t",
            "NnBiLkd1aWQSGgoFZmllbGQYAiADKAsyCy5tNnBiLkZpZWxkIikKCVJlY29y",
            "ZFNldBIcCgZyZWNvcmQYASADKAsyDC5tNnBiLlJlY29yZCLNAgoFRmllbGQS",
            "EQoJdmFsdWVfaW50GAEgASgFEhIKCnZhbHVlX2xvbmcYAiABKAMSEwoLdmFs",
            "dWVfZmxvYXQYAyABKAISFAoMdmFsdWVfZG91YmxlGAQgASgBEhQKDHZhbHVl",
            "X3N0cmluZxgFIAEoCRITCgt2YWx1ZV9ieXRlcxgGIAEoDBIeCgp2YWx1ZV9n",
            "dWlkGAcgASgLMgoubTZwYi5HdWlkEicKD3ZhbHVlX3RpbWVzdGFtcBgIIAEo",
            "CzIOLm02cGIuRGF0ZVRpbWUSGgoSdmFsdWVfdW5zaWduZWRfaW50GAkgASgN",
            "EkUKEnZhbHVlX3N0b3JhZ2VfdHlwZRgNIAEoDjIpLm02cGIuRmllbGRNZXRh",
            "ZGF0YS5GaWVsZFZhbHVlU3RvcmFnZVR5cGUSGwoTdmFsdWVfZGlzcGxheV91",
            "bml0cxgOIAEoCSKeBAoOUmVjb3JkTWV0YWRhdGESFgoCaWQYASACKAsyCi5t",
            "NnBiLkd1aWQSGAoQcmVjb3JkX3R5cGVfbmFtZRgCIAIoCRIrCg5maWVsZF9t",
            "ZXRhZGF0YRgDIAMoCzITLm02cGIuRmllbGRNZXRhZGF0YRIeChZERVBSRUNB",
            "VEVEX3ByaW1hcnlfa2V5GAQgAygFEiAKGERFUFJFQ0FURURfc3BhdGlhbF9m",
            "aWVsZBgFIAMoBRIiChpERVBSRUNBVEVEX2Fzc2V0X3RhZ19maWVsZBgGIAEo",
            "BRIlCh1ERVBSRUNBVEVEX3RodW1ibmFpbF9pZF9maWVsZBgHIAEoBRIhChlE",
            "RVBSRUNBVEVEX2F1dG9fdGFnX2ZpZWxkGAggAygFEi4KDGRlZmF1bHRfcnVp",
            "ZBgKIAEoCzIYLm02cGIuUmVjb3JkVUlEZXNjcmlwdG9yEjAKEXJlY29yZF90",
            "YWJsZV9pbmZvGB4gASgLMhUubTZwYi5SZWNvcmRUYWJsZUluZm8SHwoXZmll",
            "bGRfaW5kZXhfaW5zdGFuY2VfaWQYKCABKAUSJwofZmllbGRfaW5kZXhfbW9k",
            "aWZpZWRfYnlfdXNlcl9pZBgpIAEoBRIpCiFmaWVsZF9pbmRleF9tb2RpZmll",
            "ZF9ieV91c2VyX25hbWUYKiABKAUSJgoeZmllbGRfaW5kZXhfbW9kaWZpZWRf",
            "dGltZXN0YW1wGCsgASgFItQCCg1GaWVsZE1ldGFkYXRhEg0KBWluZGV4GAEg",
            "AigFEkUKEnZhbHVlX3N0b3JhZ2VfdHlwZRgCIAIoDjIpLm02cGIuRmllbGRN",
            "ZXRhZGF0YS5GaWVsZFZhbHVlU3RvcmFnZVR5cGUSFQoKZmllbGRfbmFtZRgD",
            "IAEoCToBPxIbChN2YWx1ZV9kaXNwbGF5X3VuaXRzGAQgASgJEiMKFnN0cmlu",
            "Z19jb2x1bW5fY2FwYWNpdHkYBSABKAU6Azc1MCKTAQoVRmllbGRWYWx1ZVN0",
            "b3JhZ2VUeXBlEgcKA0lOVBABEggKBExPTkcQAhIJCgVGTE9BVBADEgoKBkRP",
            "VUJMRRAEEgoKBlNUUklORxAFEgkKBUJZVEVTEAYSCAoER1VJRBAHEg0KCVRJ",
            "TUVTVEFNUBAIEhAKDFVOU0lHTkVEX0lOVBAJEg4KCkxBUkdFX1RFWFQQCiJN",
            "CgpUYWJsZUluZGV4EhIKCmluZGV4X25hbWUYASACKAkSEQoJY29sdW1uX2lk",
            "GAIgAygFEhgKCWlzX3VuaXF1ZRgDIAEoCDoFZmFsc2UilA4KD1JlY29yZFRh",
            "YmxlSW5mbxITCgtwcmltYXJ5X2tleRgBIAMoBRIVCg11bmlxdWVfaWRfdGFn",
            "GAIgAygFEhYKDmF1dG9fdGFnX2ZpZWxkGAMgAygFEhUKDXNwYXRpYWxfZmll",
            "bGQYBCADKAUSOQoUZGVwZW5kZW50X2ZpZWxkX2luZm8YBSADKAsyGy5tNnBi",
            "LkZpZWxkUmVsYXRpb25zaGlwSW5mbxISCgpncm91cF9uYW1lGAogAygJEhoK",
            "EnRodW1ibmFpbF9pZF9maWVsZBgUIAEoBRIlCgt0YWJsZV9pbmRleBgeIAMo",
            "CzIQLm02cGIuVGFibGVJbmRleBJWChZyZWNvcmRfdGFibGVfdHlwZV9oaW50",
            "GFogASgOMikubTZwYi5SZWNvcmRUYWJsZUluZm8uUmVjb3JkVGFibGVUeXBl",
            "SGludDoLVU5TUEVDSUZJRUQSLwoUZGVmYXVsdF9yZXN1bHRfb3JkZXIYZCAD",
            "KAsyES5tNnBiLlJlc3VsdE9yZGVyIooLChNSZWNvcmRUYWJsZVR5cGVIaW50",
            "Eg8KC1VOU1BFQ0lGSUVEEAESCQoFT1RIRVIQAhIOCgpBU1NFVF9MSVNUEAMS",
            "GQoVQVNTRVRfQ09OTkVDVElPTl9MSVNUEAQSDgoKSVNTVUVfTElTVBAKEh4K",
            "GklTU1VFX0RFU0NSSVBUSU9OX1RFTVBMQVRFEAsSFgoSVFJBQ0tFRF9JU1NV",
            "RV9MSVNUEAwSHgoaVFJBQ0tFRF9JU1NVRV9ISVNUT1JZX0xJU1QQDRIbChdE",
            "QUlMWV9JTlNQRUNUSU9OX1JFUE9SVBAPEhYKEkNIRUNLTElTVF9URU1QTEFU",
            "RRAeEhYKEkNIRUNLTElTVF9RVUVTVElPThAfEh8KG0NIRUNLTElTVF9RVUVT",
            "VElPTl9DQVRFR09SWRAgEh8KG0NIRUNLTElTVF9RVUVTVElPTl9SRVNQT05T",
            "RRAhEg0KCUNIRUNLTElTVBAiEhMKD0lOVEVMX0NIRUNLTElTVBAjEhMKD0lO",
            "U1BFQ1RJT05fTElTVBAoEhoKFklOU1BFQ1RJT05fREVUQUlMX0xJU1QQKRIY",
            "ChRJTlNQRUNUSU9OX1RZUEVfTElTVBAqEhUKEVBVTFNFX1NFTlNPUl9MSU5L",
            "EDISGAoUTE9DQVRJT05fVE9fUExBTl9NQVAQPBITCg9BVFRBQ0hNRU5UX0xJ",
            "U1QQRhIQCgxDT01NRU5UX0xJU1QQRxINCglJVEVNX0xJTksQSBIPCgtTQVZF",
            "RF9RVUVSWRBQEgsKB1RSSUdHRVIQWhIaChZOT1RJRklDQVRJT05fQkxBQ0tM",
            "SVNUEFsSFQoRR0VORVJJQ19QSUNLX0xJU1QQZBIaChZTUEFUSUFMX0hJRVJB",
            "UkNIWV9MSVNUEGUSEQoMQ1hfSVRFTV9MSVNUEMgBEhcKEkNYX0lURU1fUEhB",
            "U0VfTElTVBDJARIlCiBDWF9JVEVNX1BIQVNFX0NPTkZJR1VSQVRJT05fTElT",
            "VBDKARIWChFDWF9JVEVNX1BIQVNFX1NFVBDLARIWChFDWF9JVEVNX1RZUEVf",
            "TElTVBDMARIpCiRJU1NVRV9PUEVOX1NUQVRVU19DT05GSUdVUkFUSU9OX0xJ",
            "U1QQkAMSJgohSU5TUEVDVElPTl9TVEFUVVNfREVGSU5JVElPTl9MSVNUEJED",
            "EhkKFFRBU0tfREVQRU5ERU5DWV9MSVNUEKwCEg0KCFVQTl9MSVNUEPQDEhYK",
            "EVBST0pFQ1RfUk9MRV9MSVNUEOgHEhkKFFBST0pFQ1RfU0VUVElOR19MSVNU",
            "EOkHEhgKE1BST0pFQ1RfUEVSTUlUX0xJU1QQ6gcSIwoeTEFCRUxfQ09MT1Jf",
            "Q09ORklHVVJBVElPTl9MSVNUEOsHEhkKFFNQSUlEX0NPTVBPTkVOVF9MSVNU",
            "EOwHEhAKC01PRFVMRV9MSVNUEO0HEhsKFk1PRFVMRV9WSVNJQklMSVRZX0xJ",
            "U1QQ7gcSIwoeQ09OTkVDVElPTl9TRVRfREVGSU5JVElPTl9MSVNUEO8HEhwK",
            "F0NPTk5FQ1RBQkxFX0VOVElUWV9MSVNUEPAHEhYKEUNPTlRFWFRfUEFUSF9M",
            "SVNUEPEHEiEKHFBST0pFQ1RfUk9MRV9ERUZJTklUSU9OX0xJU1QQ8gcSIQoc",
            "UFJPSkVDVF9ST0xFX0FTU0lHTk1FTlRfTElTVBDzBxIuCilDT05ORUNUSU9O",
            "X1NFVF9ERUZJTklUSU9OX0FTU0lHTk1FTlRfTElTVBCcThIOCglSVUlEX0xJ",
            "U1QQnU4SGAoTV09SS0ZMT1dfU1RBVEVfTElTVBDQDxIXChJXT1JLRkxPV19T",
            "VEVQX0xJU1QQ0Q8SIgodV09SS0ZMT1dfU1RBVEVfVkFMSURBVE9SX0xJU1QQ",
            "0g8iOgoVRmllbGRSZWxhdGlvbnNoaXBJbmZvEgwKBG5hbWUYAiABKAkSEwoL",
            "ZmllbGRfaW5kZXgYAyADKAUiswEKElJlY29yZFVJRGVzY3JpcHRvchI0ChNm",
            "aWVsZF91aV9kZXNjcmlwdG9yGAEgAygLMhcubTZwYi5GaWVsZFVJRGVzY3Jp",
            "cHRvchI8ChtERVBSRUNBVEVEX2Z1aWRfZm9yX3RpbGVfdWkYAiADKAsyFy5t",
            "NnBiLkZpZWxkVUlEZXNjcmlwdG9yEikKDWNvbHVtbl9zb3VyY2UYCiADKAsy",
            "Ei5tNnBiLkNvbHVtblNvdXJjZSKGBwoRRmllbGRVSURlc2NyaXB0b3ISIAoD",
            "Zm1kGAEgAigLMhMubTZwYi5GaWVsZE1ldGFkYXRhEhQKDGNvbHVtbl9pbmRl",
            "eBgCIAIoBRIdChJmaWVsZF9kaXNwbGF5X25hbWUYAyABKAk6AT8SHQoTdmFs",
            "dWVfZGlzcGxheV91bml0cxgEIAEoCToAEhcKCXJlYWRfb25seRgFIAEoCDoE",
            "dHJ1ZRIiCghjb2xvcl9mZxgGIAEoCzIQLm02cGIuUkdCQV91aW50OBIiCghj",
            "b2xvcl9iZxgHIAEoCzIQLm02cGIuUkdCQV91aW50OBIPCgdpc19ib2xkGAgg",
            "ASgIEhEKCWlzX2l0YWxpYxgJIAEoCBIUCgxjb2x1bW5fd2lkdGgYCiABKAUS",
            "SwoOcGlja19saXN0X3R5cGUYFCABKA4yLS5tNnBiLkZpZWxkVUlEZXNjcmlw",
            "dG9yLkRhdGFFbnRyeVBpY2tMaXN0VHlwZToETk9ORRI9ChhkYXRlX3RpbWVf",
            "ZGlzcGxheV9mb3JtYXQYHiABKAsyGy5tNnBiLkRhdGVUaW1lRGlzcGxheUZv",
            "cm1hdBI5CgxndWlkX3N1YnR5cGUYKCABKA4yIy5tNnBiLkZpZWxkVUlEZXNj",
            "cmlwdG9yLkd1aWRTdWJ0eXBlEiAKGHVzZV9ndWlkX3RvX25hbWVfc2Vydmlj",
            "ZRgpIAEoCBIXCghyZXF1aXJlZBgyIAEoCDoFZmFsc2USEwoEaGlkZRgzIAEo",
            "CDoFZmFsc2USJgoGd2lkZ2V0GDwgASgLMhYubTZwYi5XaWRnZXREZXNjcmlw",
            "dG9yEhsKE2NvbHVtbl9zb3VyY2VfaW5kZXgYPSABKAUiSAoVRGF0YUVudHJ5",
            "UGlja0xpc3RUeXBlEggKBE5PTkUQARINCglQSUNLX0xJU1QQAhIWChJQSUNL",
            "X0xJU1RfUExVU19ORVcQAyK5AQoLR3VpZFN1YnR5cGUSHAoYR1VJRF9TVUJU",
            "WVBFX1VOU1BFQ0lGSUVEEAESGAoUR1VJRF9TVUJUWVBFX1VTRVJfSUQQAhIY",
            "ChRHVUlEX1NVQlRZUEVfVEVBTV9JRBADEiEKHUdVSURfU1VCVFlQRV9QUk9K",
            "RUNUX0dST1VQX0lEEAQSGwoXR1VJRF9TVUJUWVBFX1BST0pFQ1RfSUQQBRIY",
            "ChRHVUlEX1NVQlRZUEVfUk9MRV9JRBAGImoKDENvbHVtblNvdXJjZRIdChVz",
            "b3VyY2VfY2Fub25pY2FsX25hbWUYASABKAkSIwoPc291cmNlX3RhYmxlX2lk",
            "GAIgASgLMgoubTZwYi5HdWlkEhYKDnBhdGhfdG9fc291cmNlGAMgAygJIkgK",
            "EFdpZGdldERlc2NyaXB0b3ISEwoLd2lkZ2V0X3R5cGUYASACKAkSHwoXYXNz",
            "b2NpYXRlZF9jb2x1bW5faW5kZXgYAiABKAUi2wEKFURhdGVUaW1lRGlzcGxh",
            "eUZvcm1hdBJbChJmb3JtYXRfc3RyaW5nX3R5cGUYASABKA4yLC5tNnBiLkRh",
            "dGVUaW1lRGlzcGxheUZvcm1hdC5Gb3JtYXRTdHJpbmdUeXBlOhFERUZBVUxU",
            "X0RBVEVfVElNRRIcChRjdXN0b21fZm9ybWF0X3N0cmluZxgCIAEoCSJHChBG",
            "b3JtYXRTdHJpbmdUeXBlEhUKEURFRkFVTFRfREFURV9USU1FEAESEAoMREVG",
            "QVVMVF9EQVRFEAISCgoGQ1VTVE9NEAMizgEKC1JlY29yZFF1ZXJ5EhwKCHRh",
            "YmxlX2lkGAEgAigLMgoubTZwYi5HdWlkEiUKCHBhcnRpY2xlGAIgASgLMhMu",
            "bTZwYi5RdWVyeVBhcnRpY2xlEiAKBW9yZGVyGAMgAygLMhEubTZwYi5SZXN1",
            "bHRPcmRlchISCgp0YWJsZV9uYW1lGAQgASgJEiUKC25hbWVkX3RhYmxlGAUg",
            "AygLMhAubTZwYi5OYW1lZFRhYmxlEg4KBm9mZnNldBgGIAEoBRINCgVsaW1p",
            "dBgHIAEoBSK6AQoMQ29tcGxleFF1ZXJ5EiEKBmNvbHVtbhgBIAMoCzIRLm02",
            "cGIuTmFtZWRDb2x1bW4SHwoFdGFibGUYAiADKAsyEC5tNnBiLk5hbWVkVGFi",
            "bGUSJQoIcGFydGljbGUYAyABKAsyEy5tNnBiLlF1ZXJ5UGFydGljbGUSIAoF",
            "b3JkZXIYBCADKAsyES5tNnBiLlJlc3VsdE9yZGVyEg4KBm9mZnNldBgFIAEo",
            "BRINCgVsaW1pdBgGIAEoBSI4CgpOYW1lZFRhYmxlEgwKBG5hbWUYASACKAkS",
            "HAoIdGFibGVfaWQYAiACKAsyCi5tNnBiLkd1aWQiSgoLTmFtZWRDb2x1bW4S",
            "EgoKdGFibGVfbmFtZRgBIAEoCRInCgpmaWVsZF90eXBlGAIgAigLMhMubTZw",
            "Yi5GaWVsZE1ldGFkYXRhIo8BCgtSZXN1bHRPcmRlchIjCgZjb2x1bW4YASAC",
            "KAsyEy5tNnBiLkZpZWxkTWV0YWRhdGESKwoFb3JkZXIYAiABKA4yFy5tNnBi",
            "LlJlc3VsdE9yZGVyLk9yZGVyOgNBU0MSEgoKdGFibGVfbmFtZRgDIAEoCSIa",
            "CgVPcmRlchIHCgNBU0MQARIICgRERVNDEAIiLQoIU3VicXVlcnkSIQoFcXVl",
            "cnkYCiADKAsyEi5tNnBiLkNvbXBsZXhRdWVyeSJPCg5EaXJlY3RvcnlRdWVy",
            "eRIgCgxkaXJlY3RvcnlfaWQYASACKAsyCi5tNnBiLkd1aWQSGwoHbm9kZV9p",
            "ZBgCIAMoCzIKLm02cGIuR3VpZCJiCgtGaWVsZFZhbHVlcxI3CgR0eXBlGAEg",
            "AigOMikubTZwYi5GaWVsZE1ldGFkYXRhLkZpZWxkVmFsdWVTdG9yYWdlVHlw",
            "ZRIaCgVmaWVsZBgCIAMoCzILLm02cGIuRmllbGQirwwKDVF1ZXJ5UGFydGlj",
            "bGUSNwoNcGFydGljbGVfdHlwZRgBIAEoDjIgLm02cGIuUXVlcnlQYXJ0aWNs",
            "ZS5QYXJ0aWNsZVR5cGUSFwoIbmVnYXRpb24YAiABKAg6BWZhbHNlEhoKBWZp",
            "ZWxkGAogASgLMgsubTZwYi5GaWVsZBInCgpmaWVsZF90eXBlGAsgASgLMhMu",
            "bTZwYi5GaWVsZE1ldGFkYXRhEi8KCWV2YWxfdHlwZRgMIAEoDjIcLm02cGIu",
            "UXVlcnlQYXJ0aWNsZS5FdmFsVHlwZRISCgpmaWVsZF9uYW1lGA0gASgJEiYK",
            "C2xlZnRfY29sdW1uGA4gASgLMhEubTZwYi5OYW1lZENvbHVtbhInCgxyaWdo",
            "dF9jb2x1bW4YDyABKAsyES5tNnBiLk5hbWVkQ29sdW1uEikKEXJpZ2h0X2lu",
            "X3N1YnF1ZXJ5GBAgASgLMg4ubTZwYi5TdWJxdWVyeRIoCg1yaWdodF9pbl9s",
            "aXN0GBEgASgLMhEubTZwYi5GaWVsZFZhbHVlcxIwChJyaWdodF9pbl9kaXJl",
            "Y3RvcnkYEiABKAsyFC5tNnBiLkRpcmVjdG9yeVF1ZXJ5EioKDWxlZnRfcGFy",
            "dGljbGUYFCABKAsyEy5tNnBiLlF1ZXJ5UGFydGljbGUSKwoOcmlnaHRfcGFy",
            "dGljbGUYFSABKAsyEy5tNnBiLlF1ZXJ5UGFydGljbGUSMAoKYm9vbGVhbl9v",
            "cBgWIAEoDjIcLm02cGIuUXVlcnlQYXJ0aWNsZS5Cb29sVHlwZRImCgljb25k",
            "aXRpb24YHiABKAsyEy5tNnBiLlF1ZXJ5UGFydGljbGUSJwoKY29uc2VxdWVu",
            "dBgfIAEoCzITLm02cGIuUXVlcnlQYXJ0aWNsZRIoCgthbHRlcm5hdGl2ZRgg",
            "IAEoCzITLm02cGIuUXVlcnlQYXJ0aWNsZRIrCg50cmFuc2l0aW9uX2ZtZBgo",
            "IAEoCzITLm02cGIuRmllbGRNZXRhZGF0YRIeCglvbGRfZmllbGQYKSABKAsy",
            "Cy5tNnBiLkZpZWxkEh4KCW5ld19maWVsZBgqIAEoCzILLm02cGIuRmllbGQS",
            "FgoOb2xkX2ZpZWxkX25hbWUYKyABKAkSFgoObmV3X2ZpZWxkX25hbWUYLCAB",
            "KAkSKgoNbWVtYmVyX2NvbHVtbhgyIAEoCzITLm02cGIuRmllbGRNZXRhZGF0",
            "YRIXCg9jb2xsZWN0aW9uX25hbWUYMyABKAkSIQoNY29sbGVjdGlvbl9pZBg0",
            "IAEoCzIKLm02cGIuR3VpZBIhCgxtZW1iZXJfdmFsdWUYNSABKAsyCy5tNnBi",
            "LkZpZWxkEhYKDmhpZXJhcmNoeV90eXBlGDwgASgJEjAKE2hpZXJhcmNoeV9p",
            "ZF9jb2x1bW4YPSABKAsyEy5tNnBiLkZpZWxkTWV0YWRhdGESIAoMaGllcmFy",
            "Y2h5X2lkGD4gASgLMgoubTZwYi5HdWlkEi8KEmxvY2F0aW9uX2lkX2NvbHVt",
            "bhg/IAEoCzITLm02cGIuRmllbGRNZXRhZGF0YRIfCgtsb2NhdGlvbl9pZBhA",
            "IAEoCzIKLm02cGIuR3VpZBIrCg5ub2RlX2lkX2NvbHVtbhhBIAEoCzITLm02",
            "cGIuRmllbGRNZXRhZGF0YRIbCgdub2RlX2lkGEIgASgLMgoubTZwYi5HdWlk",
            "InwKDFBhcnRpY2xlVHlwZRIICgRFVkFMEAESCwoHQk9PTEVBThACEg8KC0NP",
            "TkRJVElPTkFMEAMSDgoKVFJBTlNJVElPThAEEgsKB0NSRUFURUQQBRIKCgZN",
            "RU1CRVIQBhIMCghDT05UQUlOUxAHEg0KCUhJRVJBUkNIWRAIIpgBCghFdmFs",
            "VHlwZRIKCgZFUVVBTFMQARIOCgpOT1RfRVFVQUxTEAISEAoMR1JFQVRFUl9U",
            "SEFOEAMSEgoOR1JFQVRFUl9FUVVBTFMQBBINCglMRVNTX1RIQU4QBRIPCgtM",
            "RVNTX0VRVUFMUxAGEggKBExJS0UQBxINCglJTl9DTEFVU0UQCBIRCg1OT1Rf",
            "SU5fQ0xBVVNFEAkiGwoIQm9vbFR5cGUSBwoDQU5EEAESBgoCT1IQAiJrCgxD",
            "b2x1bW5VcGRhdGUSIQoLcHJpbWFyeV9rZXkYASADKAsyDC5tNnBiLkNvbHVt",
            "bhIcCgZ1cGRhdGUYAiADKAsyDC5tNnBiLkNvbHVtbhIaCgR1bmRvGAMgAygL",
            "MgwubTZwYi5Db2x1bW4iMwoGQ29sdW1uEg0KBWluZGV4GAEgAigFEhoKBWZp",
            "ZWxkGAIgAigLMgsubTZwYi5GaWVsZCK1AQoHVHJpZ2dlchIcCgh0YWJsZV9p",
            "ZBgBIAEoCzIKLm02cGIuR3VpZBI9Cgp0YWJsZV90eXBlGAIgASgOMikubTZw",
            "Yi5SZWNvcmRUYWJsZUluZm8uUmVjb3JkVGFibGVUeXBlSGludBImCgljb25k",
            "aXRpb24YAyACKAsyEy5tNnBiLlF1ZXJ5UGFydGljbGUSJQoGYWN0aW9uGAQg",
            "AygLMhUubTZwYi5UcmlnZ2VyZWRBY3Rpb24i1AEKD1RyaWdnZXJlZEFjdGlv",
            "bhI1CgthY3Rpb25fdHlwZRgBIAIoDjIgLm02cGIuVHJpZ2dlcmVkQWN0aW9u",
            "LkFjdGlvblR5cGUSMAoMZW1haWxfYWN0aW9uGAogASgLMhoubTZwYi5FbWFp",
            "bFRyaWdnZXJlZEFjdGlvbhIqCgpldmVudF9kYXRhGBQgASgLMhYubTZwYi5U",
            "cmlnZ2VyRXZlbnREYXRhIiwKCkFjdGlvblR5cGUSCAoEVEVTVBAAEgkKBUVN",
            "QUlMEAESCQoFRVZFTlQQAiKJAQoRRW1haWxEZXN0aW5hdGlvbnMSGwoHdXNl",
            "cl9pZBgBIAMoCzIKLm02cGIuR3VpZBIcCghncm91cF9pZBgCIAMoCzIKLm02",
            "cGIuR3VpZBIoCgtkZXN0X2NvbHVtbhgDIAMoCzITLm02cGIuRmllbGRNZXRh",
            "ZGF0YRIPCgdhZGRyZXNzGAQgAygJIuoCChRFbWFpbFRyaWdnZXJlZEFjdGlv",
            "bhIjCgJ0bxgBIAEoCzIXLm02cGIuRW1haWxEZXN0aW5hdGlvbnMSIwoCY2MY",
            "AiABKAsyFy5tNnBiLkVtYWlsRGVzdGluYXRpb25zEiQKA2JjYxgDIAEoCzIX",
            "Lm02cGIuRW1haWxEZXN0aW5hdGlvbnMSDwoHc3ViamVjdBgKIAEoCRIYChBz",
            "dWJqZWN0X3RlbXBsYXRlGAsgASgJEh0KFXN1YmplY3RfdGVtcGxhdGVfZmls",
            "ZRgMIAEoCRIMCgRib2R5GBQgASgJEhUKDWJvZHlfdGVtcGxhdGUYFSABKAkS",
            "GgoSYm9keV90ZW1wbGF0ZV9maWxlGBYgASgJEioKDXVzZXJJZENvbHVtbnMY",
            "HiADKAsyEy5tNnBiLkZpZWxkTWV0YWRhdGESKwoOZ3JvdXBJZENvbHVtbnMY",
            "HyADKAsyEy5tNnBiLkZpZWxkTWV0YWRhdGEiUAoQVHJpZ2dlckV2ZW50RGF0",
            "YRIUCgx0cmlnZ2VyX3R5cGUYASACKAkSJgoFZW50cnkYAiADKAsyFy5tNnBi",
            "LlRyaWdnZXJFdmVudEVudHJ5IjwKEVRyaWdnZXJFdmVudEVudHJ5EgsKA2tl",
            "eRgBIAIoCRIaCgV2YWx1ZRgCIAIoCzILLm02cGIuRmllbGRCLwoSY29tLm1f",
            "c2l4LnByb3RvYnVmQglSZWNvcmRfcGJIAcI+CxIJUmVjb3JkX3Bi"));
      // The library calls this delegate once, after it has parsed the descriptor data and linked
      // it against the dependency array below. Everything the rest of the type exposes is set
      // inside it. The registry it returns is used to interpret extension-based options, and any
      // exception thrown here escapes the static constructor.
      pb::Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(pb::Descriptors.FileDescriptor root) {
        // This line must come first. Every following line reads Descriptor, which simply returns
        // this field, so moving the assignment later would make Descriptor.MessageTypes throw a
        // NullReferenceException on the first lookup.
        descriptor = root;
        // MessageTypes lists the top-level messages in the order the descriptor data declares
        // them: Record at 0, RecordSet at 1, and so on to TriggerEventEntry at 29. Inserting or
        // reordering a message in the data shifts every later index. Each later line would then
        // hand its table a descriptor whose fields no longer match its name list.
        internal__static_teltedex_Record__Descriptor = Descriptor.MessageTypes[0];
        // The name array is paired with the descriptor's fields by position, so the first name
        // binds to the first declared field. Each name is looked up by reflection on both Record
        // and Record.Builder. Here TypeId and Field give two accessors for a two-field message. A
        // name with no matching property makes the table constructor fail during type
        // initialization.
        internal__static_teltedex_Record__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.Record, global::lanravan.Record.Builder>(internal__static_teltedex_Record__Descriptor,
            new string[] { "TypeId", "Field", });
        // RecordSet's table has a single accessor, Record. A one-element array still has to match
        // the descriptor's single field, just as longer lists must match theirs.
        internal__static_teltedex_RecordSet__Descriptor = Descriptor.MessageTypes[1];
        internal__static_teltedex_RecordSet__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordSet, global::lanravan.RecordSet.Builder>(internal__static_teltedex_RecordSet__Descriptor,
            new string[] { "Record", });
        // Field's eleven names follow the declared field order, ValueInt, ValueLong, ValueFloat
        // and so on. If two names of the same property type were swapped, each accessor would
        // silently read and write the other field's property instead of failing.
        internal__static_teltedex_Field__Descriptor = Descriptor.MessageTypes[2];
        internal__static_teltedex_Field__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.Field, global::lanravan.Field.Builder>(internal__static_teltedex_Field__Descriptor,
            new string[] { "ValueInt", "ValueLong", "ValueFloat", "ValueDouble", "ValueString", "ValueBytes", "ValueGuid", "ValueTimestamp", "ValueUnsignedInt", "ValueStorageType", "ValueDisplayUnits", });
        // RecordMetadata's names that start with DEPRECATED are bound exactly like the rest. Those
        // properties must still exist on the message and its builder for this table to build.
        internal__static_teltedex_RecordMetadata__Descriptor = Descriptor.MessageTypes[3];
        internal__static_teltedex_RecordMetadata__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordMetadata, global::lanravan.RecordMetadata.Builder>(internal__static_teltedex_RecordMetadata__Descriptor,
            new string[] { "Id", "RecordTypeName", "FieldMetadata", "DEPRECATEDPrimaryKey", "DEPRECATEDSpatialField", "DEPRECATEDAssetTagField", "DEPRECATEDThumbnailIdField", "DEPRECATEDAutoTagField", "DefaultRuid", "RecordTableInfo", "FieldIndexInstanceId", "FieldIndexModifiedByUserId", "FieldIndexModifiedByUserName", "FieldIndexModifiedTimestamp", });
        // FieldMetadata's five names run from Index to StringColumnCapacity, and each must line up
        // with the fields at positions 0 to 4 of MessageTypes[4].
        internal__static_teltedex_FieldMetadata__Descriptor = Descriptor.MessageTypes[4];
        internal__static_teltedex_FieldMetadata__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.FieldMetadata, global::lanravan.FieldMetadata.Builder>(internal__static_teltedex_FieldMetadata__Descriptor,
            new string[] { "Index", "ValueStorageType", "FieldName", "ValueDisplayUnits", "StringColumnCapacity", });
        // TableIndex at position 5 binds IndexName, ColumnId and IsUnique.
        internal__static_teltedex_TableIndex__Descriptor = Descriptor.MessageTypes[5];
        internal__static_teltedex_TableIndex__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.TableIndex, global::lanravan.TableIndex.Builder>(internal__static_teltedex_TableIndex__Descriptor,
            new string[] { "IndexName", "ColumnId", "IsUnique", });
        internal__static_teltedex_RecordTableInfo__Descriptor = Descriptor.MessageTypes[6];
        // RecordTableInfo's ten names include both singular-looking names such as ThumbnailIdField
        // and names such as PrimaryKey. Each name is resolved by reflection in the same way,
        // whatever the field's cardinality.
        internal__static_teltedex_RecordTableInfo__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableInfo, global::lanravan.RecordTableInfo.Builder>(internal__static_teltedex_RecordTableInfo__Descriptor,
            new string[] { "PrimaryKey", "UniqueIdTag", "AutoTagField", "SpatialField", "DependentFieldInfo", "GroupName", "ThumbnailIdField", "TableIndex", "RecordTableTypeHint", "DefaultResultOrder", });
        internal__static_teltedex_FieldRelationshipInfo__Descriptor = Descriptor.MessageTypes[7];
        internal__static_teltedex_FieldRelationshipInfo__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.FieldRelationshipInfo, global::lanravan.FieldRelationshipInfo.Builder>(internal__static_teltedex_FieldRelationshipInfo__Descriptor,
            new string[] { "Name", "FieldIndex", });
        internal__static_teltedex_RecordUIDescriptor__Descriptor = Descriptor.MessageTypes[8];
        // RecordUIDescriptor at position 8 binds FieldUiDescriptor, DEPRECATEDFuidForTileUi and
        // ColumnSource, with the names spelled exactly as the properties are.
        internal__static_teltedex_RecordUIDescriptor__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordUIDescriptor, global::lanravan.RecordUIDescriptor.Builder>(internal__static_teltedex_RecordUIDescriptor__Descriptor,
            new string[] { "FieldUiDescriptor", "DEPRECATEDFuidForTileUi", "ColumnSource", });
        internal__static_teltedex_FieldUIDescriptor__Descriptor = Descriptor.MessageTypes[9];
        // FieldUIDescriptor's eighteen names include Fmd, which is bound as it stands. Counting
        // this list against the descriptor's fields is required after any edit to the message,
        // because a one-place shift misaligns every name after it.
        internal__static_teltedex_FieldUIDescriptor__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.FieldUIDescriptor, global::lanravan.FieldUIDescriptor.Builder>(internal__static_teltedex_FieldUIDescriptor__Descriptor,
            new string[] { "Fmd", "ColumnIndex", "FieldDisplayName", "ValueDisplayUnits", "ReadOnly", "ColorFg", "ColorBg", "IsBold", "IsItalic", "ColumnWidth", "PickListType", "DateTimeDisplayFormat", "GuidSubtype", "UseGuidToNameService", "Required", "Hide", "Widget", "ColumnSourceIndex", });
        internal__static_teltedex_ColumnSource__Descriptor = Descriptor.MessageTypes[10];
        // ColumnSource at position 10 binds SourceCanonicalName, SourceTableId and PathToSource.
        internal__static_teltedex_ColumnSource__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnSource, global::lanravan.ColumnSource.Builder>(internal__static_teltedex_ColumnSource__Descriptor,
            new string[] { "SourceCanonicalName", "SourceTableId", "PathToSource", });
        internal__static_teltedex_WidgetDescriptor__Descriptor = Descriptor.MessageTypes[11];
        internal__static_teltedex_WidgetDescriptor__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.WidgetDescriptor, global::lanravan.WidgetDescriptor.Builder>(internal__static_teltedex_WidgetDescriptor__Descriptor,
            new string[] { "WidgetType", "AssociatedColumnIndex", });
        internal__static_teltedex_DateTimeDisplayFormat__Descriptor = Descriptor.MessageTypes[12];
        // DateTimeDisplayFormat at position 12 binds FormatStringType and CustomFormatString,
        // after WidgetDescriptor at position 11.
        internal__static_teltedex_DateTimeDisplayFormat__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.DateTimeDisplayFormat, global::lanravan.DateTimeDisplayFormat.Builder>(internal__static_teltedex_DateTimeDisplayFormat__Descriptor,
            new string[] { "FormatStringType", "CustomFormatString", });
        internal__static_teltedex_RecordQuery__Descriptor = Descriptor.MessageTypes[13];
        // RecordQuery's seven names, TableId through Limit, bind against MessageTypes[13].
        internal__static_teltedex_RecordQuery__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordQuery, global::lanravan.RecordQuery.Builder>(internal__static_teltedex_RecordQuery__Descriptor,
            new string[] { "TableId", "Particle", "Order", "TableName", "NamedTable", "Offset", "Limit", });
        internal__static_teltedex_ComplexQuery__Descriptor = Descriptor.MessageTypes[14];
        // ComplexQuery's six names, Column through Limit, bind against MessageTypes[14]. Positions
        // 15 to 20 then follow: NamedTable, NamedColumn, ResultOrder, Subquery, DirectoryQuery and
        // FieldValues.
        internal__static_teltedex_ComplexQuery__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.ComplexQuery, global::lanravan.ComplexQuery.Builder>(internal__static_teltedex_ComplexQuery__Descriptor,
            new string[] { "Column", "Table", "Particle", "Order", "Offset", "Limit", });
        internal__static_teltedex_NamedTable__Descriptor = Descriptor.MessageTypes[15];
        internal__static_teltedex_NamedTable__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.NamedTable, global::lanravan.NamedTable.Builder>(internal__static_teltedex_NamedTable__Descriptor,
            new string[] { "Name", "TableId", });
        internal__static_teltedex_NamedColumn__Descriptor = Descriptor.MessageTypes[16];
        internal__static_teltedex_NamedColumn__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.NamedColumn, global::lanravan.NamedColumn.Builder>(internal__static_teltedex_NamedColumn__Descriptor,
            new string[] { "TableName", "FieldType", });
        internal__static_teltedex_ResultOrder__Descriptor = Descriptor.MessageTypes[17];
        internal__static_teltedex_ResultOrder__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.ResultOrder, global::lanravan.ResultOrder.Builder>(internal__static_teltedex_ResultOrder__Descriptor,
            new string[] { "Column", "Order", "TableName", });
        internal__static_teltedex_Subquery__Descriptor = Descriptor.MessageTypes[18];
        internal__static_teltedex_Subquery__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.Subquery, global::lanravan.Subquery.Builder>(internal__static_teltedex_Subquery__Descriptor,
            new string[] { "Query", });
        internal__static_teltedex_DirectoryQuery__Descriptor = Descriptor.MessageTypes[19];
        internal__static_teltedex_DirectoryQuery__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.DirectoryQuery, global::lanravan.DirectoryQuery.Builder>(internal__static_teltedex_DirectoryQuery__Descriptor,
            new string[] { "DirectoryId", "NodeId", });
        internal__static_teltedex_FieldValues__Descriptor = Descriptor.MessageTypes[20];
        internal__static_teltedex_FieldValues__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.FieldValues, global::lanravan.FieldValues.Builder>(internal__static_teltedex_FieldValues__Descriptor,
            new string[] { "Type", "Field", });
        internal__static_teltedex_QueryParticle__Descriptor = Descriptor.MessageTypes[21];
        // QueryParticle's 33 names, ParticleType through NodeId, must match the descriptor's field
        // count and order one for one. This is the table most exposed to misalignment when fields
        // are added in the middle.
        internal__static_teltedex_QueryParticle__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.QueryParticle, global::lanravan.QueryParticle.Builder>(internal__static_teltedex_QueryParticle__Descriptor,
            new string[] { "ParticleType", "Negation", "Field", "FieldType", "EvalType", "FieldName", "LeftColumn", "RightColumn", "RightInSubquery", "RightInList", "RightInDirectory", "LeftParticle", "RightParticle", "BooleanOp", "Condition", "Consequent", "Alternative", "TransitionFmd", "OldField", "NewField", "OldFieldName", "NewFieldName", "MemberColumn", "CollectionName", "CollectionId", "MemberValue", "HierarchyType", "HierarchyIdColumn", "HierarchyId", "LocationIdColumn", "LocationId", "NodeIdColumn", "NodeId", });
        internal__static_teltedex_ColumnUpdate__Descriptor = Descriptor.MessageTypes[22];
        // ColumnUpdate at position 22 binds three names. Column, at position 23, is the next
        // entry.
        internal__static_teltedex_ColumnUpdate__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.ColumnUpdate, global::lanravan.ColumnUpdate.Builder>(internal__static_teltedex_ColumnUpdate__Descriptor,
            new string[] { "PrimaryKey", "Update", "Undo", });
        internal__static_teltedex_Column__Descriptor = Descriptor.MessageTypes[23];
        internal__static_teltedex_Column__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.Column, global::lanravan.Column.Builder>(internal__static_teltedex_Column__Descriptor,
            new string[] { "Index", "Field", });
        internal__static_teltedex_Trigger__Descriptor = Descriptor.MessageTypes[24];
        // Trigger at position 24 binds TableId, TableType, Condition and Action, in that order.
        internal__static_teltedex_Trigger__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.Trigger, global::lanravan.Trigger.Builder>(internal__static_teltedex_Trigger__Descriptor,
            new string[] { "TableId", "TableType", "Condition", "Action", });
        internal__static_teltedex_TriggeredAction__Descriptor = Descriptor.MessageTypes[25];
        // TriggeredAction at position 25 binds ActionType, EmailAction and EventData.
        // EmailDestinations follows at position 26.
        internal__static_teltedex_TriggeredAction__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.TriggeredAction, global::lanravan.TriggeredAction.Builder>(internal__static_teltedex_TriggeredAction__Descriptor,
            new string[] { "ActionType", "EmailAction", "EventData", });
        internal__static_teltedex_EmailDestinations__Descriptor = Descriptor.MessageTypes[26];
        internal__static_teltedex_EmailDestinations__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.EmailDestinations, global::lanravan.EmailDestinations.Builder>(internal__static_teltedex_EmailDestinations__Descriptor,
            new string[] { "UserId", "GroupId", "DestColumn", "Address", });
        internal__static_teltedex_EmailTriggeredAction__Descriptor = Descriptor.MessageTypes[27];
        // EmailTriggeredAction's eleven names mix To, Cc and Bcc with subject and body entries and
        // the UserIdColumns and GroupIdColumns names.
        internal__static_teltedex_EmailTriggeredAction__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.EmailTriggeredAction, global::lanravan.EmailTriggeredAction.Builder>(internal__static_teltedex_EmailTriggeredAction__Descriptor,
            new string[] { "To", "Cc", "Bcc", "Subject", "SubjectTemplate", "SubjectTemplateFile", "Body", "BodyTemplate", "BodyTemplateFile", "UserIdColumns", "GroupIdColumns", });
        internal__static_teltedex_TriggerEventData__Descriptor = Descriptor.MessageTypes[28];
        // TriggerEventData at position 28 binds TriggerType and Entry.
        internal__static_teltedex_TriggerEventData__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.TriggerEventData, global::lanravan.TriggerEventData.Builder>(internal__static_teltedex_TriggerEventData__Descriptor,
            new string[] { "TriggerType", "Entry", });
        internal__static_teltedex_TriggerEventEntry__Descriptor = Descriptor.MessageTypes[29];
        // TriggerEventEntry, at index 29, is the last lookup, so MessageTypes must hold at least
        // thirty entries for every assignment here to succeed.
        internal__static_teltedex_TriggerEventEntry__FieldAccessorTable = new pb::FieldAccess.FieldAccessorTable<global::lanravan.TriggerEventEntry, global::lanravan.TriggerEventEntry.Builder>(internal__static_teltedex_TriggerEventEntry__Descriptor,
            new string[] { "Key", "Value", });
        // Builds a fresh registry to give back to the library. It collects the extensions from
        // this file and each import, so extension-based options can be resolved when the
        // descriptor is interpreted.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Adds nothing, since this file's RegisterAllExtensions is empty. It is called the same
        // way as for the imports.
        RegisterAllExtensions(registry);
        // Guid_pb's static constructor has already run by this point. Its Descriptor was read to
        // build the dependency array before the library invoked this delegate.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.DateTime_pb.RegisterAllExtensions(registry);
        global::lanravan.RGBA_uint8_pb.RegisterAllExtensions(registry);
        // Adds the library's C#-specific option extensions, the same file whose descriptor is the
        // fourth entry in the dependency array.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        // Returning a registry rather than null lets the library resolve extension options with
        // these registrations.
        return registry;
      };
      // Order of work: the array literal reads each import's Descriptor, which builds those files
      // first. The library then parses descriptorData, checks its declared imports against this
      // array in order, and links the message types. Only then does it invoke the assigner, so a
      // mismatched or missing dependency fails before any field here is set.
      pb::Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pb::Descriptors.FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, global::lanravan.DateTime_pb.Descriptor, global::lanravan.RGBA_uint8_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor,
          }, assigner);
    }
    #endregion
  }
}
