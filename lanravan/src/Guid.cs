namespace lanravan {
  /// <summary>
  /// Converts between System.Guid and its message form, which carries the 16 bytes of
  /// System.Guid.ToByteArray(); a message whose value is unset is Guid.Empty.
  /// </summary>
  public sealed partial class Guid {
    public static Guid Convert(global::System.Guid guid) {
      return CreateBuilder().SetValue(global::Google.ProtocolBuffers.ByteString.CopyFrom(guid.ToByteArray())).Build();
    }

    public static global::System.Guid Convert(Guid guid) {
      return guid.HasValue ? new global::System.Guid(guid.Value.ToByteArray()) : global::System.Guid.Empty;
    }
  }
}
