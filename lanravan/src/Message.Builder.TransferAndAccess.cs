/*
 * Builds a Message made of optional sub-messages, each tracked by a presence flag and a field
 * inside the result instance that this builder changes. Every sub-message gets the same set of
 * members: a Has check that reads the flag, a property whose setter goes through Set, two Set
 * overloads (one takes a finished message, one takes a builder), a Merge that combines field by
 * field, and a Clear that drops both the flag and the reference. Each mutator first checks its
 * argument, then calls PrepareBuilder, and only then writes to result. New fields should keep that
 * order. Every mutator returns the builder itself, so calls can be chained.
 */
using pb = global::Google.ProtocolBuffers;

namespace lanravan {
  public sealed partial class Message : pb::GeneratedMessage<Message, Message.Builder> {
    public sealed partial class Builder : pb::GeneratedBuilder<Message, Builder> {
    /// <summary>
    /// Reads come straight from the message held in result. The setter goes through
    /// SetMsgObjectCenterImageXy, so assigning null throws instead of clearing the field.
    /// ClearMsgObjectCenterImageXy is the only way shown to remove it.
    /// </summary>
    public lanravan.Msg_ObjectCenterImageXY MsgObjectCenterImageXy {
      get { return result.MsgObjectCenterImageXy; }
      set { SetMsgObjectCenterImageXy(value); }
    }
    /// <summary>
    /// Stores the given message reference as it is and marks it present. Any earlier value is
    /// replaced whole, not combined; MergeMsgObjectCenterImageXy does the combining.
    /// </summary>
    public Builder SetMsgObjectCenterImageXy(lanravan.Msg_ObjectCenterImageXY value) {
      // The null check runs before PrepareBuilder. A null argument therefore leaves the builder
      // untouched and raises an ArgumentNullException that names the parameter.
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgObjectCenterImageXy = true;
      result.msgObjectCenterImageXy_ = value;
      return this;
    }
    /// <summary>
    /// Takes a builder and snapshots it with Build at call time, so later edits to that builder do
    /// not reach this message. Build rejects a sub-message that lacks required fields; the merge
    /// path uses BuildPartial, which does not.
    /// </summary>
    public Builder SetMsgObjectCenterImageXy(lanravan.Msg_ObjectCenterImageXY.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgObjectCenterImageXy = true;
      result.msgObjectCenterImageXy_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Combines the incoming message with any value already present, instead of replacing it.
    /// </summary>
    public Builder MergeMsgObjectCenterImageXy(lanravan.Msg_ObjectCenterImageXY value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      // A real merge happens only when a non-default value is already present; otherwise there is
      // nothing to combine, and the incoming reference is stored directly. Example: with nothing
      // set, merging V stores V itself. With an earlier value E set, the result is a new message
      // built from E with V merged on top.
      if (result.hasMsgObjectCenterImageXy &&
          result.msgObjectCenterImageXy_ != lanravan.Msg_ObjectCenterImageXY.DefaultInstance) {
          // Standard protocol buffer merge rules apply. Singular fields set in value overwrite the
          // existing ones, repeated fields are appended, and nested messages merge recursively.
          // For example, if the existing value holds 1 in a field and value holds 3 there, the
          // result holds 3. BuildPartial skips the required-field check, so an incomplete merged
          // result is still kept.
          result.msgObjectCenterImageXy_ = lanravan.Msg_ObjectCenterImageXY.CreateBuilder(result.msgObjectCenterImageXy_).MergeFrom(value).BuildPartial();
      } else {
        result.msgObjectCenterImageXy_ = value;
      }
      // Reached after either branch, so a merge always leaves the field marked present, even when
      // value sets no fields of its own.
      result.hasMsgObjectCenterImageXy = true;
      return this;
    }
    /// <summary>
    /// Resets both the flag and the stored reference. Afterwards the Has check reads false, and a
    /// later Merge takes the direct-store branch.
    /// </summary>
    public Builder ClearMsgObjectCenterImageXy() {
      PrepareBuilder();
      result.hasMsgObjectCenterImageXy = false;
      result.msgObjectCenterImageXy_ = null;
      return this;
    }
    
    /// <summary>
    /// Reports only the presence flag. It says nothing about whether the stored catalog has any
    /// fields set.
    /// </summary>
    public bool HasMsgPmItemCatalog {
      get { return result.hasMsgPmItemCatalog; }
    }
    /// <summary>
    /// The setter goes through SetMsgPmItemCatalog, so it has the same null rejection and whole
    /// replacement as the coordinate field above.
    /// </summary>
    public lanravan.Msg_PersistenceManagerItemCatalog MsgPmItemCatalog {
      get { return result.MsgPmItemCatalog; }
      set { SetMsgPmItemCatalog(value); }
    }
    public Builder SetMsgPmItemCatalog(lanravan.Msg_PersistenceManagerItemCatalog value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgPmItemCatalog = true;
      result.msgPmItemCatalog_ = value;
      return this;
    }
    /// <summary>
    /// Builds the supplied builder at once. Catalog changes made to that builder afterwards need
    /// another Set or Merge to take effect here.
    /// </summary>
    public Builder SetMsgPmItemCatalog(lanravan.Msg_PersistenceManagerItemCatalog.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgPmItemCatalog = true;
      result.msgPmItemCatalog_ = builderForValue.Build();
      return this;
    }
    public Builder MergeMsgPmItemCatalog(lanravan.Msg_PersistenceManagerItemCatalog value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      // Same choice between combining and storing as the coordinate merge: combine only when a
      // catalog other than the default instance is already held.
      if (result.hasMsgPmItemCatalog &&
          result.msgPmItemCatalog_ != lanravan.Msg_PersistenceManagerItemCatalog.DefaultInstance) {
          result.msgPmItemCatalog_ = lanravan.Msg_PersistenceManagerItemCatalog.CreateBuilder(result.msgPmItemCatalog_).MergeFrom(value).BuildPartial();
      } else {
        result.msgPmItemCatalog_ = value;
      }
      result.hasMsgPmItemCatalog = true;
      return this;
    }
    /// <summary>
    /// Leaves the catalog absent. Reading MsgPmItemCatalog afterwards goes through result, with the
    /// flag already false.
    /// </summary>
    public Builder ClearMsgPmItemCatalog() {
      PrepareBuilder();
      result.hasMsgPmItemCatalog = false;
      result.msgPmItemCatalog_ = null;
      return this;
    }
    
    /// <summary>
    /// Set, Merge and the builder overload all turn this flag on; only
    /// ClearMsgPmItemTransferRequest turns it off.
    /// </summary>
    public bool HasMsgPmItemTransferRequest {
      get { return result.hasMsgPmItemTransferRequest; }
    }
    public lanravan.Msg_PersistenceManagerItemTransferRequest MsgPmItemTransferRequest {
      get { return result.MsgPmItemTransferRequest; }
      set { SetMsgPmItemTransferRequest(value); }
    }
    /// <summary>
    /// Whole replacement: no field of an earlier transfer request survives this call.
    /// </summary>
    public Builder SetMsgPmItemTransferRequest(lanravan.Msg_PersistenceManagerItemTransferRequest value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgPmItemTransferRequest = true;
      result.msgPmItemTransferRequest_ = value;
      return this;
    }
    public Builder SetMsgPmItemTransferRequest(lanravan.Msg_PersistenceManagerItemTransferRequest.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgPmItemTransferRequest = true;
      result.msgPmItemTransferRequest_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Merging into an empty slot simply adopts value. After the first merge, the stored reference
    /// is the caller's own object, because the else branch assigns it directly.
    /// </summary>
    public Builder MergeMsgPmItemTransferRequest(lanravan.Msg_PersistenceManagerItemTransferRequest value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgPmItemTransferRequest &&
          result.msgPmItemTransferRequest_ != lanravan.Msg_PersistenceManagerItemTransferRequest.DefaultInstance) {
          // Builds a fresh message from the stored request plus value. The previously stored
          // object is not modified; it is only read as the merge base.
          result.msgPmItemTransferRequest_ = lanravan.Msg_PersistenceManagerItemTransferRequest.CreateBuilder(result.msgPmItemTransferRequest_).MergeFrom(value).BuildPartial();
      } else {
        result.msgPmItemTransferRequest_ = value;
      }
      result.hasMsgPmItemTransferRequest = true;
      return this;
    }
    /// <summary>
    /// Drops the reference and the flag together, so a later merge stores its argument as it is.
    /// </summary>
    public Builder ClearMsgPmItemTransferRequest() {
      PrepareBuilder();
      result.hasMsgPmItemTransferRequest = false;
      result.msgPmItemTransferRequest_ = null;
      return this;
    }
    
    /// <summary>
    /// True once a reply has been set or merged, and until ClearMsgPmItemTransferReply runs.
    /// </summary>
    public bool HasMsgPmItemTransferReply {
      get { return result.hasMsgPmItemTransferReply; }
    }
    public lanravan.Msg_PersistenceManagerItemTransferReply MsgPmItemTransferReply {
      get { return result.MsgPmItemTransferReply; }
      set { SetMsgPmItemTransferReply(value); }
    }
    /// <summary>
    /// Replacing a reply discards the previous one entirely.
    /// </summary>
    public Builder SetMsgPmItemTransferReply(lanravan.Msg_PersistenceManagerItemTransferReply value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgPmItemTransferReply = true;
      result.msgPmItemTransferReply_ = value;
      return this;
    }
    /// <summary>
    /// Build is called on the argument before the flag matters, so a reply builder that fails its
    /// required-field check throws here.
    /// </summary>
    public Builder SetMsgPmItemTransferReply(lanravan.Msg_PersistenceManagerItemTransferReply.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgPmItemTransferReply = true;
      result.msgPmItemTransferReply_ = builderForValue.Build();
      return this;
    }
    public Builder MergeMsgPmItemTransferReply(lanravan.Msg_PersistenceManagerItemTransferReply value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      // The comparison against DefaultInstance keeps a placeholder from being used as a merge
      // base. In that case value is simply stored, and it ends up with the same fields a merge
      // would give.
      if (result.hasMsgPmItemTransferReply &&
          result.msgPmItemTransferReply_ != lanravan.Msg_PersistenceManagerItemTransferReply.DefaultInstance) {
          result.msgPmItemTransferReply_ = lanravan.Msg_PersistenceManagerItemTransferReply.CreateBuilder(result.msgPmItemTransferReply_).MergeFrom(value).BuildPartial();
      } else {
        result.msgPmItemTransferReply_ = value;
      }
      result.hasMsgPmItemTransferReply = true;
      return this;
    }
    /// <summary>
    /// Clearing sets the field to null, not to DefaultInstance, so the merge test above fails on
    /// its first operand.
    /// </summary>
    public Builder ClearMsgPmItemTransferReply() {
      PrepareBuilder();
      result.hasMsgPmItemTransferReply = false;
      result.msgPmItemTransferReply_ = null;
      return this;
    }
    
    /// <summary>
    /// Presence of the account-edit sub-message, read from result's flag.
    /// </summary>
    public bool HasMsgEditUserAccount {
      get { return result.hasMsgEditUserAccount; }
    }
    public lanravan.Msg_EditUserAccount MsgEditUserAccount {
      get { return result.MsgEditUserAccount; }
      set { SetMsgEditUserAccount(value); }
    }
    /// <summary>
    /// Chainable: returns this, so several Set calls can follow one another on the same builder.
    /// </summary>
    public Builder SetMsgEditUserAccount(lanravan.Msg_EditUserAccount value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgEditUserAccount = true;
      result.msgEditUserAccount_ = value;
      return this;
    }
    public Builder SetMsgEditUserAccount(lanravan.Msg_EditUserAccount.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgEditUserAccount = true;
      result.msgEditUserAccount_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Combines account-edit data with an edit already held, so successive merges build up fields
    /// rather than overwrite the whole edit.
    /// </summary>
    public Builder MergeMsgEditUserAccount(lanravan.Msg_EditUserAccount value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgEditUserAccount &&
          result.msgEditUserAccount_ != lanravan.Msg_EditUserAccount.DefaultInstance) {
          result.msgEditUserAccount_ = lanravan.Msg_EditUserAccount.CreateBuilder(result.msgEditUserAccount_).MergeFrom(value).BuildPartial();
      } else {
        result.msgEditUserAccount_ = value;
      }
      result.hasMsgEditUserAccount = true;
      return this;
    }
    /// <summary>
    /// Removes the pending account edit from the message being built.
    /// </summary>
    public Builder ClearMsgEditUserAccount() {
      PrepareBuilder();
      result.hasMsgEditUserAccount = false;
      result.msgEditUserAccount_ = null;
      return this;
    }
    
    /// <summary>
    /// Presence of the sync request.
    /// </summary>
    public bool HasMsgRequestTransferManagerSync {
      get { return result.hasMsgRequestTransferManagerSync; }
    }
    public lanravan.Msg_RequestTransferManagerSync MsgRequestTransferManagerSync {
      get { return result.MsgRequestTransferManagerSync; }
      set { SetMsgRequestTransferManagerSync(value); }
    }
    public Builder SetMsgRequestTransferManagerSync(lanravan.Msg_RequestTransferManagerSync value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgRequestTransferManagerSync = true;
      result.msgRequestTransferManagerSync_ = value;
      return this;
    }
    /// <summary>
    /// Snapshot semantics as for the other builder overloads: the Build result is stored, not the
    /// builder.
    /// </summary>
    public Builder SetMsgRequestTransferManagerSync(lanravan.Msg_RequestTransferManagerSync.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgRequestTransferManagerSync = true;
      result.msgRequestTransferManagerSync_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Merge for the sync request, with the same combine-or-store rule and the flag always set at
    /// the end.
    /// </summary>
    public Builder MergeMsgRequestTransferManagerSync(lanravan.Msg_RequestTransferManagerSync value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgRequestTransferManagerSync &&
          result.msgRequestTransferManagerSync_ != lanravan.Msg_RequestTransferManagerSync.DefaultInstance) {
          result.msgRequestTransferManagerSync_ = lanravan.Msg_RequestTransferManagerSync.CreateBuilder(result.msgRequestTransferManagerSync_).MergeFrom(value).BuildPartial();
      } else {
        result.msgRequestTransferManagerSync_ = value;
      }
      result.hasMsgRequestTransferManagerSync = true;
      return this;
    }
    /// <summary>
    /// Clears the sync request so it is absent from the built message.
    /// </summary>
    public Builder ClearMsgRequestTransferManagerSync() {
      PrepareBuilder();
      result.hasMsgRequestTransferManagerSync = false;
      result.msgRequestTransferManagerSync_ = null;
      return this;
    }
    
    /// <summary>
    /// Presence of the submitted access-scope command.
    /// </summary>
    public bool HasMsgSubmitAccessScopeCommand {
      get { return result.hasMsgSubmitAccessScopeCommand; }
    }
    public lanravan.Msg_SubmitAccessScopeCommand MsgSubmitAccessScopeCommand {
      get { return result.MsgSubmitAccessScopeCommand; }
      set { SetMsgSubmitAccessScopeCommand(value); }
    }
    /// <summary>
    /// Validation comes first, then PrepareBuilder, and then the flag and the field are written one
    /// after the other.
    /// </summary>
    public Builder SetMsgSubmitAccessScopeCommand(lanravan.Msg_SubmitAccessScopeCommand value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgSubmitAccessScopeCommand = true;
      result.msgSubmitAccessScopeCommand_ = value;
      return this;
    }
    public Builder SetMsgSubmitAccessScopeCommand(lanravan.Msg_SubmitAccessScopeCommand.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgSubmitAccessScopeCommand = true;
      result.msgSubmitAccessScopeCommand_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Merges access-scope command fields into an existing command, if a non-default one is
    /// present.
    /// </summary>
    public Builder MergeMsgSubmitAccessScopeCommand(lanravan.Msg_SubmitAccessScopeCommand value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgSubmitAccessScopeCommand &&
          result.msgSubmitAccessScopeCommand_ != lanravan.Msg_SubmitAccessScopeCommand.DefaultInstance) {
          result.msgSubmitAccessScopeCommand_ = lanravan.Msg_SubmitAccessScopeCommand.CreateBuilder(result.msgSubmitAccessScopeCommand_).MergeFrom(value).BuildPartial();
      } else {
        result.msgSubmitAccessScopeCommand_ = value;
      }
      result.hasMsgSubmitAccessScopeCommand = true;
      return this;
    }
    /// <summary>
    /// Removes the access-scope command; the flag and the reference are reset together.
    /// </summary>
    public Builder ClearMsgSubmitAccessScopeCommand() {
      PrepareBuilder();
      result.hasMsgSubmitAccessScopeCommand = false;
      result.msgSubmitAccessScopeCommand_ = null;
      return this;
    }
    
    /// <summary>
    /// Presence of the command catalog.
    /// </summary>
    public bool HasMsgAccessScopeCommandCatalog {
      get { return result.hasMsgAccessScopeCommandCatalog; }
    }
    public lanravan.Msg_AccessScopeCommandCatalog MsgAccessScopeCommandCatalog {
      get { return result.MsgAccessScopeCommandCatalog; }
      set { SetMsgAccessScopeCommandCatalog(value); }
    }
    public Builder SetMsgAccessScopeCommandCatalog(lanravan.Msg_AccessScopeCommandCatalog value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgAccessScopeCommandCatalog = true;
      result.msgAccessScopeCommandCatalog_ = value;
      return this;
    }
    public Builder SetMsgAccessScopeCommandCatalog(lanravan.Msg_AccessScopeCommandCatalog.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgAccessScopeCommandCatalog = true;
      result.msgAccessScopeCommandCatalog_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// A catalog merged into an existing one appends its repeated entries under protocol buffer
    /// rules, so merging the same catalog twice can list entries twice.
    /// </summary>
    public Builder MergeMsgAccessScopeCommandCatalog(lanravan.Msg_AccessScopeCommandCatalog value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgAccessScopeCommandCatalog &&
          result.msgAccessScopeCommandCatalog_ != lanravan.Msg_AccessScopeCommandCatalog.DefaultInstance) {
          result.msgAccessScopeCommandCatalog_ = lanravan.Msg_AccessScopeCommandCatalog.CreateBuilder(result.msgAccessScopeCommandCatalog_).MergeFrom(value).BuildPartial();
      } else {
        result.msgAccessScopeCommandCatalog_ = value;
      }
      result.hasMsgAccessScopeCommandCatalog = true;
      return this;
    }
    /// <summary>
    /// Clears the catalog so a following Merge stores its argument directly.
    /// </summary>
    public Builder ClearMsgAccessScopeCommandCatalog() {
      PrepareBuilder();
      result.hasMsgAccessScopeCommandCatalog = false;
      result.msgAccessScopeCommandCatalog_ = null;
      return this;
    }
    
    /// <summary>
    /// Presence of the transfer priority order.
    /// </summary>
    public bool HasMsgPmItemTransferPriorityOrder {
      get { return result.hasMsgPmItemTransferPriorityOrder; }
    }
    public lanravan.Msg_PersistenceManagerItemTransferPriorityOrder MsgPmItemTransferPriorityOrder {
      get { return result.MsgPmItemTransferPriorityOrder; }
      set { SetMsgPmItemTransferPriorityOrder(value); }
    }
    /// <summary>
    /// Replaces any earlier priority order whole; use the merge method to combine instead.
    /// </summary>
    public Builder SetMsgPmItemTransferPriorityOrder(lanravan.Msg_PersistenceManagerItemTransferPriorityOrder value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgPmItemTransferPriorityOrder = true;
      result.msgPmItemTransferPriorityOrder_ = value;
      return this;
    }
    public Builder SetMsgPmItemTransferPriorityOrder(lanravan.Msg_PersistenceManagerItemTransferPriorityOrder.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgPmItemTransferPriorityOrder = true;
      result.msgPmItemTransferPriorityOrder_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Merging priority orders follows the same rules. Repeated fields in value are appended after
    /// those already held, so their order is existing entries first, then new ones.
    /// </summary>
    public Builder MergeMsgPmItemTransferPriorityOrder(lanravan.Msg_PersistenceManagerItemTransferPriorityOrder value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgPmItemTransferPriorityOrder &&
          result.msgPmItemTransferPriorityOrder_ != lanravan.Msg_PersistenceManagerItemTransferPriorityOrder.DefaultInstance) {
          result.msgPmItemTransferPriorityOrder_ = lanravan.Msg_PersistenceManagerItemTransferPriorityOrder.CreateBuilder(result.msgPmItemTransferPriorityOrder_).MergeFrom(value).BuildPartial();
      } else {
        result.msgPmItemTransferPriorityOrder_ = value;
      }
      result.hasMsgPmItemTransferPriorityOrder = true;
      return this;
    }
    /// <summary>
    /// Removes the priority order from the message being built.
    /// </summary>
    public Builder ClearMsgPmItemTransferPriorityOrder() {
      PrepareBuilder();
      result.hasMsgPmItemTransferPriorityOrder = false;
      result.msgPmItemTransferPriorityOrder_ = null;
      return this;
    }
    /// <summary>
    /// Presence of the transfer sub-message.
    /// </summary>
    public bool HasMsgTransfer {
      get { return result.hasMsgTransfer; }
    }
    public lanravan.Msg_Transfer MsgTransfer {
      get { return result.MsgTransfer; }
      set { SetMsgTransfer(value); }
    }
    public Builder SetMsgTransfer(lanravan.Msg_Transfer value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgTransfer = true;
      result.msgTransfer_ = value;
      return this;
    }
    /// <summary>
    /// Stores the built transfer; a builder with missing required fields throws from Build.
    /// </summary>
    public Builder SetMsgTransfer(lanravan.Msg_Transfer.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgTransfer = true;
      result.msgTransfer_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Combines the transfer with one already set, or stores it directly when none or only the
    /// default instance is held.
    /// </summary>
    public Builder MergeMsgTransfer(lanravan.Msg_Transfer value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgTransfer &&
          result.msgTransfer_ != lanravan.Msg_Transfer.DefaultInstance) {
          result.msgTransfer_ = lanravan.Msg_Transfer.CreateBuilder(result.msgTransfer_).MergeFrom(value).BuildPartial();
      } else {
        result.msgTransfer_ = value;
      }
      result.hasMsgTransfer = true;
      return this;
    }
    /// <summary>
    /// Resets the transfer so it is absent.
    /// </summary>
    public Builder ClearMsgTransfer() {
      PrepareBuilder();
      result.hasMsgTransfer = false;
      result.msgTransfer_ = null;
      return this;
    }
    /// <summary>
    /// Presence of the access sub-message.
    /// </summary>
    public bool HasMsgAccess {
      get { return result.hasMsgAccess; }
    }
    public lanravan.Msg_Access MsgAccess {
      get { return result.MsgAccess; }
      set { SetMsgAccess(value); }
    }
    /// <summary>
    /// Null is rejected before any state changes; otherwise the reference is stored and flagged.
    /// </summary>
    public Builder SetMsgAccess(lanravan.Msg_Access value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgAccess = true;
      result.msgAccess_ = value;
      return this;
    }
    public Builder SetMsgAccess(lanravan.Msg_Access.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgAccess = true;
      result.msgAccess_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Merges access data into an existing non-default value, or adopts value directly.
    /// </summary>
    public Builder MergeMsgAccess(lanravan.Msg_Access value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgAccess &&
          result.msgAccess_ != lanravan.Msg_Access.DefaultInstance) {
          result.msgAccess_ = lanravan.Msg_Access.CreateBuilder(result.msgAccess_).MergeFrom(value).BuildPartial();
      } else {
        result.msgAccess_ = value;
      }
      result.hasMsgAccess = true;
      return this;
    }
    /// <summary>
    /// Clears the access sub-message and its flag.
    /// </summary>
    public Builder ClearMsgAccess() {
      PrepareBuilder();
      result.hasMsgAccess = false;
      result.msgAccess_ = null;
      return this;
    }
    /// <summary>
    /// Presence of the label.
    /// </summary>
    public bool HasMsgLabel {
      get { return result.hasMsgLabel; }
    }
    public lanravan.Msg_Label MsgLabel {
      get { return result.MsgLabel; }
      set { SetMsgLabel(value); }
    }
    /// <summary>
    /// Replaces any earlier label whole.
    /// </summary>
    public Builder SetMsgLabel(lanravan.Msg_Label value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgLabel = true;
      result.msgLabel_ = value;
      return this;
    }
    public Builder SetMsgLabel(lanravan.Msg_Label.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgLabel = true;
      result.msgLabel_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Label merge: fields set in value overwrite the held label's fields, and others are kept.
    /// </summary>
    public Builder MergeMsgLabel(lanravan.Msg_Label value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgLabel &&
          result.msgLabel_ != lanravan.Msg_Label.DefaultInstance) {
          result.msgLabel_ = lanravan.Msg_Label.CreateBuilder(result.msgLabel_).MergeFrom(value).BuildPartial();
      } else {
        result.msgLabel_ = value;
      }
      result.hasMsgLabel = true;
      return this;
    }
    /// <summary>
    /// Clears the label and its flag.
    /// </summary>
    public Builder ClearMsgLabel() {
      PrepareBuilder();
      result.hasMsgLabel = false;
      result.msgLabel_ = null;
      return this;
    }
    
    /// <summary>
    /// Presence of the subscription.
    /// </summary>
    public bool HasMsgSubscribe {
      get { return result.hasMsgSubscribe; }
    }
    public lanravan.Msg_Subscribe MsgSubscribe {
      get { return result.MsgSubscribe; }
      set { SetMsgSubscribe(value); }
    }
    /// <summary>
    /// Stores the subscription reference and marks it present.
    /// </summary>
    public Builder SetMsgSubscribe(lanravan.Msg_Subscribe value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.hasMsgSubscribe = true;
      result.msgSubscribe_ = value;
      return this;
    }
    public Builder SetMsgSubscribe(lanravan.Msg_Subscribe.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.hasMsgSubscribe = true;
      result.msgSubscribe_ = builderForValue.Build();
      return this;
    }
    /// <summary>
    /// Combines subscription data with a non-default value already held, or stores value as it is.
    /// </summary>
    public Builder MergeMsgSubscribe(lanravan.Msg_Subscribe value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      if (result.hasMsgSubscribe &&
          result.msgSubscribe_ != lanravan.Msg_Subscribe.DefaultInstance) {
          result.msgSubscribe_ = lanravan.Msg_Subscribe.CreateBuilder(result.msgSubscribe_).MergeFrom(value).BuildPartial();
      } else {
        result.msgSubscribe_ = value;
      }
      result.hasMsgSubscribe = true;
      return this;
    }
    /// <summary>
    /// Removes the subscription so the Has check reads false.
    /// </summary>
    public Builder ClearMsgSubscribe() {
      PrepareBuilder();
      result.hasMsgSubscribe = false;
      result.msgSubscribe_ = null;
      return this;
    }
    /// <summary>
    /// Presence of the archive, read from result's flag like every other Has property.
    /// </summary>
    public bool HasMsgArchive {
      get { return result.hasMsgArchive; }
    }
    /// <summary>
    /// Reads come from result, and assignment goes through SetMsgArchive, following the same
    /// pattern as every other sub-message property here.
    /// </summary>
    public lanravan.Msg_Archive MsgArchive {
      get { return result.MsgArchive; }
      set { SetMsgArchive(value); }
    }
    
    }
  }
  
}
