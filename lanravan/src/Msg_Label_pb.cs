/*
 * Builds, once per process, the protocol buffers file descriptor for the label messages, along
 * with the per-message descriptors and field accessor tables the message classes use for
 * reflective field access. The static constructor decodes an embedded serialized descriptor and
 * passes it to the library together with the descriptors of the files it depends on, the Guid
 * messages and the C# options. The library then calls back into a delegate. That delegate stores
 * the finished root descriptor, picks six message descriptors out by position, binds each one to a
 * list of property names, and returns an extension registry. All of this state lives in static
 * fields that are only filled once that callback has run.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
    /// <summary>
    /// Static holder whose only job is to expose the shared descriptor and the internal lookup
    /// tables for the label messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
    public static class Msg_Label_pb {
        #region Static variables
        /// <summary>
        /// These fields are internal so the message classes in this namespace can reach their own
        /// descriptor and accessor table. Each stays null until the static constructor's callback
        /// assigns it.
        /// </summary>
        internal static pbd::MessageDescriptor internal__static_m6pb_Msg_Label__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Label, global::lanravan.Msg_Label.Builder> internal__static_m6pb_Msg_Label__FieldAccessorTable;
        internal static pbd::MessageDescriptor internal__static_m6pb_CreateLabelsRequest__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateLabelsRequest, global::lanravan.CreateLabelsRequest.Builder> internal__static_m6pb_CreateLabelsRequest__FieldAccessorTable;
        internal static pbd::MessageDescriptor internal__static_m6pb_CreateLabelsResponse__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateLabelsResponse, global::lanravan.CreateLabelsResponse.Builder> internal__static_m6pb_CreateLabelsResponse__FieldAccessorTable;
        internal static pbd::MessageDescriptor internal__static_m6pb_QueryLabelsRequest__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.QueryLabelsRequest, global::lanravan.QueryLabelsRequest.Builder> internal__static_m6pb_QueryLabelsRequest__FieldAccessorTable;
        internal static pbd::MessageDescriptor internal__static_m6pb_QueryLabelsResponse__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.QueryLabelsResponse, global::lanravan.QueryLabelsResponse.Builder> internal__static_m6pb_QueryLabelsResponse__FieldAccessorTable;
        internal static pbd::MessageDescriptor internal__static_m6pb_Label__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Label, global::lanravan.Label.Builder> internal__static_m6pb_Label__FieldAccessorTable;
        #endregion
        #region Descriptor
        /// <summary>
        /// Reading this property runs the static constructor first, because C# runs it before the
        /// first static member access. Callers therefore get the built descriptor, not null.
        /// </summary>
        public static pbd::FileDescriptor Descriptor {
            get { return descriptor; }
        }
        private static pbd::FileDescriptor descriptor;

        /// <summary>
        /// Runs exactly once. Every later lookup relies on the fields it sets, so nothing here may
        /// read those fields before the callback has assigned them.
        /// </summary>
        static Msg_Label_pb() {
            // Serialized descriptor for the whole file. The message order inside it fixes the
            // indices used by the callback below.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                  "Cg9Nc2dfTGFiZWwucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aJGdvb2dsZS9w" +
                  "cm90b2J1Zi9jc2hhcnBfb3B0aW9ucy5wcm90byKpAwoJTXNnX0xhYmVsEjQK" +
                  "DmxhYmVsX21zZ190eXBlGAEgAigOMhwubTZwYi5Nc2dfTGFiZWwuTGFiZWxN" +
                  "c2dUeXBlEjgKFWNyZWF0ZV9sYWJlbHNfcmVxdWVzdBhlIAEoCzIZLm02cGIu" +
                  "Q3JlYXRlTGFiZWxzUmVxdWVzdBI6ChZjcmVhdGVfbGFiZWxzX3Jlc3BvbnNl" +
                  "GGYgASgLMhoubTZwYi5DcmVhdGVMYWJlbHNSZXNwb25zZRI3ChRxdWVyeV9s" +
                  "YWJlbHNfcmVxdWVzdBjJASABKAsyGC5tNnBiLlF1ZXJ5TGFiZWxzUmVxdWVz" +
                  "dBI5ChVxdWVyeV9sYWJlbHNfcmVzcG9uc2UYygEgASgLMhkubTZwYi5RdWVy" +
                  "eUxhYmVsc1Jlc3BvbnNlInwKDExhYmVsTXNnVHlwZRIZChVDUkVBVEVfTEFC" +
                  "RUxTX1JFUVVFU1QQZRIaChZDUkVBVEVfTEFCRUxTX1JFU1BPTlNFEGYSGQoU" +
                  "UVVFUllfTEFCRUxTX1JFUVVFU1QQyQESGgoVUVVFUllfTEFCRUxTX1JFU1BP" +
                  "TlNFEMoBIo8BChNDcmVhdGVMYWJlbHNSZXF1ZXN0Eh4KCnJlcXVlc3RfaWQY" +
                  "ASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgCIAIoCzIKLm02cGIu" +
                  "R3VpZBIOCgZwcmVmaXgYAyACKAkSGAoEZ3VpZBgEIAMoCzIKLm02cGIuR3Vp" +
                  "ZBIOCgZwYWRfdG8YBSABKAUiUgoUQ3JlYXRlTGFiZWxzUmVzcG9uc2USHgoK" +
                  "cmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIaCgVsYWJlbBgCIAMoCzIL" +
                  "Lm02cGIuTGFiZWwiaAoSUXVlcnlMYWJlbHNSZXF1ZXN0Eh4KCnJlcXVlc3Rf" +
                  "aWQYASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgCIAIoCzIKLm02" +
                  "cGIuR3VpZBISCgpsYWJlbF9uYW1lGAMgAygJIlEKE1F1ZXJ5TGFiZWxzUmVz" +
                  "cG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIaCgVsYWJl" +
                  "bBgCIAMoCzILLm02cGIuTGFiZWwiLwoFTGFiZWwSDAoEbmFtZRgBIAIoCRIY" +
                  "CgRndWlkGAIgAigLMgoubTZwYi5HdWlkQjUKEmNvbS5tX3NpeC5wcm90b2J1" +
                  "ZkIMTXNnX0xhYmVsX3BiSAHCPg4SDE1zZ19MYWJlbF9wYg==");
            // The library invokes this with the root descriptor after the dependencies are linked.
            // The first line must store it, because every following line reads it back through the
            // Descriptor property.
            pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
                descriptor = root;
                // Positions 0 to 5 must follow the order of message types in the embedded data. If
                // they drift, a table gets bound to the wrong message and its property lookups
                // fail.
                internal__static_m6pb_Msg_Label__Descriptor = Descriptor.MessageTypes[0];
                // Each name pairs with the descriptor field at the same position. Here the first
                // field, LabelMsgType, is followed by the four optional sub-messages.
                internal__static_m6pb_Msg_Label__FieldAccessorTable = 
                        new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Label, global::lanravan.Msg_Label.Builder>(
                        internal__static_m6pb_Msg_Label__Descriptor,
                        new string[] { "LabelMsgType", "CreateLabelsRequest", "CreateLabelsResponse", "QueryLabelsRequest", "QueryLabelsResponse", });
                internal__static_m6pb_CreateLabelsRequest__Descriptor = Descriptor.MessageTypes[1];
                // The five names, RequestId, ProjectId, Prefix, Guid and PadTo, must stay in the
                // same order as the fields of message type 1.
                internal__static_m6pb_CreateLabelsRequest__FieldAccessorTable = 
                        new pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateLabelsRequest, global::lanravan.CreateLabelsRequest.Builder>(
                        internal__static_m6pb_CreateLabelsRequest__Descriptor,
                        new string[] { "RequestId", "ProjectId", "Prefix", "Guid", "PadTo", });
                internal__static_m6pb_CreateLabelsResponse__Descriptor = Descriptor.MessageTypes[2];
                internal__static_m6pb_CreateLabelsResponse__FieldAccessorTable = 
                        new pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateLabelsResponse, global::lanravan.CreateLabelsResponse.Builder>(
                        internal__static_m6pb_CreateLabelsResponse__Descriptor,
                        new string[] { "RequestId", "Label", });
                internal__static_m6pb_QueryLabelsRequest__Descriptor = Descriptor.MessageTypes[3];
                // For QueryLabelsRequest, LabelName takes the third field position, after the two
                // identifier fields.
                internal__static_m6pb_QueryLabelsRequest__FieldAccessorTable = 
                        new pb::FieldAccess.FieldAccessorTable<global::lanravan.QueryLabelsRequest, global::lanravan.QueryLabelsRequest.Builder>(
                        internal__static_m6pb_QueryLabelsRequest__Descriptor,
                        new string[] { "RequestId", "ProjectId", "LabelName", });
                internal__static_m6pb_QueryLabelsResponse__Descriptor = Descriptor.MessageTypes[4];
                internal__static_m6pb_QueryLabelsResponse__FieldAccessorTable = 
                        new pb::FieldAccess.FieldAccessorTable<global::lanravan.QueryLabelsResponse, global::lanravan.QueryLabelsResponse.Builder>(
                        internal__static_m6pb_QueryLabelsResponse__Descriptor,
                        new string[] { "RequestId", "Label", });
                internal__static_m6pb_Label__Descriptor = Descriptor.MessageTypes[5];
                // Label has only two fields, Name and Guid. Both create and query responses carry
                // lists of this message.
                internal__static_m6pb_Label__FieldAccessorTable = 
                        new pb::FieldAccess.FieldAccessorTable<global::lanravan.Label, global::lanravan.Label.Builder>(
                        internal__static_m6pb_Label__Descriptor,
                        new string[] { "Name", "Guid", });
                // The returned registry lets the library resolve extensions, such as the C#
                // options, while it finishes building the descriptor.
                pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
                RegisterAllExtensions(registry);
                // The Guid file's extensions are added as well, because message fields here refer
                // to its Guid type.
                global::lanravan.Guid_pb.RegisterAllExtensions(registry);
                global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
                return registry;
            };
            // Building the dependency array reads the Guid_pb and CSharpOptions descriptors, which
            // initializes those classes first. This lets cross-file type references resolve when
            // the library links this file.
            pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
                new pbd::FileDescriptor[] {
                    global::lanravan.Guid_pb.Descriptor,
                    global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor,
                }, assigner);
        }
        #endregion
        #region Extensions
        /// <summary>
        /// Adds nothing, since no extensions are declared for these messages. Calling it, as the
        /// callback does, leaves any registry unchanged.
        /// </summary>
        public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
        }
    }
    #endregion
    #endregion Designer generated code
}
