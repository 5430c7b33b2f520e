/*
 * Builds, at type initialization, the protocol buffer schema for the PersistenceManagerItem
 * message and exposes it to the protobuf runtime. The static constructor decodes an embedded
 * serialized descriptor and links it against the Guid, DateTime and C# options descriptors it
 * depends on. A callback then stores the resulting file descriptor, picks out the message
 * descriptor and builds the field accessor table that the generated message and builder classes
 * use for reflection-based access.
 */
namespace lanravan {
	#region Designer generated code

	using pb = global::Google.ProtocolBuffers;
	using pbc = global::Google.ProtocolBuffers.Collections;
	using pbd = global::Google.ProtocolBuffers.Descriptors;
	using scg = global::System.Collections.Generic;
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
	public static class PersistenceManagerItem_pb {
		#region Static variables
		/// <summary>
		/// Null until the assigner callback in the static constructor runs; the message class reads
		/// it through this static class.
		/// </summary>
		internal static pbd::MessageDescriptor internal__static_m6pb_PersistenceManagerItem__Descriptor;
		/// <summary>
		/// Maps each schema field to the C# property of the same name on the message and its
		/// builder.
		/// </summary>
		internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PersistenceManagerItem, global::lanravan.PersistenceManagerItem.Builder> internal__static_m6pb_PersistenceManagerItem__FieldAccessorTable;
		#endregion
		#region Extensions
		/// <summary>
		/// Declares no extensions of its own, but is still called when the registry is assembled so
		/// every file is treated alike.
		/// </summary>
		public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
		}
		#endregion
		#region Static variables
		private static pbd::FileDescriptor descriptor;
		
		public static pbd::FileDescriptor Descriptor {
			get { return descriptor; }
		}
		#endregion
		/// <summary>
		/// Runs once, before any static member here is first used, so Descriptor is never read
		/// before it is assigned.
		/// </summary>
		static PersistenceManagerItem_pb() {
			// The bytes are a serialized file descriptor; they must be left exactly as generated.
			byte[] descriptorData = global::System.Convert.FromBase64String(
					"ChxQZXJzaXN0ZW5jZU1hbmFnZXJJdGVtLnByb3RvEgRtNnBiGgpHdWlkLnByb3RvGg5EYXRlVGlt" +
					"ZS5wcm90bxokZ29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvIpkGChZQZXJzaXN0" +
					"ZW5jZU1hbmFnZXJJdGVtEjMKBHR5cGUYASACKA4yJS5tNnBiLlBlcnNpc3RlbmNlTWFuYWdlckl0" +
					"ZW0uSXRlbVR5cGUSFgoCaWQYAiACKAsyCi5tNnBiLkd1aWQSGwoHdmVyc2lvbhgDIAEoCzIKLm02" +
					"cGIuR3VpZBIkChBhcHBseV90b192ZXJzaW9uGAQgASgLMgoubTZwYi5HdWlkEgwKBG5hbWUYBSAB" +
					"KAkSFQoNZGF0YWJhc2VfbmFtZRgGIAEoCRISCgp0YWJsZV9uYW1lGAcgASgJEhQKDHNlcXVlbmNl" +
					"X251bRgIIAEoBRIeCgpwcm9qZWN0X2lkGAkgASgLMgoubTZwYi5HdWlkEiEKCXRpbWVzdGFtcBgK" +
					"IAEoCzIOLm02cGIuRGF0ZVRpbWUSHgoKY3JlYXRlZF9ieRgLIAEoCzIKLm02cGIuR3VpZBIRCgli" +
					"eXRlX3NpemUYDCABKAUSHgoWY3JlYXRlZF9ieV9uYW1lX3N0cmluZxgNIAEoCRIkChBwcm9qZWN0" +
					"X2dyb3VwX2lkGA4gASgLMgoubTZwYi5HdWlkIuMCCghJdGVtVHlwZRILCgdVTktOT1dOEAASCwoH" +
					"UFJPSkVDVBABEhQKEFNDRU5FX0dSQVBIX0lORk8QAhIZChVTQ0VORV9HUkFQSF9ESUZGX0xJU1QQ" +
					"AxIVChFQUk9KRUNUX0RJRkZfTElTVBAEEgkKBVNUQVNIEAUSEAoMTE9PS19MSUJSQVJZEAoSCAoE" +
					"TE9PSxALEhEKDU1BVEVSSUFMX0lORk8QDBIYChRQUk9YWV9PQkpFQ1RfQ0FUQUxPRxANEhQKEFZJ" +
					"U0lCSUxJVFlfU1RBVEUQDhINCglQUk9YWV9TRVQQDxISCg5SRU5ERVJfUkVRVUVTVBAUEhEKDUlN" +
					"QUdFX1VQREFURUQQFRIZChVDT05TVFJVQ1RJT05fU0VRVUVOQ0UQHhINCglGSUxFX0lORk8QKBIO" +
					"CgpGSUxFX0NIVU5LECkSEQoNRE9DVU1FTlRfTElOSxAqEggKBEpVTksQYkJPChJjb20ubV9zaXgu" +
					"cHJvdG9idWZCGVBlcnNpc3RlbmNlTWFuYWdlckl0ZW1fcGJIAcI+GxIZUGVyc2lzdGVuY2VNYW5h" +
					"Z2VySXRlbV9wYg==");
			// The runtime calls this after building the file descriptor and uses the registry it
			// returns.
			pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
				descriptor = root;
				// Index 0 is valid because this schema defines a single message type.
				internal__static_m6pb_PersistenceManagerItem__Descriptor = Descriptor.MessageTypes[0];
				internal__static_m6pb_PersistenceManagerItem__FieldAccessorTable =
						new pb::FieldAccess.FieldAccessorTable<global::lanravan.PersistenceManagerItem, global::lanravan.PersistenceManagerItem.Builder>(internal__static_m6pb_PersistenceManagerItem__Descriptor,
								new string[] { "Type", "Id", "Version", "ApplyToVersion", "Name", "DatabaseName", "TableName", "SequenceNum", "ProjectId", "Timestamp", "CreatedBy", "ByteSize", "CreatedByNameString", "ProjectGroupId", });
				pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
				RegisterAllExtensions(registry);
				global::lanravan.Guid_pb.RegisterAllExtensions(registry);
				global::lanravan.DateTime_pb.RegisterAllExtensions(registry);
				global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
				return registry;
			};
			// Dependency descriptors are passed so that field types declared in them, such as Guid
			// and DateTime, can be resolved.
			pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
				new pbd::FileDescriptor[] {
					global::lanravan.Guid_pb.Descriptor,
					global::lanravan.DateTime_pb.Descriptor,
					global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor,
				}, assigner);
		}
		#endregion
	}
}
