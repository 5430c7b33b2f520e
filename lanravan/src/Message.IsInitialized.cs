/*
 * Extends Message, a class built on the Google.ProtocolBuffers library, with read access to
 * several optional nested fields and with the check that decides whether a message is complete.
 * Each nested field pairs a Has flag, which reports whether the field was set, with a getter. For
 * message-typed fields, the getter returns the stored object or, when none is stored, that type's
 * shared default instance. IsInitialized reads these Has flags and getters. It requires the type
 * and the message id, then asks each present optional nested field it lists to validate itself,
 * returning false at the first failure.
 */
using pb = global::Google.ProtocolBuffers;

namespace lanravan {
  public sealed partial class Message : pb::GeneratedMessage<Message, Message.Builder> {

    #region Nested message fields

    /// <summary>
    /// Returns the stored annotation, or the PDFAnnotation default instance when the backing field
    /// is null, so reading an unset field yields an empty object rather than null. Presence
    /// therefore has to be tested through the matching Has flag, not by comparing the result to
    /// null.
    /// </summary>
    public global::lanravan.PDFAnnotation MsgPdfAnnotation {
      get { return msgPdfAnnotation_ ?? global::lanravan.PDFAnnotation.DefaultInstance; }
    }

    /// <summary>
    /// Reads a separate boolean rather than testing the backing object for null, so this flag, not
    /// the getter below, is what tells an unset field from one set to an empty value.
    /// </summary>
    public bool HasMsgGetTagInfoRequest {
      get { return hasMsgGetTagInfoRequest; }
    }
    public global::lanravan.Msg_GetTagInfoRequest MsgGetTagInfoRequest {
      get { return msgGetTagInfoRequest_ ?? global::lanravan.Msg_GetTagInfoRequest.DefaultInstance; }
    }

    public bool HasMsgGetTagInfoResponse {
      get { return hasMsgGetTagInfoResponse; }
    }
    public global::lanravan.Msg_GetTagInfoResponse MsgGetTagInfoResponse {
      get { return msgGetTagInfoResponse_ ?? global::lanravan.Msg_GetTagInfoResponse.DefaultInstance; }
    }

    public bool HasMsgAuthenticationRequest {
      get { return hasMsgAuthenticationRequest; }
    }
    public global::lanravan.Msg_AuthenticationRequest MsgAuthenticationRequest {
      get { return msgAuthenticationRequest_ ?? global::lanravan.Msg_AuthenticationRequest.DefaultInstance; }
    }

    public bool HasMsgAuthenticationResponse {
      get { return hasMsgAuthenticationResponse; }
    }
    public global::lanravan.Msg_AuthenticationResponse MsgAuthenticationResponse {
      get { return msgAuthenticationResponse_ ?? global::lanravan.Msg_AuthenticationResponse.DefaultInstance; }
    }

    public bool HasMsgAuthLoginRequest {
      get { return hasMsgAuthLoginRequest; }
    }
    public global::lanravan.Msg_AuthLoginRequest MsgAuthLoginRequest {
      get { return msgAuthLoginRequest_ ?? global::lanravan.Msg_AuthLoginRequest.DefaultInstance; }
    }

    public bool HasMsgAuthLoginResponse {
      get { return hasMsgAuthLoginResponse; }
    }
    public global::lanravan.Msg_AuthLoginResponse MsgAuthLoginResponse {
      get { return msgAuthLoginResponse_ ?? global::lanravan.Msg_AuthLoginResponse.DefaultInstance; }
    }

    public bool HasMsgSnitch {
      get { return hasMsgSnitch; }
    }
    public global::lanravan.Msg_Snitch MsgSnitch {
      get { return msgSnitch_ ?? global::lanravan.Msg_Snitch.DefaultInstance; }
    }

    public bool HasMsgGeneric {
      get { return hasMsgGeneric; }
    }
    /// <summary>
    /// Unlike the message-typed getters, this returns the backing ByteString as it is, with no
    /// default-instance fallback, so check HasMsgGeneric before relying on the value.
    /// </summary>
    public pb::ByteString MsgGeneric {
      get { return msgGeneric_; }
    }
    #endregion

