/*
 * Lets a caller fill in a Message one optional sub-message at a time before it is built. Every
 * field has the same shape: a has-flag and a value slot on the builder's result, a Has property
 * that reads the flag, a property whose setter routes to Set, and Set, Merge and Clear methods.
 * Set replaces the stored value, Merge folds a new value into it, and Clear drops it. Each mutator
 * rejects a null argument first, then calls PrepareBuilder, then writes to result and returns the
 * builder itself so calls can be chained.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  
  public sealed partial class Message : pb::GeneratedMessage<Message, Message.Builder> {
    public sealed partial class Builder : pb::GeneratedBuilder<Message, Builder> {
      /// <summary>
      /// Combines value with the stored request instead of replacing it. For example, if the stored
      /// request carries field A and value carries field B, the outcome carries both; where both
      /// set the same singular field, value's setting wins under the library's merge rules.
      /// </summary>
      public Builder MergeMsgRecordTableListRequest(lanravan.Msg_RecordTableListRequest value) {
        // The null check runs before PrepareBuilder, so a null argument throws and leaves both the
        // builder and its result as they were.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        // Every write to result in this class comes after a PrepareBuilder call; a new mutator
        // added here should keep that order.
        PrepareBuilder();
        // A merge is only attempted when a value is flagged present and is not the
        // DefaultInstance; otherwise there is nothing to merge into, and the incoming value is
        // stored as it is.
        if (result.hasMsgRecordTableListRequest &&
            result.msgRecordTableListRequest_ != global::lanravan.Msg_RecordTableListRequest.DefaultInstance) {
          // A builder is seeded from the stored message and value is merged over it. BuildPartial
          // then produces the new message without the required-field check that Build performs, so
          // merging two incomplete parts does not throw here.
          result.msgRecordTableListRequest_ = lanravan.Msg_RecordTableListRequest.CreateBuilder(result.msgRecordTableListRequest_).MergeFrom(value).BuildPartial();
        } else {
          // The incoming message is stored without being merged or rebuilt.
          result.msgRecordTableListRequest_ = value;
        }
        // The flag is set on both branches, so Merge on an absent field ends in the same state as
        // Set.
        result.hasMsgRecordTableListRequest = true;
        return this;
      }
      /// <summary>
      /// Resets the flag and the slot together, so HasMsgRecordTableListRequest reads false
      /// afterwards. Clearing a field that was never set leaves the same state.
      /// </summary>
      public Builder ClearMsgRecordTableListRequest() {
        PrepareBuilder();
        result.hasMsgRecordTableListRequest = false;
        result.msgRecordTableListRequest_ = null;
        return this;
      }

      /// <summary>
      /// Reports only the has-flag. It stays true after Set or Merge even when the stored response
      /// carries no fields of its own.
      /// </summary>
      public bool HasMsgRecordTableListResponse {
        get { return result.hasMsgRecordTableListResponse; }
      }
      /// <summary>
      /// The getter reads result's own property, not the raw slot. Assigning goes through
      /// SetMsgRecordTableListResponse, so assigning null throws rather than clearing the field;
      /// use ClearMsgRecordTableListResponse for that.
      /// </summary>
      public global::lanravan.Msg_RecordTableListResponse MsgRecordTableListResponse {
        get { return result.MsgRecordTableListResponse; }
        set { SetMsgRecordTableListResponse(value); }
      }
      
      /// <summary>
      /// Replaces any stored response outright; unlike Merge, no fields of the previous value
      /// survive. The flag and the slot are written together so that Has and the value never
      /// disagree.
      /// </summary>
      public Builder SetMsgRecordTableListResponse(global::lanravan.Msg_RecordTableListResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgRecordTableListResponse = true;
        result.msgRecordTableListResponse_ = value;
        return this;
      }
      /// <summary>
      /// Build is called on the supplied builder at this moment, so its contents are fixed when
      /// this call runs. Build also throws if the nested message lacks required fields, which
      /// BuildPartial in the Merge path does not check.
      /// </summary>
      public Builder SetMsgRecordTableListResponse(global::lanravan.Msg_RecordTableListResponse.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgRecordTableListResponse = true;
        result.msgRecordTableListResponse_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Example: calling this twice, first with X and then with Y, stores X through the else
      /// branch on the first call, and X merged with Y on the second.
      /// </summary>
      public Builder MergeMsgRecordTableListResponse(global::lanravan.Msg_RecordTableListResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgRecordTableListResponse &&
            result.msgRecordTableListResponse_ != global::lanravan.Msg_RecordTableListResponse.DefaultInstance) {
          result.msgRecordTableListResponse_ = lanravan.Msg_RecordTableListResponse.CreateBuilder(result.msgRecordTableListResponse_).MergeFrom(value).BuildPartial();
        } else {
          result.msgRecordTableListResponse_ = value;
        }
        result.hasMsgRecordTableListResponse = true;
        return this;
      }
      /// <summary>
      /// After this call, a later MergeMsgRecordTableListResponse takes its else branch because the
      /// flag is false, and it stores its argument unchanged.
      /// </summary>
      public Builder ClearMsgRecordTableListResponse() {
        PrepareBuilder();
        result.hasMsgRecordTableListResponse = false;
        result.msgRecordTableListResponse_ = null;
        return this;
      }

      public bool HasMsgPublishRequest {
        get { return result.hasMsgPublishRequest; }
      }
      /// <summary>
      /// Read and write access for the publish request; writes share SetMsgPublishRequest's null
      /// rejection.
      /// </summary>
      public global::lanravan.Msg_PublishRequest MsgPublishRequest {
        get { return result.MsgPublishRequest; }
        set { SetMsgPublishRequest(value); }
      }
      
      /// <summary>
      /// In a chain, SetMsgPublishRequest(a).MergeMsgPublishRequest(b) yields a merged with b,
      /// while two Set calls keep only the second value.
      /// </summary>
      public Builder SetMsgPublishRequest(global::lanravan.Msg_PublishRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgPublishRequest = true;
        result.msgPublishRequest_ = value;
        return this;
      }
      public Builder SetMsgPublishRequest(global::lanravan.Msg_PublishRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgPublishRequest = true;
        result.msgPublishRequest_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A stored DefaultInstance counts as empty here, so merging over it stores value itself
      /// instead of a rebuilt copy.
      /// </summary>
      public Builder MergeMsgPublishRequest(global::lanravan.Msg_PublishRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgPublishRequest &&
            result.msgPublishRequest_ != global::lanravan.Msg_PublishRequest.DefaultInstance) {
          result.msgPublishRequest_ = lanravan.Msg_PublishRequest.CreateBuilder(result.msgPublishRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgPublishRequest_ = value;
        }
        result.hasMsgPublishRequest = true;
        return this;
      }
      /// <summary>
      /// Sets the slot to null and the flag to false; code that checks HasMsgPublishRequest first
      /// never sees the null slot.
      /// </summary>
      public Builder ClearMsgPublishRequest() {
        PrepareBuilder();
        result.hasMsgPublishRequest = false;
        result.msgPublishRequest_ = null;
        return this;
      }

      public bool HasMsgPublishResponse {
        get { return result.hasMsgPublishResponse; }
      }
      /// <summary>
      /// The setter goes through SetMsgPublishResponse, so any rule added there also applies to
      /// property assignment.
      /// </summary>
      public global::lanravan.Msg_PublishResponse MsgPublishResponse {
        get { return result.MsgPublishResponse; }
        set { SetMsgPublishResponse(value); }
      }
      
      public Builder SetMsgPublishResponse(global::lanravan.Msg_PublishResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgPublishResponse = true;
        result.msgPublishResponse_ = value;
        return this;
      }
      /// <summary>
      /// The parameter is checked under the name builderForValue, so the exception names that
      /// argument rather than value.
      /// </summary>
      public Builder SetMsgPublishResponse(global::lanravan.Msg_PublishResponse.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgPublishResponse = true;
        result.msgPublishResponse_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMsgPublishResponse(global::lanravan.Msg_PublishResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Both conditions must hold: a flag that is set over a DefaultInstance still leads to
        // plain replacement, and so does an unset flag over any slot.
        if (result.hasMsgPublishResponse &&
            result.msgPublishResponse_ != global::lanravan.Msg_PublishResponse.DefaultInstance) {
          result.msgPublishResponse_ = lanravan.Msg_PublishResponse.CreateBuilder(result.msgPublishResponse_).MergeFrom(value).BuildPartial();
        } else {
          result.msgPublishResponse_ = value;
        }
        result.hasMsgPublishResponse = true;
        return this;
      }
      public Builder ClearMsgPublishResponse() {
        PrepareBuilder();
        result.hasMsgPublishResponse = false;
        result.msgPublishResponse_ = null;
        return this;
      }

      public bool HasMsgPublishNotify {
        get { return result.hasMsgPublishNotify; }
      }
      /// <summary>
      /// The setter delegates to SetMsgPublishNotify, so assignment and the method behave the same,
      /// null rejection included.
      /// </summary>
      public global::lanravan.Msg_PublishNotify MsgPublishNotify {
        get { return result.MsgPublishNotify; }
        set { SetMsgPublishNotify(value); }
      }
      
      /// <summary>
      /// Overwrites any earlier notify message, whether it came from Set or Merge.
      /// </summary>
      public Builder SetMsgPublishNotify(global::lanravan.Msg_PublishNotify value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgPublishNotify = true;
        result.msgPublishNotify_ = value;
        return this;
      }
      public Builder SetMsgPublishNotify(global::lanravan.Msg_PublishNotify.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgPublishNotify = true;
        result.msgPublishNotify_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field-level merge of the notify message; repeated fields inside it are appended under the
      /// library's merge rules rather than replaced, so merging the same value twice can duplicate
      /// entries.
      /// </summary>
      public Builder MergeMsgPublishNotify(global::lanravan.Msg_PublishNotify value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgPublishNotify &&
            result.msgPublishNotify_ != global::lanravan.Msg_PublishNotify.DefaultInstance) {
          result.msgPublishNotify_ = lanravan.Msg_PublishNotify.CreateBuilder(result.msgPublishNotify_).MergeFrom(value).BuildPartial();
        } else {
          result.msgPublishNotify_ = value;
        }
        result.hasMsgPublishNotify = true;
        return this;
      }
      /// <summary>
      /// Puts the field back in its never-set state; the next Merge simply stores its argument.
      /// </summary>
      public Builder ClearMsgPublishNotify() {
        PrepareBuilder();
        result.hasMsgPublishNotify = false;
        result.msgPublishNotify_ = null;
        return this;
      }

      /// <summary>
      /// True once Set or Merge has run and no Clear has followed.
      /// </summary>
      public bool HasMsgPublishProcessed {
        get { return result.hasMsgPublishProcessed; }
      }
      public global::lanravan.Msg_PublishProcessed MsgPublishProcessed {
        get { return result.MsgPublishProcessed; }
        set { SetMsgPublishProcessed(value); }
      }
      
      /// <summary>
      /// Stores the processed message as given; nothing from a previously stored value is kept.
      /// </summary>
      public Builder SetMsgPublishProcessed(global::lanravan.Msg_PublishProcessed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgPublishProcessed = true;
        result.msgPublishProcessed_ = value;
        return this;
      }
      public Builder SetMsgPublishProcessed(global::lanravan.Msg_PublishProcessed.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgPublishProcessed = true;
        result.msgPublishProcessed_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The merged result is built with BuildPartial, so a processed message that is still missing
      /// required fields can be stored through this path.
      /// </summary>
      public Builder MergeMsgPublishProcessed(global::lanravan.Msg_PublishProcessed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgPublishProcessed &&
            result.msgPublishProcessed_ != global::lanravan.Msg_PublishProcessed.DefaultInstance) {
          result.msgPublishProcessed_ = lanravan.Msg_PublishProcessed.CreateBuilder(result.msgPublishProcessed_).MergeFrom(value).BuildPartial();
        } else {
          result.msgPublishProcessed_ = value;
        }
        result.hasMsgPublishProcessed = true;
        return this;
      }
      /// <summary>
      /// Clears both the flag and the slot in one step so that the two never disagree.
      /// </summary>
      public Builder ClearMsgPublishProcessed() {
        PrepareBuilder();
        result.hasMsgPublishProcessed = false;
        result.msgPublishProcessed_ = null;
        return this;
      }

      /// <summary>
      /// Reports the has-flag for the project request, which Set, Merge and Clear keep in step with
      /// the slot.
      /// </summary>
      public bool HasMsgGetProjectRequest {
        get { return result.hasMsgGetProjectRequest; }
      }
      public global::lanravan.Msg_GetProjectRequest MsgGetProjectRequest {
        get { return result.MsgGetProjectRequest; }
        set { SetMsgGetProjectRequest(value); }
      }
      
      public Builder SetMsgGetProjectRequest(global::lanravan.Msg_GetProjectRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgGetProjectRequest = true;
        result.msgGetProjectRequest_ = value;
        return this;
      }
      /// <summary>
      /// The builder overload fixes the request's contents when this call runs, and it throws if
      /// the request lacks required fields.
      /// </summary>
      public Builder SetMsgGetProjectRequest(global::lanravan.Msg_GetProjectRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgGetProjectRequest = true;
        result.msgGetProjectRequest_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When nothing usable is stored, value becomes the stored request itself; otherwise a new
      /// message is built from the stored one with value merged over it.
      /// </summary>
      public Builder MergeMsgGetProjectRequest(global::lanravan.Msg_GetProjectRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgGetProjectRequest &&
            result.msgGetProjectRequest_ != global::lanravan.Msg_GetProjectRequest.DefaultInstance) {
          result.msgGetProjectRequest_ = lanravan.Msg_GetProjectRequest.CreateBuilder(result.msgGetProjectRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgGetProjectRequest_ = value;
        }
        result.hasMsgGetProjectRequest = true;
        return this;
      }
      public Builder ClearMsgGetProjectRequest() {
        PrepareBuilder();
        result.hasMsgGetProjectRequest = false;
        result.msgGetProjectRequest_ = null;
        return this;
      }

      public bool HasMsgGetProjectResponse {
        get { return result.hasMsgGetProjectResponse; }
      }
      /// <summary>
      /// Getter and setter for the project response; assigning null throws through
      /// SetMsgGetProjectResponse.
      /// </summary>
      public global::lanravan.Msg_GetProjectResponse MsgGetProjectResponse {
        get { return result.MsgGetProjectResponse; }
        set { SetMsgGetProjectResponse(value); }
      }
      
      public Builder SetMsgGetProjectResponse(global::lanravan.Msg_GetProjectResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgGetProjectResponse = true;
        result.msgGetProjectResponse_ = value;
        return this;
      }
      public Builder SetMsgGetProjectResponse(global::lanravan.Msg_GetProjectResponse.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgGetProjectResponse = true;
        result.msgGetProjectResponse_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same two-branch merge: a new combined message when a non-default response is already
      /// stored, plain storage of value otherwise.
      /// </summary>
      public Builder MergeMsgGetProjectResponse(global::lanravan.Msg_GetProjectResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgGetProjectResponse &&
            result.msgGetProjectResponse_ != global::lanravan.Msg_GetProjectResponse.DefaultInstance) {
          result.msgGetProjectResponse_ = lanravan.Msg_GetProjectResponse.CreateBuilder(result.msgGetProjectResponse_).MergeFrom(value).BuildPartial();
        } else {
          result.msgGetProjectResponse_ = value;
        }
        result.hasMsgGetProjectResponse = true;
        return this;
      }
      /// <summary>
      /// After clearing, HasMsgGetProjectResponse is false until the next Set or Merge.
      /// </summary>
      public Builder ClearMsgGetProjectResponse() {
        PrepareBuilder();
        result.hasMsgGetProjectResponse = false;
        result.msgGetProjectResponse_ = null;
        return this;
      }

      public bool HasMsgPdfAnnotation {
        get { return result.hasMsgPdfAnnotation; }
      }
      /// <summary>
      /// This field holds a PDFAnnotation, not a Msg_ type, but it follows the same flag-and-slot
      /// rules as the other fields.
      /// </summary>
      public global::lanravan.PDFAnnotation MsgPdfAnnotation {
        get { return result.MsgPdfAnnotation; }
        set { SetMsgPdfAnnotation(value); }
      }
      
      public Builder SetMsgPdfAnnotation(global::lanravan.PDFAnnotation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgPdfAnnotation = true;
        result.msgPdfAnnotation_ = value;
        return this;
      }
      /// <summary>
      /// Builds the annotation at call time; Build throws if the annotation is missing required
      /// fields, and nothing is written to result in that case because the assignment never runs.
      /// </summary>
      public Builder SetMsgPdfAnnotation(global::lanravan.PDFAnnotation.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgPdfAnnotation = true;
        result.msgPdfAnnotation_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Repeated calls accumulate: each merge rebuilds the annotation from the one stored before
      /// it, with value laid over it.
      /// </summary>
      public Builder MergeMsgPdfAnnotation(global::lanravan.PDFAnnotation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgPdfAnnotation &&
            result.msgPdfAnnotation_ != global::lanravan.PDFAnnotation.DefaultInstance) {
          result.msgPdfAnnotation_ = lanravan.PDFAnnotation.CreateBuilder(result.msgPdfAnnotation_).MergeFrom(value).BuildPartial();
        } else {
          result.msgPdfAnnotation_ = value;
        }
        result.hasMsgPdfAnnotation = true;
        return this;
      }
      /// <summary>
      /// Drops the annotation together with its flag.
      /// </summary>
      public Builder ClearMsgPdfAnnotation() {
        PrepareBuilder();
        result.hasMsgPdfAnnotation = false;
        result.msgPdfAnnotation_ = null;
        return this;
      }

      public bool HasMsgGetTagInfoRequest {
        get { return result.hasMsgGetTagInfoRequest; }
      }
      /// <summary>
      /// The setter routes to SetMsgGetTagInfoRequest and so replaces the request outright, unlike
      /// MergeMsgGetTagInfoRequest.
      /// </summary>
      public global::lanravan.Msg_GetTagInfoRequest MsgGetTagInfoRequest {
        get { return result.MsgGetTagInfoRequest; }
        set { SetMsgGetTagInfoRequest(value); }
      }
      
      public Builder SetMsgGetTagInfoRequest(global::lanravan.Msg_GetTagInfoRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgGetTagInfoRequest = true;
        result.msgGetTagInfoRequest_ = value;
        return this;
      }
      public Builder SetMsgGetTagInfoRequest(global::lanravan.Msg_GetTagInfoRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgGetTagInfoRequest = true;
        result.msgGetTagInfoRequest_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The null check precedes PrepareBuilder, so a rejected call leaves the builder unchanged.
      /// </summary>
      public Builder MergeMsgGetTagInfoRequest(global::lanravan.Msg_GetTagInfoRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgGetTagInfoRequest &&
            result.msgGetTagInfoRequest_ != global::lanravan.Msg_GetTagInfoRequest.DefaultInstance) {
          result.msgGetTagInfoRequest_ = lanravan.Msg_GetTagInfoRequest.CreateBuilder(result.msgGetTagInfoRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgGetTagInfoRequest_ = value;
        }
        result.hasMsgGetTagInfoRequest = true;
        return this;
      }
      public Builder ClearMsgGetTagInfoRequest() {
        PrepareBuilder();
        result.hasMsgGetTagInfoRequest = false;
        result.msgGetTagInfoRequest_ = null;
        return this;
      }

      /// <summary>
      /// Flag for the tag-info response, raised by Set or Merge and lowered by Clear.
      /// </summary>
      public bool HasMsgGetTagInfoResponse {
        get { return result.hasMsgGetTagInfoResponse; }
      }
      public global::lanravan.Msg_GetTagInfoResponse MsgGetTagInfoResponse {
        get { return result.MsgGetTagInfoResponse; }
        set { SetMsgGetTagInfoResponse(value); }
      }
      
      public Builder SetMsgGetTagInfoResponse(global::lanravan.Msg_GetTagInfoResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgGetTagInfoResponse = true;
        result.msgGetTagInfoResponse_ = value;
        return this;
      }
      /// <summary>
      /// The builder's Build runs before the slot is assigned, but the flag is set first; if Build
      /// throws, the flag has already been raised.
      /// </summary>
      public Builder SetMsgGetTagInfoResponse(global::lanravan.Msg_GetTagInfoResponse.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgGetTagInfoResponse = true;
        result.msgGetTagInfoResponse_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Example: with a non-default response R stored, merging V stores a new message built from R
      /// with V merged over it; with none stored, it stores V itself.
      /// </summary>
      public Builder MergeMsgGetTagInfoResponse(global::lanravan.Msg_GetTagInfoResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgGetTagInfoResponse &&
            result.msgGetTagInfoResponse_ != global::lanravan.Msg_GetTagInfoResponse.DefaultInstance) {
          result.msgGetTagInfoResponse_ = lanravan.Msg_GetTagInfoResponse.CreateBuilder(result.msgGetTagInfoResponse_).MergeFrom(value).BuildPartial();
        } else {
          result.msgGetTagInfoResponse_ = value;
        }
        result.hasMsgGetTagInfoResponse = true;
        return this;
      }
      public Builder ClearMsgGetTagInfoResponse() {
        PrepareBuilder();
        result.hasMsgGetTagInfoResponse = false;
        result.msgGetTagInfoResponse_ = null;
        return this;
      }

      public bool HasMsgAuthenticationRequest {
        get { return result.hasMsgAuthenticationRequest; }
      }
      /// <summary>
      /// Getter and setter for the authentication request; assigning null throws through
      /// SetMsgAuthenticationRequest.
      /// </summary>
      public global::lanravan.Msg_AuthenticationRequest MsgAuthenticationRequest {
        get { return result.MsgAuthenticationRequest; }
        set { SetMsgAuthenticationRequest(value); }
      }
      
      public Builder SetMsgAuthenticationRequest(global::lanravan.Msg_AuthenticationRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgAuthenticationRequest = true;
        result.msgAuthenticationRequest_ = value;
        return this;
      }
      public Builder SetMsgAuthenticationRequest(global::lanravan.Msg_AuthenticationRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgAuthenticationRequest = true;
        result.msgAuthenticationRequest_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Unlike Set, this keeps fields of the stored request that value does not set.
      /// </summary>
      public Builder MergeMsgAuthenticationRequest(global::lanravan.Msg_AuthenticationRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgAuthenticationRequest &&
            result.msgAuthenticationRequest_ != global::lanravan.Msg_AuthenticationRequest.DefaultInstance) {
          result.msgAuthenticationRequest_ = lanravan.Msg_AuthenticationRequest.CreateBuilder(result.msgAuthenticationRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgAuthenticationRequest_ = value;
        }
        result.hasMsgAuthenticationRequest = true;
        return this;
      }
      public Builder ClearMsgAuthenticationRequest() {
        PrepareBuilder();
        result.hasMsgAuthenticationRequest = false;
        result.msgAuthenticationRequest_ = null;
        return this;
      }

      public bool HasMsgAuthenticationResponse {
        get { return result.hasMsgAuthenticationResponse; }
      }
      public global::lanravan.Msg_AuthenticationResponse MsgAuthenticationResponse {
        get { return result.MsgAuthenticationResponse; }
        set { SetMsgAuthenticationResponse(value); }
      }
      
      /// <summary>
      /// Replaces the stored authentication response; flag and slot are written together.
      /// </summary>
      public Builder SetMsgAuthenticationResponse(global::lanravan.Msg_AuthenticationResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgAuthenticationResponse = true;
        result.msgAuthenticationResponse_ = value;
        return this;
      }
      public Builder SetMsgAuthenticationResponse(global::lanravan.Msg_AuthenticationResponse.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgAuthenticationResponse = true;
        result.msgAuthenticationResponse_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The DefaultInstance test means that an explicitly stored default response is treated like
      /// an absent one, and value replaces it.
      /// </summary>
      public Builder MergeMsgAuthenticationResponse(global::lanravan.Msg_AuthenticationResponse value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgAuthenticationResponse &&
            result.msgAuthenticationResponse_ != global::lanravan.Msg_AuthenticationResponse.DefaultInstance) {
          result.msgAuthenticationResponse_ = lanravan.Msg_AuthenticationResponse.CreateBuilder(result.msgAuthenticationResponse_).MergeFrom(value).BuildPartial();
        } else {
          result.msgAuthenticationResponse_ = value;
        }
        result.hasMsgAuthenticationResponse = true;
        return this;
      }
      /// <summary>
      /// Resets the authentication response to its never-set state.
      /// </summary>
      public Builder ClearMsgAuthenticationResponse() {
        PrepareBuilder();
        result.hasMsgAuthenticationResponse = false;
        result.msgAuthenticationResponse_ = null;
        return this;
      }

      /// <summary>
      /// Flag for the login request, kept in step with the slot by every mutator.
      /// </summary>
      public bool HasMsgAuthLoginRequest {
        get { return result.hasMsgAuthLoginRequest; }
      }
      public global::lanravan.Msg_AuthLoginRequest MsgAuthLoginRequest {
        get { return result.MsgAuthLoginRequest; }
        set { SetMsgAuthLoginRequest(value); }
      }
      
      /// <summary>
      /// Replaces any stored login request with value.
      /// </summary>
      public Builder SetMsgAuthLoginRequest(global::lanravan.Msg_AuthLoginRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgAuthLoginRequest = true;
        result.msgAuthLoginRequest_ = value;
        return this;
      }
      public Builder SetMsgAuthLoginRequest(global::lanravan.Msg_AuthLoginRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgAuthLoginRequest = true;
        result.msgAuthLoginRequest_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field-level merge into the stored login request when a non-default one is present; plain
      /// storage of value otherwise.
      /// </summary>
      public Builder MergeMsgAuthLoginRequest(global::lanravan.Msg_AuthLoginRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgAuthLoginRequest &&
            result.msgAuthLoginRequest_ != global::lanravan.Msg_AuthLoginRequest.DefaultInstance) {
          result.msgAuthLoginRequest_ = lanravan.Msg_AuthLoginRequest.CreateBuilder(result.msgAuthLoginRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgAuthLoginRequest_ = value;
        }
        result.hasMsgAuthLoginRequest = true;
        return this;
      }
      /// <summary>
      /// After this call, HasMsgAuthLoginRequest is false and the next Merge stores its argument
      /// unchanged.
      /// </summary>
      public Builder ClearMsgAuthLoginRequest() {
        PrepareBuilder();
        result.hasMsgAuthLoginRequest = false;
        result.msgAuthLoginRequest_ = null;
        return this;
      }

      /// <summary>
      /// Reports only whether the login response has been flagged as set.
      /// </summary>
      public bool HasMsgAuthLoginResponse {
        get { return result.hasMsgAuthLoginResponse; }
      }
      /// <summary>
      /// Reads through result; the setter routes through SetMsgAuthLoginResponse, so null is
      /// rejected there as for every other field.
      /// </summary>
      public global::lanravan.Msg_AuthLoginResponse MsgAuthLoginResponse {
        get { return result.MsgAuthLoginResponse; }
        set { SetMsgAuthLoginResponse(value); }
      }
    }
  }
  
}
