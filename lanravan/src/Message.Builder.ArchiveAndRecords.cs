/*
 * Mutators on the nested Builder of the envelope Message, with one region per optional sub-message
 * field. Each field lives in the builder's result as a presence flag (hasX) plus a reference (x_),
 * and every mutator keeps the two in step: Set and Merge raise the flag, and Clear lowers it and
 * nulls the reference. Each mutator runs in the same order: reject a null argument, call
 * PrepareBuilder, write to result, then return the builder so calls can be chained. The properties
 * read through result and write through the matching Set method, so all writes share one path.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  #region Messages
  public sealed partial class Message : pb::GeneratedMessage<Message, Message.Builder> {
    public sealed partial class Builder : pb::GeneratedBuilder<Message, Builder> {

      #region MsgArchive
      /// <summary>
      /// Stores the given message by reference and marks the field present. A later Set replaces it
      /// whole, with no field-by-field merging. ThrowIfNull runs before PrepareBuilder, so a null
      /// argument throws before result is touched.
      /// </summary>
      public Builder SetMsgArchive(global::lanravan.Msg_Archive value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgArchive = true;
        result.msgArchive_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the given builder at the moment of the call and stores what it returns, so
      /// later edits to that builder do not reach this field. Build, unlike the BuildPartial used
      /// in the merge path, checks required fields and throws if any are unset.
      /// </summary>
      public Builder SetMsgArchive(global::lanravan.Msg_Archive.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgArchive = true;
        result.msgArchive_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgArchive(global::lanravan.Msg_Archive value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The existing value is merged with the incoming one only when the field is present and is
        // not the shared default instance. In every other case the incoming message is stored as
        // is.
        if (result.hasMsgArchive &&
            result.msgArchive_ != global::lanravan.Msg_Archive.DefaultInstance) {
            // Puts the current message into a fresh builder and merges value over it under
            // protobuf merge rules: singular fields set in value win and repeated fields are
            // appended. For example, a current field of 1 merged with a value holding 2 gives 2.
            // BuildPartial skips the required-field check, so a merge can produce a message that
            // Build would reject.
            result.msgArchive_ = global::lanravan.Msg_Archive.CreateBuilder(result.msgArchive_).MergeFrom(value).BuildPartial();
        } else {
          // When the field was absent or held the default instance, merging behaves like
          // SetMsgArchive(value), and the reference is stored directly.
          result.msgArchive_ = value;
        }
        // Raised on both branches, so after any merge the field reads as present, even if value
        // carried no fields at all.
        result.hasMsgArchive = true;
        return this;
      }
      /// <summary>
      /// Lowers the flag and nulls the reference together, so the two never disagree. Later reads
      /// go through result's own property, not this raw field.
      /// </summary>
      public Builder ClearMsgArchive() {
        PrepareBuilder();
        result.hasMsgArchive = false;
        result.msgArchive_ = null;
        return this;
      }
      #endregion
      
      #region MsgProject
      /// <summary>
      /// Reads the presence flag on result. Only the Set and Merge methods raise it and only
      /// ClearMsgProject lowers it.
      /// </summary>
      public bool HasMsgProject {
         get { return result.hasMsgProject; }
      }
      /// <summary>
      /// The setter routes through SetMsgProject, so assigning null throws rather than clearing;
      /// use ClearMsgProject to remove the field. The getter reads result's MsgProject property,
      /// not the raw msgProject_ field.
      /// </summary>
      public global::lanravan.Msg_Project MsgProject {
        get { return result.MsgProject; }
        set { SetMsgProject(value); }
      }
      public Builder SetMsgProject(global::lanravan.Msg_Project value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgProject = true;
        result.msgProject_ = value;
        return this;
      }
      /// <summary>
      /// The stored message is what Build returns at this call. Calling this again after editing
      /// the same builder stores a new build that replaces the earlier one.
      /// </summary>
      public Builder SetMsgProject(global::lanravan.Msg_Project.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgProject = true;
        result.msgProject_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgProject(global::lanravan.Msg_Project value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Example: after ClearMsgProject the flag is false, so the next MergeMsgProject skips
        // merging and stores value directly instead of combining it with the old project.
        if (result.hasMsgProject &&
            result.msgProject_ != global::lanravan.Msg_Project.DefaultInstance) {
            result.msgProject_ = global::lanravan.Msg_Project.CreateBuilder(result.msgProject_).MergeFrom(value).BuildPartial();
        } else {
          result.msgProject_ = value;
        }
        result.hasMsgProject = true;
        return this;
      }
      public Builder ClearMsgProject() {
        PrepareBuilder();
        result.hasMsgProject = false;
        result.msgProject_ = null;
        return this;
      }
      #endregion
      
      #region MsgGeometry
      public bool HasMsgGeometry {
         get { return result.hasMsgGeometry; }
      }
      public global::lanravan.Msg_Geometry MsgGeometry {
        get { return result.MsgGeometry; }
        set { SetMsgGeometry(value); }
      }
      /// <summary>
      /// Writes the flag and the field back to back, after the null check and PrepareBuilder. That
      /// is what lets HasMsgGeometry be read as proof that msgGeometry_ holds a message.
      /// </summary>
      public Builder SetMsgGeometry(global::lanravan.Msg_Geometry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgGeometry = true;
        result.msgGeometry_ = value;
        return this;
      }
      public Builder SetMsgGeometry(global::lanravan.Msg_Geometry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgGeometry = true;
        result.msgGeometry_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgGeometry(global::lanravan.Msg_Geometry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Both tests matter. The flag catches a field left null by ClearMsgGeometry. The
        // default-instance test skips building from the shared default, since merging value into
        // an empty default gives the same fields as value itself.
        if (result.hasMsgGeometry &&
            result.msgGeometry_ != global::lanravan.Msg_Geometry.DefaultInstance) {
            result.msgGeometry_ = global::lanravan.Msg_Geometry.CreateBuilder(result.msgGeometry_).MergeFrom(value).BuildPartial();
        } else {
          result.msgGeometry_ = value;
        }
        result.hasMsgGeometry = true;
        return this;
      }
      /// <summary>
      /// After this call a Set or Merge is needed before HasMsgGeometry is true again. Merge then
      /// takes the direct-store branch because the flag is false.
      /// </summary>
      public Builder ClearMsgGeometry() {
        PrepareBuilder();
        result.hasMsgGeometry = false;
        result.msgGeometry_ = null;
        return this;
      }
      #endregion
      
      #region MsgRecord
      /// <summary>
      /// True once any SetMsgRecord or MergeMsgRecord call has succeeded, and false again after
      /// ClearMsgRecord.
      /// </summary>
      public bool HasMsgRecord {
         get { return result.hasMsgRecord; }
      }
      /// <summary>
      /// Assigning through this property has the same null rejection and replace-whole behaviour as
      /// calling SetMsgRecord(value) directly.
      /// </summary>
      public global::lanravan.Msg_Record MsgRecord {
        get { return result.MsgRecord; }
        set { SetMsgRecord(value); }
      }
      public Builder SetMsgRecord(global::lanravan.Msg_Record value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgRecord = true;
        result.msgRecord_ = value;
        return this;
      }
      public Builder SetMsgRecord(global::lanravan.Msg_Record.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgRecord = true;
        result.msgRecord_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgRecord(global::lanravan.Msg_Record value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgRecord &&
            result.msgRecord_ != global::lanravan.Msg_Record.DefaultInstance) {
            // Trace: the field holds R1 and value is R2. The field ends up holding a new message
            // built from R1 with R2 merged in, and value itself is only read.
            result.msgRecord_ = global::lanravan.Msg_Record.CreateBuilder(result.msgRecord_).MergeFrom(value).BuildPartial();
        } else {
          result.msgRecord_ = value;
        }
        result.hasMsgRecord = true;
        return this;
      }
      /// <summary>
      /// Uses the same PrepareBuilder step as the setters before changing result, so clearing
      /// follows the same path as every other write.
      /// </summary>
      public Builder ClearMsgRecord() {
        PrepareBuilder();
        result.hasMsgRecord = false;
        result.msgRecord_ = null;
        return this;
      }
      #endregion
      
      #region MsgWorkflow
      public bool HasMsgWorkflow {
         get { return result.hasMsgWorkflow; }
      }
      /// <summary>
      /// The getter never throws for an absent field; whether a value is really there must be
      /// checked with HasMsgWorkflow, since that flag alone records presence.
      /// </summary>
      public global::lanravan.Msg_Workflow MsgWorkflow {
        get { return result.MsgWorkflow; }
        set { SetMsgWorkflow(value); }
      }
      public Builder SetMsgWorkflow(global::lanravan.Msg_Workflow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgWorkflow = true;
        result.msgWorkflow_ = value;
        return this;
      }
      /// <summary>
      /// ThrowIfNull checks the builder itself, not the message it would build. Build is then
      /// called on it, and Build's own checks apply.
      /// </summary>
      public Builder SetMsgWorkflow(global::lanravan.Msg_Workflow.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgWorkflow = true;
        result.msgWorkflow_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgWorkflow(global::lanravan.Msg_Workflow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgWorkflow &&
            result.msgWorkflow_ != global::lanravan.Msg_Workflow.DefaultInstance) {
            result.msgWorkflow_ = global::lanravan.Msg_Workflow.CreateBuilder(result.msgWorkflow_).MergeFrom(value).BuildPartial();
        } else {
          // Reached when the workflow is absent or equals the default instance. In both cases
          // nothing useful would be kept by merging, so value replaces the field.
          result.msgWorkflow_ = value;
        }
        result.hasMsgWorkflow = true;
        return this;
      }
      public Builder ClearMsgWorkflow() {
        PrepareBuilder();
        result.hasMsgWorkflow = false;
        result.msgWorkflow_ = null;
        return this;
      }
      #endregion
      
      #region MsgSensorData
      public bool HasMsgSensorData {
         get { return result.hasMsgSensorData; }
      }
      public global::lanravan.Msg_SensorData MsgSensorData {
        get { return result.MsgSensorData; }
        set { SetMsgSensorData(value); }
      }
      /// <summary>
      /// Replaces any sensor data already held. To combine with existing sensor data instead, use
      /// MergeMsgSensorData.
      /// </summary>
      public Builder SetMsgSensorData(global::lanravan.Msg_SensorData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgSensorData = true;
        result.msgSensorData_ = value;
        return this;
      }
      public Builder SetMsgSensorData(global::lanravan.Msg_SensorData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgSensorData = true;
        result.msgSensorData_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgSensorData(global::lanravan.Msg_SensorData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Example: a builder fresh from creation has the flag false, so its first merge stores
        // value. A second merge with another value then takes the merging branch, because the flag
        // is now true and the field holds the first value.
        if (result.hasMsgSensorData &&
            result.msgSensorData_ != global::lanravan.Msg_SensorData.DefaultInstance) {
            result.msgSensorData_ = global::lanravan.Msg_SensorData.CreateBuilder(result.msgSensorData_).MergeFrom(value).BuildPartial();
        } else {
          result.msgSensorData_ = value;
        }
        result.hasMsgSensorData = true;
        return this;
      }
      /// <summary>
      /// Nulling msgSensorData_ here is why the merge test checks the flag before comparing with
      /// DefaultInstance: a cleared field holds null, not the default.
      /// </summary>
      public Builder ClearMsgSensorData() {
        PrepareBuilder();
        result.hasMsgSensorData = false;
        result.msgSensorData_ = null;
        return this;
      }
      #endregion
      
      #region MsgSensorDataRequest
      public bool HasMsgSensorDataRequest {
         get { return result.hasMsgSensorDataRequest; }
      }
      /// <summary>
      /// The setter throws on null just as SetMsgSensorDataRequest does, so this property cannot be
      /// used to remove the request.
      /// </summary>
      public global::lanravan.Msg_SensorDataRequest MsgSensorDataRequest {
        get { return result.MsgSensorDataRequest; }
        set { SetMsgSensorDataRequest(value); }
      }
      public Builder SetMsgSensorDataRequest(global::lanravan.Msg_SensorDataRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgSensorDataRequest = true;
        result.msgSensorDataRequest_ = value;
        return this;
      }
      public Builder SetMsgSensorDataRequest(global::lanravan.Msg_SensorDataRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgSensorDataRequest = true;
        result.msgSensorDataRequest_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgSensorDataRequest(global::lanravan.Msg_SensorDataRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgSensorDataRequest &&
            result.msgSensorDataRequest_ != global::lanravan.Msg_SensorDataRequest.DefaultInstance) {
            // Merged with BuildPartial, so a request missing required fields can still be merged
            // in here. Only the builder overload of SetMsgSensorDataRequest enforces the Build
            // check.
            result.msgSensorDataRequest_ = global::lanravan.Msg_SensorDataRequest.CreateBuilder(result.msgSensorDataRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgSensorDataRequest_ = value;
        }
        result.hasMsgSensorDataRequest = true;
        return this;
      }
      public Builder ClearMsgSensorDataRequest() {
        PrepareBuilder();
        result.hasMsgSensorDataRequest = false;
        result.msgSensorDataRequest_ = null;
        return this;
      }
      #endregion
      
      #region MsgSensorDescriptor
      /// <summary>
      /// Presence is tracked only by this flag. A descriptor stored with every field unset still
      /// reports true here.
      /// </summary>
      public bool HasMsgSensorDescriptor {
         get { return result.hasMsgSensorDescriptor; }
      }
      public global::lanravan.Msg_SensorDescriptor MsgSensorDescriptor {
        get { return result.MsgSensorDescriptor; }
        set { SetMsgSensorDescriptor(value); }
      }
      public Builder SetMsgSensorDescriptor(global::lanravan.Msg_SensorDescriptor value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgSensorDescriptor = true;
        result.msgSensorDescriptor_ = value;
        return this;
      }
      /// <summary>
      /// Each call takes a new Build of the given builder; the builder stays usable by the caller
      /// afterwards for other messages.
      /// </summary>
      public Builder SetMsgSensorDescriptor(global::lanravan.Msg_SensorDescriptor.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgSensorDescriptor = true;
        result.msgSensorDescriptor_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgSensorDescriptor(global::lanravan.Msg_SensorDescriptor value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgSensorDescriptor &&
            result.msgSensorDescriptor_ != global::lanravan.Msg_SensorDescriptor.DefaultInstance) {
            result.msgSensorDescriptor_ = global::lanravan.Msg_SensorDescriptor.CreateBuilder(result.msgSensorDescriptor_).MergeFrom(value).BuildPartial();
        } else {
          result.msgSensorDescriptor_ = value;
        }
        result.hasMsgSensorDescriptor = true;
        return this;
      }
      /// <summary>
      /// Leaves every other envelope field as it was. Each region touches only its own flag and
      /// reference in result.
      /// </summary>
      public Builder ClearMsgSensorDescriptor() {
        PrepareBuilder();
        result.hasMsgSensorDescriptor = false;
        result.msgSensorDescriptor_ = null;
        return this;
      }
      #endregion
      
      #region MsgSensorDescriptorRequest
      public bool HasMsgSensorDescriptorRequest {
         get { return result.hasMsgSensorDescriptorRequest; }
      }
      /// <summary>
      /// Reads result's MsgSensorDescriptorRequest property. Writes go through
      /// SetMsgSensorDescriptorRequest, which raises the presence flag.
      /// </summary>
      public global::lanravan.Msg_SensorDescriptorRequest MsgSensorDescriptorRequest {
        get { return result.MsgSensorDescriptorRequest; }
        set { SetMsgSensorDescriptorRequest(value); }
      }
      public Builder SetMsgSensorDescriptorRequest(global::lanravan.Msg_SensorDescriptorRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgSensorDescriptorRequest = true;
        result.msgSensorDescriptorRequest_ = value;
        return this;
      }
      public Builder SetMsgSensorDescriptorRequest(global::lanravan.Msg_SensorDescriptorRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgSensorDescriptorRequest = true;
        result.msgSensorDescriptorRequest_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgSensorDescriptorRequest(global::lanravan.Msg_SensorDescriptorRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same two-part test as the other merges. A present, non-default request is merged field
        // by field, and anything else is replaced by value.
        if (result.hasMsgSensorDescriptorRequest &&
            result.msgSensorDescriptorRequest_ != global::lanravan.Msg_SensorDescriptorRequest.DefaultInstance) {
            result.msgSensorDescriptorRequest_ = global::lanravan.Msg_SensorDescriptorRequest.CreateBuilder(result.msgSensorDescriptorRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgSensorDescriptorRequest_ = value;
        }
        result.hasMsgSensorDescriptorRequest = true;
        return this;
      }
      public Builder ClearMsgSensorDescriptorRequest() {
        PrepareBuilder();
        result.hasMsgSensorDescriptorRequest = false;
        result.msgSensorDescriptorRequest_ = null;
        return this;
      }
      #endregion
      
      #region MsgPollingGroup
      public bool HasMsgPollingGroup {
         get { return result.hasMsgPollingGroup; }
      }
      public global::lanravan.Msg_PollingGroup MsgPollingGroup {
        get { return result.MsgPollingGroup; }
        set { SetMsgPollingGroup(value); }
      }
      /// <summary>
      /// The stored reference is the caller's own message object. The builder does not build or
      /// check it, unlike the builder overload below.
      /// </summary>
      public Builder SetMsgPollingGroup(global::lanravan.Msg_PollingGroup value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgPollingGroup = true;
        result.msgPollingGroup_ = value;
        return this;
      }
      public Builder SetMsgPollingGroup(global::lanravan.Msg_PollingGroup.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgPollingGroup = true;
        result.msgPollingGroup_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgPollingGroup(global::lanravan.Msg_PollingGroup value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgPollingGroup &&
            result.msgPollingGroup_ != global::lanravan.Msg_PollingGroup.DefaultInstance) {
            result.msgPollingGroup_ = global::lanravan.Msg_PollingGroup.CreateBuilder(result.msgPollingGroup_).MergeFrom(value).BuildPartial();
        } else {
          // Direct store on the fall-through path: merging into an absent or default polling group
          // gives the same content as value, so the reference is taken as is.
          result.msgPollingGroup_ = value;
        }
        result.hasMsgPollingGroup = true;
        return this;
      }
      public Builder ClearMsgPollingGroup() {
        PrepareBuilder();
        result.hasMsgPollingGroup = false;
        result.msgPollingGroup_ = null;
        return this;
      }
      #endregion
      
      #region MsgPollingGroupRequest
      /// <summary>
      /// Lowered only by ClearMsgPollingGroupRequest, so the flag survives any number of merges.
      /// </summary>
      public bool HasMsgPollingGroupRequest {
         get { return result.hasMsgPollingGroupRequest; }
      }
      public global::lanravan.Msg_PollingGroupRequest MsgPollingGroupRequest {
        get { return result.MsgPollingGroupRequest; }
        set { SetMsgPollingGroupRequest(value); }
      }
      public Builder SetMsgPollingGroupRequest(global::lanravan.Msg_PollingGroupRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgPollingGroupRequest = true;
        result.msgPollingGroupRequest_ = value;
        return this;
      }
      public Builder SetMsgPollingGroupRequest(global::lanravan.Msg_PollingGroupRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgPollingGroupRequest = true;
        result.msgPollingGroupRequest_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Chains with the other mutators because it returns this. For example, a Set followed by a
      /// Merge on the same builder leaves one request holding both sets of fields, with the Merge's
      /// values winning on conflicts.
      /// </summary>
      public Builder MergeMsgPollingGroupRequest(global::lanravan.Msg_PollingGroupRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgPollingGroupRequest &&
            result.msgPollingGroupRequest_ != global::lanravan.Msg_PollingGroupRequest.DefaultInstance) {
            result.msgPollingGroupRequest_ = global::lanravan.Msg_PollingGroupRequest.CreateBuilder(result.msgPollingGroupRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgPollingGroupRequest_ = value;
        }
        result.hasMsgPollingGroupRequest = true;
        return this;
      }
      public Builder ClearMsgPollingGroupRequest() {
        PrepareBuilder();
        result.hasMsgPollingGroupRequest = false;
        result.msgPollingGroupRequest_ = null;
        return this;
      }
      #endregion
      
      #region MsgTrackScan
      public bool HasMsgTrackScan {
         get { return result.hasMsgTrackScan; }
      }
      /// <summary>
      /// Like every other field here, setting the track scan through this property raises
      /// HasMsgTrackScan, and assigning null throws.
      /// </summary>
      public global::lanravan.Msg_TrackScan MsgTrackScan {
        get { return result.MsgTrackScan; }
        set { SetMsgTrackScan(value); }
      }
      public Builder SetMsgTrackScan(global::lanravan.Msg_TrackScan value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgTrackScan = true;
        result.msgTrackScan_ = value;
        return this;
      }
      public Builder SetMsgTrackScan(global::lanravan.Msg_TrackScan.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgTrackScan = true;
        result.msgTrackScan_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgTrackScan(global::lanravan.Msg_TrackScan value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgTrackScan &&
            result.msgTrackScan_ != global::lanravan.Msg_TrackScan.DefaultInstance) {
            // Example: an existing scan whose repeated list holds two entries, merged with a value
            // holding one, ends with three entries, because merging appends repeated fields rather
            // than replacing them.
            result.msgTrackScan_ = global::lanravan.Msg_TrackScan.CreateBuilder(result.msgTrackScan_).MergeFrom(value).BuildPartial();
        } else {
          result.msgTrackScan_ = value;
        }
        result.hasMsgTrackScan = true;
        return this;
      }
      /// <summary>
      /// Use this rather than assigning null to MsgTrackScan, which throws. Clearing is the only
      /// way to lower the presence flag.
      /// </summary>
      public Builder ClearMsgTrackScan() {
        PrepareBuilder();
        result.hasMsgTrackScan = false;
        result.msgTrackScan_ = null;
        return this;
      }
      #endregion
      
      #region MsgRecordQueryRequest
      public bool HasMsgRecordQueryRequest {
         get { return result.hasMsgRecordQueryRequest; }
      }
      public global::lanravan.Msg_RecordQueryRequest MsgRecordQueryRequest {
        get { return result.MsgRecordQueryRequest; }
        set { SetMsgRecordQueryRequest(value); }
      }
      /// <summary>
      /// A null query request throws at ThrowIfNull. Nothing in result changes in that case,
      /// because PrepareBuilder and the writes come after the check.
      /// </summary>
      public Builder SetMsgRecordQueryRequest(global::lanravan.Msg_RecordQueryRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgRecordQueryRequest = true;
        result.msgRecordQueryRequest_ = value;
        return this;
      }
      public Builder SetMsgRecordQueryRequest(global::lanravan.Msg_RecordQueryRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgRecordQueryRequest = true;
        result.msgRecordQueryRequest_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgRecordQueryRequest(global::lanravan.Msg_RecordQueryRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgRecordQueryRequest &&
            result.msgRecordQueryRequest_ != global::lanravan.Msg_RecordQueryRequest.DefaultInstance) {
            // The stored request becomes the merged message. Required fields missing after the
            // merge are not reported here, because BuildPartial does no such check.
            result.msgRecordQueryRequest_ = global::lanravan.Msg_RecordQueryRequest.CreateBuilder(result.msgRecordQueryRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgRecordQueryRequest_ = value;
        }
        result.hasMsgRecordQueryRequest = true;
        return this;
      }
      public Builder ClearMsgRecordQueryRequest() {
        PrepareBuilder();
        result.hasMsgRecordQueryRequest = false;
        result.msgRecordQueryRequest_ = null;
        return this;
      }
      #endregion
      
      #region MsgRecordQueryResponse
      public bool HasMsgRecordQueryResponse {
         get { return result.hasMsgRecordQueryResponse; }
      }
      /// <summary>
      /// Returns result's MsgRecordQueryResponse property. Presence must be checked with
      /// HasMsgRecordQueryResponse, since this getter does not show whether the field was set.
      /// </summary>
      public global::lanravan.Msg_RecordQueryResponse MsgRecordQueryResponse {
        get { return result.MsgRecordQueryResponse; }
        set { SetMsgRecordQueryResponse(value); }
      }
      public Builder SetMsgRecordQueryResponse(global::lanravan.Msg_RecordQueryResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgRecordQueryResponse = true;
        result.msgRecordQueryResponse_ = value;
        return this;
      }
      public Builder SetMsgRecordQueryResponse(global::lanravan.Msg_RecordQueryResponse.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgRecordQueryResponse = true;
        result.msgRecordQueryResponse_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgRecordQueryResponse(global::lanravan.Msg_RecordQueryResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgRecordQueryResponse &&
            result.msgRecordQueryResponse_ != global::lanravan.Msg_RecordQueryResponse.DefaultInstance) {
            result.msgRecordQueryResponse_ = global::lanravan.Msg_RecordQueryResponse.CreateBuilder(result.msgRecordQueryResponse_).MergeFrom(value).BuildPartial();
        } else {
          // Taken when the response is absent or holds the default instance. In both cases value
          // is stored directly and no builder is created.
          result.msgRecordQueryResponse_ = value;
        }
        result.hasMsgRecordQueryResponse = true;
        return this;
      }
      /// <summary>
      /// Lowers the flag and nulls msgRecordQueryResponse_, returning the field to the state the
      /// merge test treats as absent.
      /// </summary>
      public Builder ClearMsgRecordQueryResponse() {
        PrepareBuilder();
        result.hasMsgRecordQueryResponse = false;
        result.msgRecordQueryResponse_ = null;
        return this;
      }
      #endregion
      
      #region MsgRecordTableListRequest
      /// <summary>
      /// Raised by either overload of SetMsgRecordTableListRequest, since the property setter below
      /// also routes through SetMsgRecordTableListRequest.
      /// </summary>
      public bool HasMsgRecordTableListRequest {
         get { return result.hasMsgRecordTableListRequest; }
      }
      public global::lanravan.Msg_RecordTableListRequest MsgRecordTableListRequest {
        get { return result.MsgRecordTableListRequest; }
        set { SetMsgRecordTableListRequest(value); }
      }
      /// <summary>
      /// Replaces any table-list request already held, and marks the field present in the same
      /// step.
      /// </summary>
      public Builder SetMsgRecordTableListRequest(global::lanravan.Msg_RecordTableListRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgRecordTableListRequest = true;
        result.msgRecordTableListRequest_ = value;
        return this;
      }
      /// <summary>
      /// Build is called here, so a builder with unset required fields throws from Build and the
      /// field is left unchanged, since the flag and field are written only after Build returns.
      /// </summary>
      public Builder SetMsgRecordTableListRequest(global::lanravan.Msg_RecordTableListRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgRecordTableListRequest = true;
        result.msgRecordTableListRequest_ = builderForValue.Build();
        return this;
      }
      #endregion
      
    }
  }
  #endregion
  
}

#endregion Designer generated code