    /// <summary>
    /// The result is the conjunction of every check below. It is true only if the two required
    /// fields are set, the message id is itself complete, and each optional nested message that is
    /// present is complete. A failure anywhere returns false at once, so the order of checks only
    /// decides how soon evaluation stops.
    /// </summary>
    public override bool IsInitialized {
      get {
        // Type and message id are demanded unconditionally; if either is missing, the message is
        // incomplete whatever its nested fields hold.
        if (!hasType) return false;
        if (!hasMessageId) return false;
        // Setting the id is not enough, because the id is itself a message and must also pass its
        // own IsInitialized under that type's rules.
        if (!MessageId.IsInitialized) return false;
        // Optional nested fields are validated only when present, and an absent one is skipped, so
        // an unset reply-to id never makes the message incomplete. Example: a message with a type,
        // a complete id and no optional fields passes every guard and returns true at the end.
        if (HasReplyToMessageId) {
          if (!ReplyToMessageId.IsInitialized) return false;
        }
        if (HasSessionId) {
          if (!SessionId.IsInitialized) return false;
        }
        if (HasMsgLogin) {
          if (!MsgLogin.IsInitialized) return false;
        }
        if (HasMsgLoginReply) {
          if (!MsgLoginReply.IsInitialized) return false;
        }
        if (HasMsgMaterialCatalog) {
          if (!MsgMaterialCatalog.IsInitialized) return false;
        }
        if (HasMsgMaterialInfo) {
          if (!MsgMaterialInfo.IsInitialized) return false;
        }
        if (HasMsgInfo) {
          if (!MsgInfo.IsInitialized) return false;
        }
        if (HasMsgCollaborationStatus) {
          if (!MsgCollaborationStatus.IsInitialized) return false;
        }
        if (HasMsgImageCatalog) {
          if (!MsgImageCatalog.IsInitialized) return false;
        }
        if (HasMsgImageUpdated) {
          if (!MsgImageUpdated.IsInitialized) return false;
        }
        if (HasMsgRenderStatus) {
          if (!MsgRenderStatus.IsInitialized) return false;
        }
        if (HasMsgTexturePreviewImage) {
          if (!MsgTexturePreviewImage.IsInitialized) return false;
        }
        if (HasMsgSceneGraphDiffs) {
          if (!MsgSceneGraphDiffs.IsInitialized) return false;
        }
        if (HasMsgRevitPlugin) {
          if (!MsgRevitPlugin.IsInitialized) return false;
        }
        if (HasMsgSceneGraph) {
          if (!MsgSceneGraph.IsInitialized) return false;
        }
        if (HasMsgRenderRequest) {
          if (!MsgRenderRequest.IsInitialized) return false;
        }
        if (HasMsgProxyObjectCatalog) {
          if (!MsgProxyObjectCatalog.IsInitialized) return false;
        }
        if (HasMsgRenderRequestReply) {
          if (!MsgRenderRequestReply.IsInitialized) return false;
        }
        if (HasMsgSelectObject) {
          if (!MsgSelectObject.IsInitialized) return false;
        }
        if (HasMsgViewDependentStrokes) {
          if (!MsgViewDependentStrokes.IsInitialized) return false;
        }
        if (HasMsgObjectCenterImageXy) {
          if (!MsgObjectCenterImageXy.IsInitialized) return false;
        }
        if (HasMsgPmItemCatalog) {
          if (!MsgPmItemCatalog.IsInitialized) return false;
        }
        if (HasMsgPmItemTransferRequest) {
          if (!MsgPmItemTransferRequest.IsInitialized) return false;
        }
        if (HasMsgPmItemTransferReply) {
          if (!MsgPmItemTransferReply.IsInitialized) return false;
        }
        if (HasMsgEditUserAccount) {
          if (!MsgEditUserAccount.IsInitialized) return false;
        }
        if (HasMsgRequestTransferManagerSync) {
          if (!MsgRequestTransferManagerSync.IsInitialized) return false;
        }
        if (HasMsgSubmitAccessScopeCommand) {
          if (!MsgSubmitAccessScopeCommand.IsInitialized) return false;
        }
        if (HasMsgAccessScopeCommandCatalog) {
          if (!MsgAccessScopeCommandCatalog.IsInitialized) return false;
        }
        if (HasMsgPmItemTransferPriorityOrder) {
          if (!MsgPmItemTransferPriorityOrder.IsInitialized) return false;
        }
        if (HasMsgTransfer) {
          if (!MsgTransfer.IsInitialized) return false;
        }
        if (HasMsgAccess) {
          if (!MsgAccess.IsInitialized) return false;
        }
        if (HasMsgLabel) {
          if (!MsgLabel.IsInitialized) return false;
        }
        if (HasMsgSubscribe) {
          if (!MsgSubscribe.IsInitialized) return false;
        }
        if (HasMsgArchive) {
          if (!MsgArchive.IsInitialized) return false;
        }
        if (HasMsgProject) {
          if (!MsgProject.IsInitialized) return false;
        }
        if (HasMsgGeometry) {
          if (!MsgGeometry.IsInitialized) return false;
        }
        if (HasMsgRecord) {
          if (!MsgRecord.IsInitialized) return false;
        }
        if (HasMsgWorkflow) {
          if (!MsgWorkflow.IsInitialized) return false;
        }
        if (HasMsgSensorData) {
          if (!MsgSensorData.IsInitialized) return false;
        }
        if (HasMsgSensorDataRequest) {
          if (!MsgSensorDataRequest.IsInitialized) return false;
        }
        if (HasMsgSensorDescriptor) {
          if (!MsgSensorDescriptor.IsInitialized) return false;
        }
        if (HasMsgSensorDescriptorRequest) {
          if (!MsgSensorDescriptorRequest.IsInitialized) return false;
        }
        if (HasMsgPollingGroup) {
          if (!MsgPollingGroup.IsInitialized) return false;
        }
        if (HasMsgPollingGroupRequest) {
          if (!MsgPollingGroupRequest.IsInitialized) return false;
        }
        if (HasMsgTrackScan) {
          if (!MsgTrackScan.IsInitialized) return false;
        }
        if (HasMsgRecordQueryRequest) {
          if (!MsgRecordQueryRequest.IsInitialized) return false;
        }
        if (HasMsgRecordQueryResponse) {
          if (!MsgRecordQueryResponse.IsInitialized) return false;
        }
        if (HasMsgRecordTableListRequest) {
          if (!MsgRecordTableListRequest.IsInitialized) return false;
        }
        if (HasMsgRecordTableListResponse) {
          if (!MsgRecordTableListResponse.IsInitialized) return false;
        }
        if (HasMsgPublishRequest) {
          if (!MsgPublishRequest.IsInitialized) return false;
        }
        if (HasMsgPublishResponse) {
          if (!MsgPublishResponse.IsInitialized) return false;
        }
        if (HasMsgPublishNotify) {
          if (!MsgPublishNotify.IsInitialized) return false;
        }
        if (HasMsgPublishProcessed) {
          if (!MsgPublishProcessed.IsInitialized) return false;
        }
        if (HasMsgGetProjectRequest) {
          if (!MsgGetProjectRequest.IsInitialized) return false;
        }
        if (HasMsgGetProjectResponse) {
          if (!MsgGetProjectResponse.IsInitialized) return false;
        }
        // The getter would fall back to the default instance if this field were unset, but the Has
        // guard means only a stored annotation is asked to validate itself.
        if (HasMsgPdfAnnotation) {
          if (!MsgPdfAnnotation.IsInitialized) return false;
        }
        if (HasMsgGetTagInfoRequest) {
          if (!MsgGetTagInfoRequest.IsInitialized) return false;
        }
        if (HasMsgGetTagInfoResponse) {
          if (!MsgGetTagInfoResponse.IsInitialized) return false;
        }
        if (HasMsgAuthenticationRequest) {
          if (!MsgAuthenticationRequest.IsInitialized) return false;
        }
        if (HasMsgAuthenticationResponse) {
          if (!MsgAuthenticationResponse.IsInitialized) return false;
        }
        if (HasMsgAuthLoginRequest) {
          if (!MsgAuthLoginRequest.IsInitialized) return false;
        }
        if (HasMsgAuthLoginResponse) {
          if (!MsgAuthLoginResponse.IsInitialized) return false;
        }
        // Example: with the type set, a complete message id and only the snitch field present but
        // itself incomplete, every earlier guard is skipped or passes, and evaluation returns
        // false here.
        if (HasMsgSnitch) {
          if (!MsgSnitch.IsInitialized) return false;
        }
        // Reached only when no check failed. MsgGeneric has no entry above because it holds raw
        // bytes, which have no IsInitialized of their own to consult.
        return true;
      }
    }
  }
}
