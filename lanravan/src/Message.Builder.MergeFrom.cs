/*
 * Folds one envelope message into a builder using protocol buffer merge rules, and can also read
 * one from a stream. For each field set on the incoming message, the matching builder field is
 * updated. Scalars, enums and strings overwrite the builder's value, while nested routing parts
 * and payloads are merged through their own Merge helpers. Fields that are not set on the incoming
 * message leave the builder's value as it was. Unknown fields are carried over at the end, and the
 * stream overload hands off to the registry-taking overload with no extensions registered.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  
  public sealed partial class Message : pb::GeneratedMessage<Message, Message.Builder> {
    public sealed partial class Builder : pb::GeneratedBuilder<Message, Builder> {
      /// <summary>
      /// Fields are visited in declaration order, and each is guarded by its Has flag, so only
      /// fields the sender actually set take part. For example, if the builder holds SequenceNum 5
      /// and other has SequenceNum 9, the result is 9. If other has no SequenceNum, 5 stays.
      /// </summary>
      public override Builder MergeFrom(Message other) {
        // The default instance has no fields set, so merging it could change nothing; returning
        // early leaves the builder untouched.
        if (other == global::lanravan.Message.DefaultInstance) return this;
        // Readies the builder's result for writing before the first setter runs; it must come
        // before any field is changed.
        PrepareBuilder();
        // Type is a single value, so a set Type in other replaces the builder's Type outright
        // rather than combining with it.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasMessageId) {
          // MessageId is merged, not assigned: sub-fields set in other overwrite the builder's,
          // and sub-fields other lacks keep the builder's values.
          MergeMessageId(other.MessageId);
        }
        if (other.HasSequenceNum) {
          SequenceNum = other.SequenceNum;
        }
        if (other.HasReplyToMessageId) {
          // The reply-to identifier is merged the same way as MessageId, so a partially filled
          // identifier in other only updates the parts it carries.
          MergeReplyToMessageId(other.ReplyToMessageId);
        }
        if (other.HasPubSubTopic) {
          // PubSubTopic, Status and ErrorString below are plain overwrites; an unset field in
          // other never clears the builder's value.
          PubSubTopic = other.PubSubTopic;
        }
        if (other.HasStatus) {
          Status = other.Status;
        }
        if (other.HasErrorString) {
          ErrorString = other.ErrorString;
        }
        if (other.HasSessionId) {
          // SessionId is merged rather than replaced, so session details already on the builder
          // survive unless other sets the same sub-field.
          MergeSessionId(other.SessionId);
        }
        if (other.HasMsgDiagnostic) {
          // From here on each payload is merged independently. Nothing here clears a payload the
          // builder already holds, so after merging the builder can carry payloads from both
          // messages, for example a MsgLogin from itself and a MsgAck from other.
          MergeMsgDiagnostic(other.MsgDiagnostic);
        }
        if (other.HasMsgHeartbeat) {
          MergeMsgHeartbeat(other.MsgHeartbeat);
        }
        if (other.HasMsgAck) {
          MergeMsgAck(other.MsgAck);
        }
        if (other.HasMsgConnectionStatus) {
          MergeMsgConnectionStatus(other.MsgConnectionStatus);
        }
        if (other.HasMsgChangeSubscription) {
          MergeMsgChangeSubscription(other.MsgChangeSubscription);
        }
        if (other.HasMsgReconnect) {
          MergeMsgReconnect(other.MsgReconnect);
        }
        if (other.HasMsgLogin) {
          MergeMsgLogin(other.MsgLogin);
        }
        if (other.HasMsgLoginReply) {
          MergeMsgLoginReply(other.MsgLoginReply);
        }
        if (other.HasMsgLogout) {
          MergeMsgLogout(other.MsgLogout);
        }
        if (other.HasMsgMaterialCatalog) {
          MergeMsgMaterialCatalog(other.MsgMaterialCatalog);
        }
        if (other.HasMsgMaterialInfo) {
          MergeMsgMaterialInfo(other.MsgMaterialInfo);
        }
        if (other.HasMsgInfo) {
          MergeMsgInfo(other.MsgInfo);
        }
        if (other.HasMsgCollaborationStatus) {
          MergeMsgCollaborationStatus(other.MsgCollaborationStatus);
        }
        if (other.HasMsgImageCatalog) {
          MergeMsgImageCatalog(other.MsgImageCatalog);
        }
        if (other.HasMsgImageUpdated) {
          MergeMsgImageUpdated(other.MsgImageUpdated);
        }
        if (other.HasMsgRenderStatus) {
          MergeMsgRenderStatus(other.MsgRenderStatus);
        }
        if (other.HasMsgTexturePreviewImage) {
          MergeMsgTexturePreviewImage(other.MsgTexturePreviewImage);
        }
        if (other.HasMsgSceneGraphDiffs) {
          MergeMsgSceneGraphDiffs(other.MsgSceneGraphDiffs);
        }
        if (other.HasMsgRevitPlugin) {
          MergeMsgRevitPlugin(other.MsgRevitPlugin);
        }
        if (other.HasMsgSceneGraph) {
          MergeMsgSceneGraph(other.MsgSceneGraph);
        }
        if (other.HasMsgRenderRequest) {
          MergeMsgRenderRequest(other.MsgRenderRequest);
        }
        if (other.HasMsgProxyObjectCatalog) {
          MergeMsgProxyObjectCatalog(other.MsgProxyObjectCatalog);
        }
        if (other.HasMsgRenderRequestReply) {
          MergeMsgRenderRequestReply(other.MsgRenderRequestReply);
        }
        if (other.HasMsgSelectObject) {
          MergeMsgSelectObject(other.MsgSelectObject);
        }
        if (other.HasMsgViewDependentStrokes) {
          MergeMsgViewDependentStrokes(other.MsgViewDependentStrokes);
        }
        if (other.HasMsgObjectCenterImageXy) {
          MergeMsgObjectCenterImageXy(other.MsgObjectCenterImageXy);
        }
        if (other.HasMsgPmItemCatalog) {
          MergeMsgPmItemCatalog(other.MsgPmItemCatalog);
        }
        // Transfer request and reply are separate fields; merging a request never touches a reply
        // already on the builder, and the reverse holds too.
        if (other.HasMsgPmItemTransferRequest) {
          MergeMsgPmItemTransferRequest(other.MsgPmItemTransferRequest);
        }
        if (other.HasMsgPmItemTransferReply) {
          MergeMsgPmItemTransferReply(other.MsgPmItemTransferReply);
        }
        if (other.HasMsgEditUserAccount) {
          MergeMsgEditUserAccount(other.MsgEditUserAccount);
        }
        if (other.HasMsgRequestTransferManagerSync) {
          MergeMsgRequestTransferManagerSync(other.MsgRequestTransferManagerSync);
        }
        if (other.HasMsgSubmitAccessScopeCommand) {
          MergeMsgSubmitAccessScopeCommand(other.MsgSubmitAccessScopeCommand);
        }
        if (other.HasMsgAccessScopeCommandCatalog) {
          MergeMsgAccessScopeCommandCatalog(other.MsgAccessScopeCommandCatalog);
        }
        if (other.HasMsgPmItemTransferPriorityOrder) {
          MergeMsgPmItemTransferPriorityOrder(other.MsgPmItemTransferPriorityOrder);
        }
        if (other.HasMsgTransfer) {
          MergeMsgTransfer(other.MsgTransfer);
        }
        if (other.HasMsgAccess) {
          MergeMsgAccess(other.MsgAccess);
        }
        if (other.HasMsgLabel) {
          MergeMsgLabel(other.MsgLabel);
        }
        if (other.HasMsgSubscribe) {
          MergeMsgSubscribe(other.MsgSubscribe);
        }
        if (other.HasMsgArchive) {
          MergeMsgArchive(other.MsgArchive);
        }
        if (other.HasMsgProject) {
          MergeMsgProject(other.MsgProject);
        }
        if (other.HasMsgGeometry) {
          MergeMsgGeometry(other.MsgGeometry);
        }
        // Record, workflow and sensor payloads follow the same rule: each merges only its own
        // sub-fields, and an absent one in other leaves the builder's copy alone.
        if (other.HasMsgRecord) {
          MergeMsgRecord(other.MsgRecord);
        }
        if (other.HasMsgWorkflow) {
          MergeMsgWorkflow(other.MsgWorkflow);
        }
        if (other.HasMsgSensorData) {
          MergeMsgSensorData(other.MsgSensorData);
        }
        if (other.HasMsgSensorDataRequest) {
          MergeMsgSensorDataRequest(other.MsgSensorDataRequest);
        }
        if (other.HasMsgSensorDescriptor) {
          MergeMsgSensorDescriptor(other.MsgSensorDescriptor);
        }
        if (other.HasMsgSensorDescriptorRequest) {
          MergeMsgSensorDescriptorRequest(other.MsgSensorDescriptorRequest);
        }
        if (other.HasMsgPollingGroup) {
          MergeMsgPollingGroup(other.MsgPollingGroup);
        }
        if (other.HasMsgPollingGroupRequest) {
          MergeMsgPollingGroupRequest(other.MsgPollingGroupRequest);
        }
        if (other.HasMsgTrackScan) {
          MergeMsgTrackScan(other.MsgTrackScan);
        }
        if (other.HasMsgRecordQueryRequest) {
          MergeMsgRecordQueryRequest(other.MsgRecordQueryRequest);
        }
        if (other.HasMsgRecordQueryResponse) {
          MergeMsgRecordQueryResponse(other.MsgRecordQueryResponse);
        }
        if (other.HasMsgRecordTableListRequest) {
          MergeMsgRecordTableListRequest(other.MsgRecordTableListRequest);
        }
        if (other.HasMsgRecordTableListResponse) {
          MergeMsgRecordTableListResponse(other.MsgRecordTableListResponse);
        }
        // The four publish payloads are distinct fields, so a builder can end up holding, for
        // instance, both a request and a notify after a merge.
        if (other.HasMsgPublishRequest) {
          MergeMsgPublishRequest(other.MsgPublishRequest);
        }
        if (other.HasMsgPublishResponse) {
          MergeMsgPublishResponse(other.MsgPublishResponse);
        }
        if (other.HasMsgPublishNotify) {
          MergeMsgPublishNotify(other.MsgPublishNotify);
        }
        if (other.HasMsgPublishProcessed) {
          MergeMsgPublishProcessed(other.MsgPublishProcessed);
        }
        if (other.HasMsgGetProjectRequest) {
          MergeMsgGetProjectRequest(other.MsgGetProjectRequest);
        }
        if (other.HasMsgGetProjectResponse) {
          MergeMsgGetProjectResponse(other.MsgGetProjectResponse);
        }
        if (other.HasMsgPdfAnnotation) {
          MergeMsgPdfAnnotation(other.MsgPdfAnnotation);
        }
        if (other.HasMsgGetTagInfoRequest) {
          MergeMsgGetTagInfoRequest(other.MsgGetTagInfoRequest);
        }
        if (other.HasMsgGetTagInfoResponse) {
          MergeMsgGetTagInfoResponse(other.MsgGetTagInfoResponse);
        }
        // Authentication request and response, and the auth login pair below, are merged field by
        // field like the other payloads.
        if (other.HasMsgAuthenticationRequest) {
          MergeMsgAuthenticationRequest(other.MsgAuthenticationRequest);
        }
        if (other.HasMsgAuthenticationResponse) {
          MergeMsgAuthenticationResponse(other.MsgAuthenticationResponse);
        }
        if (other.HasMsgAuthLoginRequest) {
          MergeMsgAuthLoginRequest(other.MsgAuthLoginRequest);
        }
        if (other.HasMsgAuthLoginResponse) {
          MergeMsgAuthLoginResponse(other.MsgAuthLoginResponse);
        }
        if (other.HasMsgSnitch) {
          MergeMsgSnitch(other.MsgSnitch);
        }
        if (other.HasMsgGeneric) {
          // MsgGeneric is assigned, not merged, so a set MsgGeneric in other replaces the
          // builder's value entirely rather than combining with it.
          MsgGeneric = other.MsgGeneric;
        }
        // Runs last so that fields other carried but this schema does not define are kept and
        // written out again when the built message is serialized.
        this.MergeUnknownFields(other.UnknownFields);
        // Returning the builder itself lets callers chain further merges or setters before calling
        // Build.
        return this;
      }
      
      /// <summary>
      /// With an empty extension registry, any extension fields in the stream are not recognised
      /// and end up among the unknown fields rather than being parsed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
    }
    
  }
  
}

#endregion Designer generated code
