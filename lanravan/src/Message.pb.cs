/*
 * Builds the protocol-buffer file descriptor for seven message types and publishes it through
 * static fields, once per application domain. The static constructor decodes an embedded base64
 * descriptor and passes it, with the already-built dependency descriptors, to the library. The
 * library then calls the assigner delegate with the finished root. That delegate stores the root,
 * fills one descriptor field and one field-accessor table per message type (chosen by position in
 * MessageTypes), and returns an extension registry. Every static field stays null until the
 * constructor finishes. The first touch of any static member of the class, such as Descriptor,
 * runs the constructor before that member is read.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static partial class Message_pb {
    #region Static variables
    /// <summary>
    /// Descriptor at position 0 in MessageTypes, the type whose accessor table lists 77 property
    /// names. It is assigned only inside the assigner delegate, so it is null until the static
    /// constructor has run. It is internal so other types in the assembly can reach it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Message__Descriptor;
    /// <summary>
    /// Maps each field of the position-0 descriptor to accessors on Message and Message.Builder,
    /// for access by field descriptor rather than by property. It is built right after the
    /// descriptor it wraps, because its constructor takes that descriptor as an argument.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Message, global::lanravan.Message.Builder> internal__static_m6pb_Message__FieldAccessorTable;
    /// <summary>
    /// Descriptor and accessor table for MessageTypes[1]. As with every pair here, both are set
    /// together in the assigner and must refer to the same position.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_MessageBundle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.MessageBundle, global::lanravan.MessageBundle.Builder> internal__static_m6pb_MessageBundle__FieldAccessorTable;
    /// <summary>
    /// Msg_Heartbeat pair at position 2. Its table exposes a single field, Code.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_Heartbeat__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Heartbeat, global::lanravan.Msg_Heartbeat.Builder> internal__static_m6pb_Msg_Heartbeat__FieldAccessorTable;
    /// <summary>
    /// Msg_Ack pair at position 3, with three fields in this order: ReplyToSequenceNum, Success and
    /// ErrorString.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_Ack__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Ack, global::lanravan.Msg_Ack.Builder> internal__static_m6pb_Msg_Ack__FieldAccessorTable;
    /// <summary>
    /// Msg_ConnectionStatus pair at position 4, with one field, Disconnecting.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_ConnectionStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_ConnectionStatus, global::lanravan.Msg_ConnectionStatus.Builder> internal__static_m6pb_Msg_ConnectionStatus__FieldAccessorTable;
    /// <summary>
    /// Msg_ChangeSubscription pair at position 5, with Type and PubSubTopic. Those names also occur
    /// in the Message table, which causes no clash because each table is bound through its type
    /// arguments to its own message and builder.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_ChangeSubscription__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_ChangeSubscription, global::lanravan.Msg_ChangeSubscription.Builder> internal__static_m6pb_Msg_ChangeSubscription__FieldAccessorTable;
    /// <summary>
    /// Msg_Diagnostic pair at position 6, the last of the seven. Its four fields are Type,
    /// MessageString, AddDelay and NumEchos.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_Diagnostic__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Diagnostic, global::lanravan.Msg_Diagnostic.Builder> internal__static_m6pb_Msg_Diagnostic__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Adds this class's extensions to the given registry. The body is empty, so the registry comes
    /// back unchanged and the argument is never touched. The assigner still calls it, so every file
    /// in the set goes through the same registration step.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Backing field for Descriptor. It is written once, at the top of the assigner delegate, and
    /// nowhere else.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Returns the root file descriptor. A first read from outside the class triggers the static
    /// constructor, so such callers get the built value. Inside the assigner this property is read
    /// while construction is still running, which is why the store to descriptor must come before
    /// any read.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// Runs once, on first use of the class, and the runtime serialises it, so concurrent first
    /// callers all wait for the single build. If any step throws (a malformed base64 string, or a
    /// build that fails against its dependencies), the type is left unusable and every later access
    /// throws TypeInitializationException.
    /// </summary>
    static Message_pb() {
      // The literal pieces are joined before decoding, so their boundaries need not fall on
      // four-character base64 groups; only the whole string must be valid, or FromBase64String
      // throws FormatException. A hand edit to any piece changes the serialized descriptor, and
      // every index and name list in the assigner must still agree with it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg1NZXNzYWdlLnByb3RvEgRtNnBiGgpHdWlkLnByb3RvGg9Nc2dfTG9naW4ucHJvdG8a",
            "EE1zZ19Mb2dvdXQucHJvdG8aFk1zZ19NYXRlcmlhbEluZm8ucHJvdG8aGU1zZ19NYXRlcmlhbENhdGFsb2cu",
            "cHJvdG8aDk1zZ19JbmZvLnByb3RvGh1Nc2dfQ29sbGFib3JhdGlvblN0YXR1cy5wcm90bxoWTXNnX0ltYWdl",
            "Q2F0YWxvZy5wcm90bxoWTXNnX0ltYWdlVXBkYXRlZC5wcm90bxoSUmVuZGVyU3RhdHVzLnByb3RvGh1Nc2df",
            "VGV4dHVyZVByZXZpZXdJbWFnZS5wcm90bxoUTXNnX1NjZW5lR3JhcGgucHJvdG8aGU1zZ19TY2VuZUdyYXBo",
            "RGlmZnMucHJvdG8aFU1zZ19SZXZpdFBsdWdpbi5wcm90bxoXTXNnX1JlbmRlclJlcXVlc3QucHJvdG8aHE1z",
            "Z19Qcm94eU9iamVjdENhdGFsb2cucHJvdG8aJ01zZ19QZXJzaXN0ZW5jZU1hbmFnZXJJdGVtQ2F0YWxvZy5w",
            "cm90bxooTXNnX1BlcnNpc3RlbmNlTWFuYWdlckl0ZW1UcmFuc2Zlci5wcm90bxoZTXNnX0VkaXRVc2VyQWNj",
            "b3VudC5wcm90bxoUTXNnX1NlbnNvckRhdGEucHJvdG8aG01zZ19TZW5zb3JEYXRhUmVxdWVzdC5wcm90bxoW",
            "TXNnX1BvbGxpbmdHcm91cC5wcm90bxoYQWNjZXNzU2NvcGVDb21tYW5kLnByb3RvGhNNc2dfVHJhY2tTY2Fu",
            "LnByb3RvGhVNc2dfUmVjb3JkUXVlcnkucHJvdG8aEU1zZ19QdWJsaXNoLnByb3RvGhRNc2dfR2V0UHJvamVj",
            "dC5wcm90bxoRTXNnX0FyY2hpdmUucHJvdG8aFE1zZ19HZXRUYWdJbmZvLnByb3RvGhJNc2dfVHJhbnNmZXIu",
            "cHJvdG8aEE1zZ19BY2Nlc3MucHJvdG8aD01zZ19MYWJlbC5wcm90bxoQTXNnX1NuaXRjaC5wcm90bxoTTXNn",
            "X1N1YnNjcmliZS5wcm90bxoRTXNnX1Byb2plY3QucHJvdG8aEk1zZ19HZW9tZXRyeS5wcm90bxoSTXNnX1dv",
            "cmtmbG93LnByb3RvGhRBdXRoZW50aWNhdGlvbi5wcm90bxoTUERGQW5ub3RhdGlvbi5wcm90bxoYUHJvamVj",
            "dEhlYWRDb21tYW5kLnByb3RvGiRnb29nbGUvcHJvdG9idWYvY3NoYXJwX29wdGlvbnMucHJvdG8i8i8KB01l",
            "c3NhZ2USJwoEdHlwZRgBIAIoDjIZLm02cGIuTWVzc2FnZS5NZXNzYWdlVHlwZRIeCgptZXNzYWdlX2lkGAIg",
            "AigLMgoubTZwYi5HdWlkEhcKDHNlcXVlbmNlX251bRgDIAEoDToBMBInChNyZXBseV90b19tZXNzYWdlX2lk",
            "GAQgASgLMgoubTZwYi5HdWlkEhUKDXB1Yl9zdWJfdG9waWMYBSABKAkSOwoGc3RhdHVzGAogASgOMhsubTZw",
            "Yi5NZXNzYWdlLk1lc3NhZ2VTdGF0dXM6DlNUQVRVU19VTktOT1dOEhQKDGVycm9yX3N0cmluZxgLIAEoCRIe",
            "CgpzZXNzaW9uX2lkGAwgASgLMgoubTZwYi5HdWlkEiwKDm1zZ19kaWFnbm9zdGljGFogASgLMhQubTZwYi5N",
            "c2dfRGlhZ25vc3RpYxIqCg1tc2dfaGVhcnRiZWF0GFsgASgLMhMubTZwYi5Nc2dfSGVhcnRiZWF0Eh4KB21z",
            "Z19hY2sYXCABKAsyDS5tNnBiLk1zZ19BY2sSOQoVbXNnX2Nvbm5lY3Rpb25fc3RhdHVzGF0gASgLMhoubTZw",
            "Yi5Nc2dfQ29ubmVjdGlvblN0YXR1cxI9Chdtc2dfY2hhbmdlX3N1YnNjcmlwdGlvbhheIAEoCzIcLm02cGIu",
            "TXNnX0NoYW5nZVN1YnNjcmlwdGlvbhIqCg1tc2dfcmVjb25uZWN0GF8gASgLMhMubTZwYi5Nc2dfUmVjb25u",
            "ZWN0EiIKCW1zZ19sb2dpbhhkIAEoCzIPLm02cGIuTXNnX0xvZ2luEi0KD21zZ19sb2dpbl9yZXBseRhlIAEo",
            "CzIULm02cGIuTXNnX0xvZ2luUmVwbHkSJAoKbXNnX2xvZ291dBhmIAEoCzIQLm02cGIuTXNnX0xvZ291dBI3",
            "ChRtc2dfbWF0ZXJpYWxfY2F0YWxvZxhnIAEoCzIZLm02cGIuTXNnX01hdGVyaWFsQ2F0YWxvZxIxChFtc2df",
            "bWF0ZXJpYWxfaW5mbxhoIAEoCzIWLm02cGIuTXNnX01hdGVyaWFsSW5mbxIgCghtc2dfaW5mbxhpIAEoCzIO",
            "Lm02cGIuTXNnX0luZm8SPwoYbXNnX2NvbGxhYm9yYXRpb25fc3RhdHVzGGogASgLMh0ubTZwYi5Nc2dfQ29s",
            "bGFib3JhdGlvblN0YXR1cxIxChFtc2dfaW1hZ2VfY2F0YWxvZxhrIAEoCzIWLm02cGIuTXNnX0ltYWdlQ2F0",
            "YWxvZxIxChFtc2dfaW1hZ2VfdXBkYXRlZBhsIAEoCzIWLm02cGIuTXNnX0ltYWdlVXBkYXRlZBItChFtc2df",
            "cmVuZGVyX3N0YXR1cxhtIAEoCzISLm02cGIuUmVuZGVyU3RhdHVzEkAKGW1zZ190ZXh0dXJlX3ByZXZpZXdf",
            "aW1hZ2UYbiABKAsyHS5tNnBiLk1zZ19UZXh0dXJlUHJldmlld0ltYWdlEjgKFW1zZ19zY2VuZV9ncmFwaF9k",
            "aWZmcxhvIAEoCzIZLm02cGIuTXNnX1NjZW5lR3JhcGhEaWZmcxIvChBtc2dfcmV2aXRfcGx1Z2luGHAgASgL",
            "MhUubTZwYi5Nc2dfUmV2aXRQbHVnaW4SLQoPbXNnX3NjZW5lX2dyYXBoGHEgASgLMhQubTZwYi5Nc2dfU2Nl",
            "bmVHcmFwaBIzChJtc2dfcmVuZGVyX3JlcXVlc3QYcyABKAsyFy5tNnBiLk1zZ19SZW5kZXJSZXF1ZXN0Ej4K",
            "GG1zZ19wcm94eV9vYmplY3RfY2F0YWxvZxh0IAEoCzIcLm02cGIuTXNnX1Byb3h5T2JqZWN0Q2F0YWxvZxI+",
            "Chhtc2dfcmVuZGVyX3JlcXVlc3RfcmVwbHkYdSABKAsyHC5tNnBiLk1zZ19SZW5kZXJSZXF1ZXN0UmVwbHkS",
            "MQoRbXNnX3NlbGVjdF9vYmplY3QYdiABKAsyFi5tNnBiLk1zZ19TZWxlY3RPYmplY3QSQgoabXNnX3ZpZXdf",
            "ZGVwZW5kZW50X3N0cm9rZXMYdyABKAsyHi5tNnBiLk1zZ19WaWV3RGVwZW5kZW50U3Ryb2tlcxJBChptc2df",
            "b2JqZWN0X2NlbnRlcl9pbWFnZV94eRh4IAEoCzIdLm02cGIuTXNnX09iamVjdENlbnRlckltYWdlWFkSRAoT",
            "bXNnX3BtX2l0ZW1fY2F0YWxvZxh5IAEoCzInLm02cGIuTXNnX1BlcnNpc3RlbmNlTWFuYWdlckl0ZW1DYXRh",
            "bG9nElUKHG1zZ19wbV9pdGVtX3RyYW5zZmVyX3JlcXVlc3QYeiABKAsyLy5tNnBiLk1zZ19QZXJzaXN0ZW5j",
            "ZU1hbmFnZXJJdGVtVHJhbnNmZXJSZXF1ZXN0ElEKGm1zZ19wbV9pdGVtX3RyYW5zZmVyX3JlcGx5GHsgASgL",
            "Mi0ubTZwYi5Nc2dfUGVyc2lzdGVuY2VNYW5hZ2VySXRlbVRyYW5zZmVyUmVwbHkSOAoVbXNnX2VkaXRfdXNl",
            "cl9hY2NvdW50GHwgASgLMhkubTZwYi5Nc2dfRWRpdFVzZXJBY2NvdW50Ek8KIW1zZ19yZXF1ZXN0X3RyYW5z",
            "ZmVyX21hbmFnZXJfc3luYxh+IAEoCzIkLm02cGIuTXNnX1JlcXVlc3RUcmFuc2Zlck1hbmFnZXJTeW5jEksK",
            "H21zZ19zdWJtaXRfYWNjZXNzX3Njb3BlX2NvbW1hbmQYfyABKAsyIi5tNnBiLk1zZ19TdWJtaXRBY2Nlc3NT",
            "Y29wZUNvbW1hbmQSTgogbXNnX2FjY2Vzc19zY29wZV9jb21tYW5kX2NhdGFsb2cYgAEgASgLMiMubTZwYi5N",
            "c2dfQWNjZXNzU2NvcGVDb21tYW5kQ2F0YWxvZxJjCiNtc2dfcG1faXRlbV90cmFuc2Zlcl9wcmlvcml0eV9v",
            "cmRlchiBASABKAsyNS5tNnBiLk1zZ19QZXJzaXN0ZW5jZU1hbmFnZXJJdGVtVHJhbnNmZXJQcmlvcml0eU9y",
            "ZGVyEikKDG1zZ190cmFuc2ZlchiCASABKAsyEi5tNnBiLk1zZ19UcmFuc2ZlchIlCgptc2dfYWNjZXNzGIMB",
            "IAEoCzIQLm02cGIuTXNnX0FjY2VzcxIjCgltc2dfbGFiZWwYhAEgASgLMg8ubTZwYi5Nc2dfTGFiZWwSKwoN",
            "bXNnX3N1YnNjcmliZRiFASABKAsyEy5tNnBiLk1zZ19TdWJzY3JpYmUSJwoLbXNnX2FyY2hpdmUYhgEgASgL",
            "MhEubTZwYi5Nc2dfQXJjaGl2ZRInCgttc2dfcHJvamVjdBiHASABKAsyES5tNnBiLk1zZ19Qcm9qZWN0EikK",
            "DG1zZ19nZW9tZXRyeRiIASABKAsyEi5tNnBiLk1zZ19HZW9tZXRyeRIlCgptc2dfcmVjb3JkGIkBIAEoCzIQ",
            "Lm02cGIuTXNnX1JlY29yZBIpCgxtc2dfd29ya2Zsb3cYigEgASgLMhIubTZwYi5Nc2dfV29ya2Zsb3cSLgoP",
            "bXNnX3NlbnNvcl9kYXRhGMgBIAEoCzIULm02cGIuTXNnX1NlbnNvckRhdGESPQoXbXNnX3NlbnNvcl9kYXRh",
            "X3JlcXVlc3QYyQEgASgLMhsubTZwYi5Nc2dfU2Vuc29yRGF0YVJlcXVlc3QSOgoVbXNnX3NlbnNvcl9kZXNj",
            "cmlwdG9yGMoBIAEoCzIaLm02cGIuTXNnX1NlbnNvckRlc2NyaXB0b3ISSQodbXNnX3NlbnNvcl9kZXNjcmlw",
            "dG9yX3JlcXVlc3QYywEgASgLMiEubTZwYi5Nc2dfU2Vuc29yRGVzY3JpcHRvclJlcXVlc3QSMgoRbXNnX3Bv",
            "bGxpbmdfZ3JvdXAYzAEgASgLMhYubTZwYi5Nc2dfUG9sbGluZ0dyb3VwEkEKGW1zZ19wb2xsaW5nX2dyb3Vw",
            "X3JlcXVlc3QYzQEgASgLMh0ubTZwYi5Nc2dfUG9sbGluZ0dyb3VwUmVxdWVzdBIsCg5tc2dfdHJhY2tfc2Nh",
            "bhjSASABKAsyEy5tNnBiLk1zZ19UcmFja1NjYW4SPwoYbXNnX3JlY29yZF9xdWVyeV9yZXF1ZXN0GKwCIAEo",
            "CzIcLm02cGIuTXNnX1JlY29yZFF1ZXJ5UmVxdWVzdBJBChltc2dfcmVjb3JkX3F1ZXJ5X3Jlc3BvbnNlGK0C",
            "IAEoCzIdLm02cGIuTXNnX1JlY29yZFF1ZXJ5UmVzcG9uc2USSAodbXNnX3JlY29yZF90YWJsZV9saXN0X3Jl",
            "cXVlc3QYrgIgASgLMiAubTZwYi5Nc2dfUmVjb3JkVGFibGVMaXN0UmVxdWVzdBJKCh5tc2dfcmVjb3JkX3Rh",
            "YmxlX2xpc3RfcmVzcG9uc2UYrwIgASgLMiEubTZwYi5Nc2dfUmVjb3JkVGFibGVMaXN0UmVzcG9uc2USNgoT",
            "bXNnX3B1Ymxpc2hfcmVxdWVzdBi2AiABKAsyGC5tNnBiLk1zZ19QdWJsaXNoUmVxdWVzdBI4ChRtc2dfcHVi",
            "bGlzaF9yZXNwb25zZRi3AiABKAsyGS5tNnBiLk1zZ19QdWJsaXNoUmVzcG9uc2USNAoSbXNnX3B1Ymxpc2hf",
            "bm90aWZ5GLgCIAEoCzIXLm02cGIuTXNnX1B1Ymxpc2hOb3RpZnkSOgoVbXNnX3B1Ymxpc2hfcHJvY2Vzc2Vk",
            "GLkCIAEoCzIaLm02cGIuTXNnX1B1Ymxpc2hQcm9jZXNzZWQSPQoXbXNnX2dldF9wcm9qZWN0X3JlcXVlc3QY",
            "wAIgASgLMhsubTZwYi5Nc2dfR2V0UHJvamVjdFJlcXVlc3QSPwoYbXNnX2dldF9wcm9qZWN0X3Jlc3BvbnNl",
            "GMECIAEoCzIcLm02cGIuTXNnX0dldFByb2plY3RSZXNwb25zZRIwChJtc2dfcGRmX2Fubm90YXRpb24Y1AIg",
            "ASgLMhMubTZwYi5QREZBbm5vdGF0aW9uEj4KGG1zZ19nZXRfdGFnX2luZm9fcmVxdWVzdBjeAiABKAsyGy5t",
            "NnBiLk1zZ19HZXRUYWdJbmZvUmVxdWVzdBJAChltc2dfZ2V0X3RhZ19pbmZvX3Jlc3BvbnNlGN8CIAEoCzIc",
            "Lm02cGIuTXNnX0dldFRhZ0luZm9SZXNwb25zZRJEChptc2dfYXV0aGVudGljYXRpb25fcmVxdWVzdBiQAyAB",
            "KAsyHy5tNnBiLk1zZ19BdXRoZW50aWNhdGlvblJlcXVlc3QSRgobbXNnX2F1dGhlbnRpY2F0aW9uX3Jlc3Bv",
            "bnNlGJEDIAEoCzIgLm02cGIuTXNnX0F1dGhlbnRpY2F0aW9uUmVzcG9uc2USOgoVbXNnX2F1dGhMb2dpbl9y",
            "ZXF1ZXN0GJIDIAEoCzIaLm02cGIuTXNnX0F1dGhMb2dpblJlcXVlc3QSPAoWbXNnX2F1dGhMb2dpbl9yZXNw",
            "b25zZRiTAyABKAsyGy5tNnBiLk1zZ19BdXRoTG9naW5SZXNwb25zZRIlCgptc2dfc25pdGNoGPQDIAEoCzIQ",
            "Lm02cGIuTXNnX1NuaXRjaBIUCgttc2dfZ2VuZXJpYxjoByABKAwing4KC01lc3NhZ2VUeXBlEgsKB1VOS05P",
            "V04QABISCg5NU0dfRElBR05PU1RJQxBaEhEKDU1TR19IRUFSVEJFQVQQWxILCgdNU0dfQUNLEFwSGQoVTVNH",
            "X0NPTk5FQ1RJT05fU1RBVFVTEF0SGwoXTVNHX0NIQU5HRV9TVUJTQ1JJUFRJT04QXhIRCg1NU0dfUkVDT05O",
            "RUNUEF8SDQoJTVNHX0xPR0lOEGQSEwoPTVNHX0xPR0lOX1JFUExZEGUSDgoKTVNHX0xPR09VVBBmEhgKFE1T",
            "R19NQVRFUklBTF9DQVRBTE9HEGcSFQoRTVNHX01BVEVSSUFMX0lORk8QaBIMCghNU0dfSU5GTxBpEhwKGE1T",
            "R19DT0xMQUJPUkFUSU9OX1NUQVRVUxBqEhUKEU1TR19JTUFHRV9DQVRBTE9HEGsSFQoRTVNHX0lNQUdFX1VQ",
            "REFURUQQbBIVChFNU0dfUkVOREVSX1NUQVRVUxBtEh0KGU1TR19URVhUVVJFX1BSRVZJRVdfSU1BR0UQbhIZ",
            "ChVNU0dfU0NFTkVfR1JBUEhfRElGRlMQbxIUChBNU0dfUkVWSVRfUExVR0lOEHASEwoPTVNHX1NDRU5FX0dS",
            "QVBIEHESFgoSTVNHX1JFTkRFUl9SRVFVRVNUEHMSHAoYTVNHX1BST1hZX09CSkVDVF9DQVRBTE9HEHQSHAoY",
            "TVNHX1JFTkRFUl9SRVFVRVNUX1JFUExZEHUSFQoRTVNHX1NFTEVDVF9PQkpFQ1QQdhIeChpNU0dfVklFV19E",
            "RVBFTkRFTlRfU1RST0tFUxB3Eh4KGk1TR19PQkpFQ1RfQ0VOVEVSX0lNQUdFX1hZEHgSFwoTTVNHX1BNX0lU",
            "RU1fQ0FUQUxPRxB5EiAKHE1TR19QTV9JVEVNX1RSQU5TRkVSX1JFUVVFU1QQehIeChpNU0dfUE1fSVRFTV9U",
            "UkFOU0ZFUl9SRVBMWRB7EhkKFU1TR19FRElUX1VTRVJfQUNDT1VOVBB8EiUKIU1TR19SRVFVRVNUX1RSQU5T",
            "RkVSX01BTkFHRVJfU1lOQxB+EiMKH01TR19TVUJNSVRfQUNDRVNTX1NDT1BFX0NPTU1BTkQQfxIlCiBNU0df",
            "QUNDRVNTX1NDT1BFX0NPTU1BTkRfQ0FUQUxPRxCAARIoCiNNU0dfUE1fSVRFTV9UUkFOU0ZFUl9QUklPUklU",
            "WV9PUkRFUhCBARIRCgxNU0dfVFJBTlNGRVIQggESDwoKTVNHX0FDQ0VTUxCDARIOCglNU0dfTEFCRUwQhAES",
            "EgoNTVNHX1NVQlNDUklCRRCFARIQCgtNU0dfQVJDSElWRRCGARIQCgtNU0dfUFJPSkVDVBCHARIRCgxNU0df",
            "R0VPTUVUUlkQiAESDwoKTVNHX1JFQ09SRBCJARIRCgxNU0dfV09SS0ZMT1cQigESFAoPTVNHX1NFTlNPUl9E",
            "QVRBEMgBEhwKF01TR19TRU5TT1JfREFUQV9SRVFVRVNUEMkBEhoKFU1TR19TRU5TT1JfREVTQ1JJUFRPUhDK",
            "ARIiCh1NU0dfU0VOU09SX0RFU0NSSVBUT1JfUkVRVUVTVBDLARIWChFNU0dfUE9MTElOR19HUk9VUBDMARIe",
            "ChlNU0dfUE9MTElOR19HUk9VUF9SRVFVRVNUEM0BEhMKDk1TR19UUkFDS19TQ0FOENIBEh0KGE1TR19SRUNP",
            "UkRfUVVFUllfUkVRVUVTVBCsAhIeChlNU0dfUkVDT1JEX1FVRVJZX1JFU1BPTlNFEK0CEiIKHU1TR19SRUNP",
            "UkRfVEFCTEVfTElTVF9SRVFVRVNUEK4CEiMKHk1TR19SRUNPUkRfVEFCTEVfTElTVF9SRVNQT05TRRCvAhIY",
            "ChNNU0dfUFVCTElTSF9SRVFVRVNUELYCEhkKFE1TR19QVUJMSVNIX1JFU1BPTlNFELcCEhcKEk1TR19QVUJM",
            "SVNIX05PVElGWRC4AhIaChVNU0dfUFVCTElTSF9QUk9DRVNTRUQQuQISHAoXTVNHX0dFVF9QUk9KRUNUX1JF",
            "UVVFU1QQwAISHQoYTVNHX0dFVF9QUk9KRUNUX1JFU1BPTlNFEMECEhcKEk1TR19QREZfQU5OT1RBVElPThDU",
            "AhIdChhNU0dfR0VUX1RBR19JTkZPX1JFUVVFU1QQ3gISHgoZTVNHX0dFVF9UQUdfSU5GT19SRVNQT05TRRDf",
            "AhIfChpNU0dfQVVUSEVOVElDQVRJT05fUkVRVUVTVBCQAxIgChtNU0dfQVVUSEVOVElDQVRJT05fUkVTUE9O",
            "U0UQkQMSGwoWTVNHX0FVVEhfTE9HSU5fUkVRVUVTVBCSAxIcChdNU0dfQVVUSF9MT0dJTl9SRVNQT05TRRCT",
            "AxIPCgpNU0dfU05JVENIEPQDEhAKC01TR19HRU5FUklDEOgHImcKDU1lc3NhZ2VTdGF0dXMSEgoOU1RBVFVT",
            "X1VOS05PV04QABIbChdTVEFUVVNfUEVORElOR19ERUxJVkVSWRABEhMKD1NUQVRVU19DT01QTEVURRACEhAK",
            "DFNUQVRVU19FUlJPUhADInkKDU1lc3NhZ2VCdW5kbGUSHgoHbWVzc2FnZRgBIAMoCzINLm02cGIuTWVzc2Fn",
            "ZRIjChRzZW5kZXJfZGlzY29ubmVjdGluZxgCIAEoCDoFZmFsc2USIwoPYm9ndXNfYnVuZGxlX2lkGGMgASgL",
            "MgoubTZwYi5HdWlkIiAKDU1zZ19IZWFydGJlYXQSDwoEY29kZRgBIAEoBToBMCJYCgdNc2dfQWNrEiAKFXJl",
            "cGx5X3RvX3NlcXVlbmNlX251bRgBIAEoDToBMBIVCgdzdWNjZXNzGAIgASgIOgR0cnVlEhQKDGVycm9yX3N0",
            "cmluZxgDIAEoCSI0ChRNc2dfQ29ubmVjdGlvblN0YXR1cxIcCg1kaXNjb25uZWN0aW5nGAEgASgIOgVmYWxz",
            "ZSLMAQoWTXNnX0NoYW5nZVN1YnNjcmlwdGlvbhJOCgR0eXBlGAEgASgOMjMubTZwYi5Nc2dfQ2hhbmdlU3Vi",
            "c2NyaXB0aW9uLlN1YnNjcmlwdGlvbkNoYW5nZVR5cGU6C1VOU1BFQ0lGSUVEEhcKDXB1Yl9zdWJfdG9waWMY",
            "AiABKAk6ACJJChZTdWJzY3JpcHRpb25DaGFuZ2VUeXBlEg8KC1VOU1BFQ0lGSUVEEAASDQoJU1VCU0NSSUJF",
            "EAESDwoLVU5TVUJTQ1JJQkUQAiLPAQoOTXNnX0RpYWdub3N0aWMSPQoEdHlwZRgBIAEoDjIdLm02cGIuTXNn",
            "X0RpYWdub3N0aWMuRGlhZ1R5cGU6EERJQUdfVU5TUEVDSUZJRUQSMAoObWVzc2FnZV9zdHJpbmcYAiABKAk6",
            "GGVtcHR5IGRpYWdub3N0aWMgbWVzc2FnZRIUCglhZGRfZGVsYXkYZCABKAU6ATASFAoJbnVtX2VjaG9zGGUg",
            "ASgFOgEwIiAKCERpYWdUeXBlEhQKEERJQUdfVU5TUEVDSUZJRUQQAEIxChJjb20ubV9zaXgucHJvdG9idWZC",
            "Ck1lc3NhZ2VfcGJIAcI+DBIKTWVzc2FnZV9wYg=="));
      // The library invokes this callback with the built and cross-linked root. It runs inside
      // InternalBuildGeneratedFileFrom, so everything it assigns is in place before the static
      // constructor returns. The registry it returns is what the library uses to resolve
      // extensions found in the descriptor's options.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Stored first because the following lines reach MessageTypes through the Descriptor
        // property. If this line came later, that property would still return null and the first
        // index would throw NullReferenceException.
        descriptor = root;
        // Positions in MessageTypes follow the order of top-level messages in the serialized data,
        // 0 to 6 here. An index that does not match the class named in the table's type arguments
        // would bind that class's accessors to another message's fields.
        internal__static_m6pb_Message__Descriptor = Descriptor.MessageTypes[0];
        // The name array is matched to the descriptor's fields by position: index 0 is Type, 1 is
        // MessageId, and so on through index 76, MsgGeneric, for 77 names in all. The first eight
        // cover routing and status values such as SequenceNum, Status and SessionId, and the rest
        // cover the optional payloads. Adding, removing or reordering a field in the descriptor
        // needs the same change here, or a name lands on the wrong field.
        internal__static_m6pb_Message__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Message, global::lanravan.Message.Builder>(internal__static_m6pb_Message__Descriptor,
                new string[] { "Type", "MessageId", "SequenceNum", "ReplyToMessageId", "PubSubTopic", "Status", "ErrorString", "SessionId", "MsgDiagnostic", "MsgHeartbeat", "MsgAck", "MsgConnectionStatus", "MsgChangeSubscription", "MsgReconnect", "MsgLogin", "MsgLoginReply", "MsgLogout", "MsgMaterialCatalog", "MsgMaterialInfo", "MsgInfo", "MsgCollaborationStatus", "MsgImageCatalog", "MsgImageUpdated", "MsgRenderStatus", "MsgTexturePreviewImage", "MsgSceneGraphDiffs", "MsgRevitPlugin", "MsgSceneGraph", "MsgRenderRequest", "MsgProxyObjectCatalog", "MsgRenderRequestReply", "MsgSelectObject", "MsgViewDependentStrokes", "MsgObjectCenterImageXy", "MsgPmItemCatalog", "MsgPmItemTransferRequest", "MsgPmItemTransferReply", "MsgEditUserAccount", "MsgRequestTransferManagerSync", "MsgSubmitAccessScopeCommand", "MsgAccessScopeCommandCatalog", "MsgPmItemTransferPriorityOrder", "MsgTransfer", "MsgAccess", "MsgLabel", "MsgSubscribe", "MsgArchive", "MsgProject", "MsgGeometry", "MsgRecord", "MsgWorkflow", "MsgSensorData", "MsgSensorDataRequest", "MsgSensorDescriptor", "MsgSensorDescriptorRequest", "MsgPollingGroup", "MsgPollingGroupRequest", "MsgTrackScan", "MsgRecordQueryRequest", "MsgRecordQueryResponse", "MsgRecordTableListRequest", "MsgRecordTableListResponse", "MsgPublishRequest", "MsgPublishResponse", "MsgPublishNotify", "MsgPublishProcessed", "MsgGetProjectRequest", "MsgGetProjectResponse", "MsgPdfAnnotation", "MsgGetTagInfoRequest", "MsgGetTagInfoResponse", "MsgAuthenticationRequest", "MsgAuthenticationResponse", "MsgAuthLoginRequest", "MsgAuthLoginResponse", "MsgSnitch", "MsgGeneric", });
        // MessageBundle table at position 1: index 0 is Message, 1 is SenderDisconnecting and 2 is
        // BogusBundleId.
        internal__static_m6pb_MessageBundle__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_MessageBundle__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.MessageBundle, global::lanravan.MessageBundle.Builder>(internal__static_m6pb_MessageBundle__Descriptor,
                new string[] { "Message", "SenderDisconnecting", "BogusBundleId", });
        // Msg_Heartbeat at position 2 has one name, so the array has length one; the trailing
        // comma adds no element.
        internal__static_m6pb_Msg_Heartbeat__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_Msg_Heartbeat__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Heartbeat, global::lanravan.Msg_Heartbeat.Builder>(internal__static_m6pb_Msg_Heartbeat__Descriptor,
                new string[] { "Code", });
        // Msg_Ack at position 3, with its three names in field order: 0 ReplyToSequenceNum, 1
        // Success, 2 ErrorString.
        internal__static_m6pb_Msg_Ack__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_Msg_Ack__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Ack, global::lanravan.Msg_Ack.Builder>(internal__static_m6pb_Msg_Ack__Descriptor,
                new string[] { "ReplyToSequenceNum", "Success", "ErrorString", });
        // Msg_ConnectionStatus at position 4, whose only field, Disconnecting, is index 0.
        internal__static_m6pb_Msg_ConnectionStatus__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_Msg_ConnectionStatus__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_ConnectionStatus, global::lanravan.Msg_ConnectionStatus.Builder>(internal__static_m6pb_Msg_ConnectionStatus__Descriptor,
                new string[] { "Disconnecting", });
        // Msg_ChangeSubscription at position 5: index 0 is Type and index 1 is PubSubTopic.
        internal__static_m6pb_Msg_ChangeSubscription__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_Msg_ChangeSubscription__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_ChangeSubscription, global::lanravan.Msg_ChangeSubscription.Builder>(internal__static_m6pb_Msg_ChangeSubscription__Descriptor,
                new string[] { "Type", "PubSubTopic", });
        // Msg_Diagnostic at position 6 closes the sequence. With seven types bound, indices 0
        // through 6 are each used once and none past 6.
        internal__static_m6pb_Msg_Diagnostic__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_Msg_Diagnostic__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Diagnostic, global::lanravan.Msg_Diagnostic.Builder>(internal__static_m6pb_Msg_Diagnostic__Descriptor,
                new string[] { "Type", "MessageString", "AddDelay", "NumEchos", });
        // A fresh registry is created for each build. This class's own registration and every
        // dependency's registration are added to it before it is handed back.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Adds nothing, since this class's registration method has an empty body.
        RegisterAllExtensions(registry);
        // These registrations name the same files, in the same order, as the dependency array
        // passed to InternalBuildGeneratedFileFrom. A file added to one list needs adding to the
        // other so that its extensions can be resolved.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Login_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Logout_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_MaterialInfo_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_MaterialCatalog_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Info_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_CollaborationStatus_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_ImageCatalog_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_ImageUpdated_pb.RegisterAllExtensions(registry);
        global::lanravan.RenderStatus_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_TexturePreviewImage_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_SceneGraph_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_SceneGraphDiffs_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_RevitPlugin_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_RenderRequest_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_ProxyObjectCatalog_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_PersistenceManagerItemCatalog_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_PersistenceManagerItemTransfer_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_EditUserAccount_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_SensorData_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_SensorDataRequest_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_PollingGroup_pb.RegisterAllExtensions(registry);
        global::lanravan.AccessScopeCommand_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_TrackScan_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_RecordQuery_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Publish_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_GetProject_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Archive_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_GetTagInfo_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Transfer_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Access_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Label_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Snitch_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Subscribe_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Project_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Geometry_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Workflow_pb.RegisterAllExtensions(registry);
        global::lanravan.Authentication_pb.RegisterAllExtensions(registry);
        global::lanravan.PDFAnnotation_pb.RegisterAllExtensions(registry);
        global::lanravan.ProjectHeadCommand_pb.RegisterAllExtensions(registry);
        // CSharpOptions is registered last, matching the final entry in the dependency array. Any
        // C#-specific option extensions in these descriptors are then read as extensions instead
        // of being kept as unknown fields.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        // The filled registry goes back to the library, which uses it while completing the root
        // descriptor.
        return registry;
      };
      // Parses descriptorData, links it to the 41 dependency descriptors (40 from this namespace
      // plus CSharpOptions), then calls assigner. Reading each dependency's Descriptor property
      // first runs that class's static initialisation, so dependencies are built before this file.
      // The array must name the same files, in the same order, as the dependency list inside the
      // serialized data, or the build fails.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, 
          global::lanravan.Msg_Login_pb.Descriptor, 
          global::lanravan.Msg_Logout_pb.Descriptor, 
          global::lanravan.Msg_MaterialInfo_pb.Descriptor, 
          global::lanravan.Msg_MaterialCatalog_pb.Descriptor, 
          global::lanravan.Msg_Info_pb.Descriptor, 
          global::lanravan.Msg_CollaborationStatus_pb.Descriptor, 
          global::lanravan.Msg_ImageCatalog_pb.Descriptor, 
          global::lanravan.Msg_ImageUpdated_pb.Descriptor, 
          global::lanravan.RenderStatus_pb.Descriptor, 
          global::lanravan.Msg_TexturePreviewImage_pb.Descriptor, 
          global::lanravan.Msg_SceneGraph_pb.Descriptor, 
          global::lanravan.Msg_SceneGraphDiffs_pb.Descriptor, 
          global::lanravan.Msg_RevitPlugin_pb.Descriptor, 
          global::lanravan.Msg_RenderRequest_pb.Descriptor, 
          global::lanravan.Msg_ProxyObjectCatalog_pb.Descriptor, 
          global::lanravan.Msg_PersistenceManagerItemCatalog_pb.Descriptor, 
          global::lanravan.Msg_PersistenceManagerItemTransfer_pb.Descriptor, 
          global::lanravan.Msg_EditUserAccount_pb.Descriptor, 
          global::lanravan.Msg_SensorData_pb.Descriptor, 
          global::lanravan.Msg_SensorDataRequest_pb.Descriptor, 
          global::lanravan.Msg_PollingGroup_pb.Descriptor, 
          global::lanravan.AccessScopeCommand_pb.Descriptor, 
          global::lanravan.Msg_TrackScan_pb.Descriptor, 
          global::lanravan.Msg_RecordQuery_pb.Descriptor, 
          global::lanravan.Msg_Publish_pb.Descriptor, 
          global::lanravan.Msg_GetProject_pb.Descriptor, 
          global::lanravan.Msg_Archive_pb.Descriptor, 
          global::lanravan.Msg_GetTagInfo_pb.Descriptor, 
          global::lanravan.Msg_Transfer_pb.Descriptor, 
          global::lanravan.Msg_Access_pb.Descriptor, 
          global::lanravan.Msg_Label_pb.Descriptor, 
          global::lanravan.Msg_Snitch_pb.Descriptor, 
          global::lanravan.Msg_Subscribe_pb.Descriptor, 
          global::lanravan.Msg_Project_pb.Descriptor, 
          global::lanravan.Msg_Geometry_pb.Descriptor, 
          global::lanravan.Msg_Workflow_pb.Descriptor, 
          global::lanravan.Authentication_pb.Descriptor, 
          global::lanravan.PDFAnnotation_pb.Descriptor, 
          global::lanravan.ProjectHeadCommand_pb.Descriptor, 
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
}

#endregion Designer generated code
