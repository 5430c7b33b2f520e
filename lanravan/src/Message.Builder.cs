/*
 * The members of the envelope message that the other parts leave out: the default instance and
 * the field-name tables, parsing and builder creation, the builder's own plumbing, and the
 * builder's mutators of the login response, the snitch report and the generic payload.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace lanravan {
  public sealed partial class Message : pb::GeneratedMessage<Message, Message.Builder> {
    /// <summary>
    /// Runs once per type: builds the shared read-only default instance, then fills the parallel
    /// name and tag tables from the descriptor's fields.
    /// </summary>
    static Message() {
      defaultInstance = new Message().MakeReadOnly();
      // WriteTo reads a field's name by its position among the names in ordinal order, and the
      // tags stand at the same positions.
      pbd::FieldDescriptor[] fields = new pbd::FieldDescriptor[Message_pb.internal__static_m6pb_Message__Descriptor.Fields.Count];
      Message_pb.internal__static_m6pb_Message__Descriptor.Fields.CopyTo(fields, 0);
      // Ordinal comparison keeps the order the same under every culture; a field at index i in
      // both tables describes the same field.
      global::System.Array.Sort(fields, (a, b) => global::System.String.CompareOrdinal(a.Name, b.Name));
      _messageFieldNames = new string[fields.Length];
      _messageFieldTags = new uint[fields.Length];
      for (int i = 0; i < fields.Length; i++) {
        _messageFieldNames[i] = fields[i].Name;
        // A tag packs the field number above a three-bit wire type; a message field numbered 1,
        // which is length-delimited (wire type 2), gives (1 << 3) | 2 = 10.
        _messageFieldTags[i] = pb::WireFormat.MakeTag(fields[i].FieldNumber, pb::WireFormat.GetWireType(fields[i].FieldType));
      }
    }

    private Message MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// Each overload starts a fresh builder on the default instance, merges the input into it and
    /// builds the result.
    /// </summary>
    public static Message ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).Build();
    }
    public static Message ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).Build();
    }
    public static Message ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).Build();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(Message prototype) {
      return new Builder(prototype);
    }

    public sealed partial class Builder : pb::GeneratedBuilder<Message, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default instance and is marked read-only, so the first
      /// mutation copies it instead of altering the default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The prototype is shared rather than copied until a mutator first calls PrepareBuilder.
      /// </summary>
      internal Builder(Message cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      /// <summary>
      /// A built message is shared read-only; the first change after a build copies it.
      /// </summary>
      private Message PrepareBuilder() {
        if (resultIsReadOnly) {
          Message original = result;
          result = new Message();
          // The flag is cleared before the merge so that any mutator reached from MergeFrom that
          // calls PrepareBuilder finds a writable result and returns it instead of copying again.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      protected override Message MessageBeingBuilt {
        // Code in the base class that writes through this property therefore always gets the
        // builder's private copy.
        get { return PrepareBuilder(); }
      }
      public override Builder Clear() {
        // Returning to the shared default needs no copy, because the read-only flag forces one
        // before the next change.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      public override Builder Clone() {
        // A read-only result can be shared by both builders, since either copies before writing; a
        // writable one must be copied, or both builders would change the same object.
        return resultIsReadOnly ? new Builder(result) : new Builder().MergeFrom(result);
      }
      public override Message DefaultInstanceForType {
        get { return global::lanravan.Message.DefaultInstance; }
      }
      public override Message BuildPartial() {
        // A result that is still read-only has had no changes since the last build or since it was
        // shared, so it is returned as is.
        if (resultIsReadOnly) {
          return result;
        }
        // After a build the message belongs to the caller, and the next change on this builder
        // copies it first.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Setting replaces the whole sub-message and marks the field present.
      /// </summary>
      public Builder SetMsgAuthLoginResponse(global::lanravan.Msg_AuthLoginResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgAuthLoginResponse = true;
        result.msgAuthLoginResponse_ = value;
        return this;
      }
      public Builder MergeMsgAuthLoginResponse(global::lanravan.Msg_AuthLoginResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Only an existing value that is present and is not the default instance by reference is
        // combined field by field with the new value; otherwise the new value is stored as given.
        if (result.hasMsgAuthLoginResponse &&
            result.msgAuthLoginResponse_ != global::lanravan.Msg_AuthLoginResponse.DefaultInstance) {
          result.msgAuthLoginResponse_ = global::lanravan.Msg_AuthLoginResponse.CreateBuilder(result.msgAuthLoginResponse_).MergeFrom(value).BuildPartial();
        } else {
          result.msgAuthLoginResponse_ = value;
        }
        result.hasMsgAuthLoginResponse = true;
        return this;
      }

      public global::lanravan.Msg_Snitch MsgSnitch {
        get { return result.MsgSnitch; }
        // Assignment goes through SetMsgSnitch, so the null check and the copy-on-write apply here
        // as well.
        set { SetMsgSnitch(value); }
      }
      public Builder SetMsgSnitch(global::lanravan.Msg_Snitch value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgSnitch = true;
        result.msgSnitch_ = value;
        return this;
      }
      public Builder MergeMsgSnitch(global::lanravan.Msg_Snitch value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgSnitch && result.msgSnitch_ != global::lanravan.Msg_Snitch.DefaultInstance) {
          result.msgSnitch_ = global::lanravan.Msg_Snitch.CreateBuilder(result.msgSnitch_).MergeFrom(value).BuildPartial();
        } else {
          result.msgSnitch_ = value;
        }
        result.hasMsgSnitch = true;
        return this;
      }

      public pb::ByteString MsgGeneric {
        get { return result.MsgGeneric; }
        set { SetMsgGeneric(value); }
      }
      public Builder SetMsgGeneric(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgGeneric = true;
        // The ByteString is stored by reference; it is immutable, so sharing it with the caller
        // cannot change the message.
        result.msgGeneric_ = value;
        return this;
      }
    }
  }
}
