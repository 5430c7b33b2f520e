/*
 * Holds one protocol-buffer envelope message. It has a header of type, message id, sequence
 * number, reply-to id, publish/subscribe topic, status, error string and session id, then a long
 * run of optional payload sub-messages numbered 90 to 500 and a raw byte payload at 1000. Every
 * field is stored as a has-flag paired with a backing value, and the read-only properties expose
 * the flag and the value separately. Sub-message getters never return null: an unset payload
 * yields that payload type's DefaultInstance, so callers must test the matching Has property to
 * tell an absent payload from an empty one. Schema metadata and reflective field access come from
 * static members of Message_pb, which the GeneratedMessage base class reaches through Descriptor
 * and InternalFieldAccessors.
 */
using System;
using System.Diagnostics;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace lanravan {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public sealed partial class Message : GeneratedMessage<Message, Message.Builder> {
    /// <summary>
    /// The constructor is private, so code outside the class cannot create a Message with new;
    /// instances are obtained through DefaultInstance or through the nested Builder named in the
    /// base class.
    /// </summary>
    private Message() { }
    /// <summary>
    /// Single shared empty instance; being static readonly, it can only be assigned by a static
    /// initializer or static constructor, and DefaultInstance and DefaultInstanceForType both hand
    /// out this same object to every caller.
    /// </summary>
    private static readonly Message defaultInstance;
    private static readonly string[] _messageFieldNames;
    private static readonly uint[] _messageFieldTags;
    /// <summary>
    /// Static entry point to the shared empty message, usable without any Message instance in hand.
    /// </summary>
    public static Message DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Instance-level route to the same static object, so code that holds a Message only as its
    /// GeneratedMessage&lt;Message, Message.Builder&gt; base can still reach the empty instance
    /// without naming the static property.
    /// </summary>
    public override Message DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Returns this typed as Message, which lets the generic base class return the concrete type
    /// from its shared methods without a cast.
    /// </summary>
    protected override Message ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Static schema description for this message type, taken from the Message_pb holder class; it
    /// involves no instance data, so every instance reports the same descriptor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::lanravan.Message_pb.internal__static_m6pb_Message__Descriptor; }
    }
    
    /// <summary>
    /// Gives the base class the table that maps schema fields to accessors; reads by field
    /// descriptor go through this table rather than through the typed properties below.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<Message, Message.Builder> InternalFieldAccessors {
      get { return global::lanravan.Message_pb.internal__static_m6pb_Message__FieldAccessorTable; }
    }
    
    #region Fields
            /// <summary>
            /// Field numbers are the wire identifiers, so changing any constant here changes the
            /// encoding and breaks exchange with peers that use the old number. A tag is the field
            /// number shifted left three bits ORed with the wire type: field 1 as a varint enum
            /// gives (1 &lt;&lt; 3) | 0 = 8, which fits in one byte.
            /// </summary>
            public const int TypeFieldNumber = 1;
    /// <summary>
    /// Each field keeps a has-flag beside its value because the value alone cannot show absence: an
    /// unset Type still reads as the enum's zero value.
    /// </summary>
    private bool hasType;
    private global::lanravan.Message.Types.MessageType type_;
    
    /// <summary>
    /// Field 2 holds a nested Guid message, encoded length-delimited (wire type 2), so its tag is
    /// (2 &lt;&lt; 3) | 2 = 18.
    /// </summary>
    public const int MessageIdFieldNumber = 2;
    private bool hasMessageId;
    /// <summary>
    /// Stays null until a value is assigned; the MessageId property replaces null with
    /// Guid.DefaultInstance on read.
    /// </summary>
    private global::lanravan.Guid messageId_;
    
    public const int SequenceNumFieldNumber = 3;
    private bool hasSequenceNum;
    /// <summary>
    /// Unsigned 32-bit counter that defaults to 0, the same value an unset field reads as, so
    /// HasSequenceNum is the only way to tell whether 0 was actually sent.
    /// </summary>
    private uint sequenceNum_;
    
    public const int ReplyToMessageIdFieldNumber = 4;
    private bool hasReplyToMessageId;
    /// <summary>
    /// Separate Guid slot from messageId_, with its own flag; setting one leaves the other and its
    /// flag untouched.
    /// </summary>
    private global::lanravan.Guid replyToMessageId_;
    
    public const int PubSubTopicFieldNumber = 5;
    private bool hasPubSubTopic;
    /// <summary>
    /// Starts as the empty string rather than null, so PubSubTopic returns "" for an unset topic.
    /// </summary>
    private string pubSubTopic_ = "";
    
    /// <summary>
    /// Numbering jumps from 5 to 10 here; the constants list only numbers in use, and a new field
    /// must take a number that no constant here already holds.
    /// </summary>
    public const int StatusFieldNumber = 10;
    private bool hasStatus;
    private global::lanravan.Message.Types.MessageStatus status_;
    
    public const int ErrorStringFieldNumber = 11;
    private bool hasErrorString;
    /// <summary>
    /// Also starts as the empty string, so an empty ErrorString alone does not show whether error
    /// text was sent; hasErrorString does.
    /// </summary>
    private string errorString_ = "";
    
    public const int SessionIdFieldNumber = 12;
    private bool hasSessionId;
    private global::lanravan.Guid sessionId_;
    
    /// <summary>
    /// Field 90 begins the payload sub-messages. Numbers from 16 up need a two-byte tag: (90
    /// &lt;&lt; 3) | 2 = 722, above 127, so it takes two varint bytes, while numbers 1 to 15 fit in
    /// one.
    /// </summary>
    public const int MsgDiagnosticFieldNumber = 90;
    private bool hasMsgDiagnostic;
    /// <summary>
    /// Null until assigned. Each payload slot has its own flag and nothing in this class ties them
    /// together, so several payload has-flags can be true at once.
    /// </summary>
    private global::lanravan.Msg_Diagnostic msgDiagnostic_;
    
    public const int MsgHeartbeatFieldNumber = 91;
    private bool hasMsgHeartbeat;
    private global::lanravan.Msg_Heartbeat msgHeartbeat_;
    
    public const int MsgAckFieldNumber = 92;
    private bool hasMsgAck;
    private global::lanravan.Msg_Ack msgAck_;
    
    public const int MsgConnectionStatusFieldNumber = 93;
    private bool hasMsgConnectionStatus;
    private global::lanravan.Msg_ConnectionStatus msgConnectionStatus_;
    
    public const int MsgChangeSubscriptionFieldNumber = 94;
    private bool hasMsgChangeSubscription;
    private global::lanravan.Msg_ChangeSubscription msgChangeSubscription_;
    
    public const int MsgReconnectFieldNumber = 95;
    private bool hasMsgReconnect;
    private global::lanravan.Msg_Reconnect msgReconnect_;
    
    public const int MsgLoginFieldNumber = 100;
    private bool hasMsgLogin;
    private global::lanravan.Msg_Login msgLogin_;
    
    public const int MsgLoginReplyFieldNumber = 101;
    private bool hasMsgLoginReply;
    private global::lanravan.Msg_LoginReply msgLoginReply_;
    
    public const int MsgLogoutFieldNumber = 102;
    private bool hasMsgLogout;
    private global::lanravan.Msg_Logout msgLogout_;
    
    public const int MsgMaterialCatalogFieldNumber = 103;
    private bool hasMsgMaterialCatalog;
    private global::lanravan.Msg_MaterialCatalog msgMaterialCatalog_;
    
    public const int MsgMaterialInfoFieldNumber = 104;
    private bool hasMsgMaterialInfo;
    private global::lanravan.Msg_MaterialInfo msgMaterialInfo_;
    
    public const int MsgInfoFieldNumber = 105;
    private bool hasMsgInfo;
    private global::lanravan.Msg_Info msgInfo_;
    
    public const int MsgCollaborationStatusFieldNumber = 106;
    private bool hasMsgCollaborationStatus;
    private global::lanravan.Msg_CollaborationStatus msgCollaborationStatus_;
    
    public const int MsgImageCatalogFieldNumber = 107;
    private bool hasMsgImageCatalog;
    private global::lanravan.Msg_ImageCatalog msgImageCatalog_;
    
    public const int MsgImageUpdatedFieldNumber = 108;
    private bool hasMsgImageUpdated;
    private global::lanravan.Msg_ImageUpdated msgImageUpdated_;
    
    public const int MsgRenderStatusFieldNumber = 109;
    private bool hasMsgRenderStatus;
    /// <summary>
    /// The type here is RenderStatus, without the Msg_ prefix the neighbouring payload slots use,
    /// so code that maps payload types to fields must name it as it stands.
    /// </summary>
    private global::lanravan.RenderStatus msgRenderStatus_;
    
    public const int MsgTexturePreviewImageFieldNumber = 110;
    private bool hasMsgTexturePreviewImage;
    private global::lanravan.Msg_TexturePreviewImage msgTexturePreviewImage_;
    
    public const int MsgSceneGraphDiffsFieldNumber = 111;
    private bool hasMsgSceneGraphDiffs;
    private global::lanravan.Msg_SceneGraphDiffs msgSceneGraphDiffs_;
    
    public const int MsgRevitPluginFieldNumber = 112;
    private bool hasMsgRevitPlugin;
    private global::lanravan.Msg_RevitPlugin msgRevitPlugin_;
    
    public const int MsgSceneGraphFieldNumber = 113;
    private bool hasMsgSceneGraph;
    private global::lanravan.Msg_SceneGraph msgSceneGraph_;
    
    public const int MsgRenderRequestFieldNumber = 115;
    private bool hasMsgRenderRequest;
    private global::lanravan.Msg_RenderRequest msgRenderRequest_;
    
    public const int MsgProxyObjectCatalogFieldNumber = 116;
    private bool hasMsgProxyObjectCatalog;
    private global::lanravan.Msg_ProxyObjectCatalog msgProxyObjectCatalog_;
    
    public const int MsgRenderRequestReplyFieldNumber = 117;
    private bool hasMsgRenderRequestReply;
    private global::lanravan.Msg_RenderRequestReply msgRenderRequestReply_;
    
    public const int MsgSelectObjectFieldNumber = 118;
    private bool hasMsgSelectObject;
    private global::lanravan.Msg_SelectObject msgSelectObject_;
    
    public const int MsgViewDependentStrokesFieldNumber = 119;
    private bool hasMsgViewDependentStrokes;
    private global::lanravan.Msg_ViewDependentStrokes msgViewDependentStrokes_;
    
    public const int MsgObjectCenterImageXyFieldNumber = 120;
    private bool hasMsgObjectCenterImageXy;
    private global::lanravan.Msg_ObjectCenterImageXY msgObjectCenterImageXy_;
    
    public const int MsgPmItemCatalogFieldNumber = 121;
    private bool hasMsgPmItemCatalog;
    private global::lanravan.Msg_PersistenceManagerItemCatalog msgPmItemCatalog_;
    
    public const int MsgPmItemTransferRequestFieldNumber = 122;
    private bool hasMsgPmItemTransferRequest;
    private global::lanravan.Msg_PersistenceManagerItemTransferRequest msgPmItemTransferRequest_;
    
    public const int MsgPmItemTransferReplyFieldNumber = 123;
    private bool hasMsgPmItemTransferReply;
    private global::lanravan.Msg_PersistenceManagerItemTransferReply msgPmItemTransferReply_;
    
    public const int MsgEditUserAccountFieldNumber = 124;
    private bool hasMsgEditUserAccount;
    private global::lanravan.Msg_EditUserAccount msgEditUserAccount_;
    
    public const int MsgRequestTransferManagerSyncFieldNumber = 126;
    private bool hasMsgRequestTransferManagerSync;
    private global::lanravan.Msg_RequestTransferManagerSync msgRequestTransferManagerSync_;
    
    public const int MsgSubmitAccessScopeCommandFieldNumber = 127;
    private bool hasMsgSubmitAccessScopeCommand;
    private global::lanravan.Msg_SubmitAccessScopeCommand msgSubmitAccessScopeCommand_;
    
    public const int MsgAccessScopeCommandCatalogFieldNumber = 128;
    private bool hasMsgAccessScopeCommandCatalog;
    private global::lanravan.Msg_AccessScopeCommandCatalog msgAccessScopeCommandCatalog_;
    
    public const int MsgPmItemTransferPriorityOrderFieldNumber = 129;
    private bool hasMsgPmItemTransferPriorityOrder;
    private global::lanravan.Msg_PersistenceManagerItemTransferPriorityOrder msgPmItemTransferPriorityOrder_;
    
    public const int MsgTransferFieldNumber = 130;
    private bool hasMsgTransfer;
    private global::lanravan.Msg_Transfer msgTransfer_;
    
    public const int MsgAccessFieldNumber = 131;
    private bool hasMsgAccess;
    private global::lanravan.Msg_Access msgAccess_;
    
    public const int MsgLabelFieldNumber = 132;
    private bool hasMsgLabel;
    private global::lanravan.Msg_Label msgLabel_;
    
    public const int MsgSubscribeFieldNumber = 133;
    private bool hasMsgSubscribe;
    private global::lanravan.Msg_Subscribe msgSubscribe_;
    
    public const int MsgArchiveFieldNumber = 134;
    private bool hasMsgArchive;
    private global::lanravan.Msg_Archive msgArchive_;
    
    public const int MsgProjectFieldNumber = 135;
    private bool hasMsgProject;
    private global::lanravan.Msg_Project msgProject_;
    
    public const int MsgGeometryFieldNumber = 136;
    private bool hasMsgGeometry;
    private global::lanravan.Msg_Geometry msgGeometry_;
    
    public const int MsgRecordFieldNumber = 137;
    private bool hasMsgRecord;
    private global::lanravan.Msg_Record msgRecord_;
    
    public const int MsgWorkflowFieldNumber = 138;
    private bool hasMsgWorkflow;
    private global::lanravan.Msg_Workflow msgWorkflow_;
    
    /// <summary>
    /// Field 200 opens another block of payload numbers; its tag is (200 &lt;&lt; 3) | 2 = 1602,
    /// still two varint bytes since it stays below 16384.
    /// </summary>
    public const int MsgSensorDataFieldNumber = 200;
    private bool hasMsgSensorData;
    private global::lanravan.Msg_SensorData msgSensorData_;
    
    public const int MsgSensorDataRequestFieldNumber = 201;
    private bool hasMsgSensorDataRequest;
    private global::lanravan.Msg_SensorDataRequest msgSensorDataRequest_;
    
    public const int MsgSensorDescriptorFieldNumber = 202;
    private bool hasMsgSensorDescriptor;
    private global::lanravan.Msg_SensorDescriptor msgSensorDescriptor_;
    
    public const int MsgSensorDescriptorRequestFieldNumber = 203;
    private bool hasMsgSensorDescriptorRequest;
    private global::lanravan.Msg_SensorDescriptorRequest msgSensorDescriptorRequest_;
    
    public const int MsgPollingGroupFieldNumber = 204;
    private bool hasMsgPollingGroup;
    private global::lanravan.Msg_PollingGroup msgPollingGroup_;
    
    public const int MsgPollingGroupRequestFieldNumber = 205;
    private bool hasMsgPollingGroupRequest;
    private global::lanravan.Msg_PollingGroupRequest msgPollingGroupRequest_;
    
    public const int MsgTrackScanFieldNumber = 210;
    private bool hasMsgTrackScan;
    private global::lanravan.Msg_TrackScan msgTrackScan_;
    
    public const int MsgRecordQueryRequestFieldNumber = 300;
    private bool hasMsgRecordQueryRequest;
    private global::lanravan.Msg_RecordQueryRequest msgRecordQueryRequest_;
    
    public const int MsgRecordQueryResponseFieldNumber = 301;
    private bool hasMsgRecordQueryResponse;
    private global::lanravan.Msg_RecordQueryResponse msgRecordQueryResponse_;
    
    public const int MsgRecordTableListRequestFieldNumber = 302;
    private bool hasMsgRecordTableListRequest;
    private global::lanravan.Msg_RecordTableListRequest msgRecordTableListRequest_;
    
    public const int MsgRecordTableListResponseFieldNumber = 303;
    private bool hasMsgRecordTableListResponse;
    private global::lanravan.Msg_RecordTableListResponse msgRecordTableListResponse_;
    
    public const int MsgPublishRequestFieldNumber = 310;
    private bool hasMsgPublishRequest;
    private global::lanravan.Msg_PublishRequest msgPublishRequest_;
    
    public const int MsgPublishResponseFieldNumber = 311;
    private bool hasMsgPublishResponse;
    private global::lanravan.Msg_PublishResponse msgPublishResponse_;
    
    public const int MsgPublishNotifyFieldNumber = 312;
    private bool hasMsgPublishNotify;
    private global::lanravan.Msg_PublishNotify msgPublishNotify_;
    
    public const int MsgPublishProcessedFieldNumber = 313;
    private bool hasMsgPublishProcessed;
    private global::lanravan.Msg_PublishProcessed msgPublishProcessed_;
    
    public const int MsgGetProjectRequestFieldNumber = 320;
    private bool hasMsgGetProjectRequest;
    private global::lanravan.Msg_GetProjectRequest msgGetProjectRequest_;
    
    public const int MsgGetProjectResponseFieldNumber = 321;
    private bool hasMsgGetProjectResponse;
    private global::lanravan.Msg_GetProjectResponse msgGetProjectResponse_;
    
    public const int MsgPdfAnnotationFieldNumber = 340;
    private bool hasMsgPdfAnnotation;
    /// <summary>
    /// Typed as PDFAnnotation rather than a Msg_ type, though the field constant uses the
    /// MsgPdfAnnotation spelling.
    /// </summary>
    private global::lanravan.PDFAnnotation msgPdfAnnotation_;
    
    public const int MsgGetTagInfoRequestFieldNumber = 350;
    private bool hasMsgGetTagInfoRequest;
    private global::lanravan.Msg_GetTagInfoRequest msgGetTagInfoRequest_;
    
    public const int MsgGetTagInfoResponseFieldNumber = 351;
    private bool hasMsgGetTagInfoResponse;
    private global::lanravan.Msg_GetTagInfoResponse msgGetTagInfoResponse_;
    
    public const int MsgAuthenticationRequestFieldNumber = 400;
    private bool hasMsgAuthenticationRequest;
    private global::lanravan.Msg_AuthenticationRequest msgAuthenticationRequest_;
    
    public const int MsgAuthenticationResponseFieldNumber = 401;
    private bool hasMsgAuthenticationResponse;
    private global::lanravan.Msg_AuthenticationResponse msgAuthenticationResponse_;
    
    public const int MsgAuthLoginRequestFieldNumber = 402;
    private bool hasMsgAuthLoginRequest;
    private global::lanravan.Msg_AuthLoginRequest msgAuthLoginRequest_;
    
    public const int MsgAuthLoginResponseFieldNumber = 403;
    private bool hasMsgAuthLoginResponse;
    private global::lanravan.Msg_AuthLoginResponse msgAuthLoginResponse_;
    
    /// <summary>
    /// Field 500 is the highest sub-message number in the class; its tag works out to (500 &lt;&lt;
    /// 3) | 2 = 4002.
    /// </summary>
    public const int MsgSnitchFieldNumber = 500;
    private bool hasMsgSnitch;
    private global::lanravan.Msg_Snitch msgSnitch_;
    
    /// <summary>
    /// Field 1000 carries raw bytes instead of a typed sub-message; its tag is (1000 &lt;&lt; 3) |
    /// 2 = 8002, still two varint bytes because it is below 16384.
    /// </summary>
    public const int MsgGenericFieldNumber = 1000;
    private bool hasMsgGeneric;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so an unset payload reads as zero bytes;
    /// hasMsgGeneric is what separates that from an explicitly sent empty payload.
    /// </summary>
    private pb::ByteString msgGeneric_ = pb::ByteString.Empty;
    
    /// <summary>
    /// Caches the encoded size; -1 marks it as not yet computed, since a real size is never
    /// negative.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion
    
    /// <summary>
    /// Check this before trusting Type, because an unset field and one set to the enum's zero value
    /// read the same.
    /// </summary>
    public bool HasType {
      get { return hasType; }
    }
    public global::lanravan.Message.Types.MessageType Type {
      get { return type_; }
    }
    
    public bool HasMessageId {
      get { return hasMessageId; }
    }
    /// <summary>
    /// Null-coalescing getter: an unset id yields Guid.DefaultInstance, not null, so callers can
    /// read nested fields without a null check but must use HasMessageId to know whether an id was
    /// actually sent.
    /// </summary>
    public global::lanravan.Guid MessageId {
      get { return messageId_ ?? global::lanravan.Guid.DefaultInstance; }
    }
    
    public bool HasSequenceNum {
      get { return hasSequenceNum; }
    }
    /// <summary>
    /// uint is not a CLS type, so the attribute marks just this property as non-compliant;
    /// languages limited to CLS types may not be able to read it, while the rest of the class stays
    /// compliant.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint SequenceNum {
      get { return sequenceNum_; }
    }
    
    public bool HasReplyToMessageId {
      get { return hasReplyToMessageId; }
    }
    /// <summary>
    /// Falls back to Guid.DefaultInstance like MessageId, so comparing an unset ReplyToMessageId
    /// with another default Guid looks like a match; test HasReplyToMessageId first.
    /// </summary>
    public global::lanravan.Guid ReplyToMessageId {
      get { return replyToMessageId_ ?? global::lanravan.Guid.DefaultInstance; }
    }
    
    public bool HasPubSubTopic {
      get { return hasPubSubTopic; }
    }
    /// <summary>
    /// Returns the backing string directly; with no topic set this is the "" from the field
    /// initializer.
    /// </summary>
    public string PubSubTopic {
      get { return pubSubTopic_; }
    }
    
    public bool HasStatus {
      get { return hasStatus; }
    }
    /// <summary>
    /// Plain enum read with no fallback; an unset status gives the zero value of MessageStatus.
    /// </summary>
    public global::lanravan.Message.Types.MessageStatus Status {
      get { return status_; }
    }
    
    public bool HasErrorString {
      get { return hasErrorString; }
    }
    /// <summary>
    /// Returns the stored text as is; the has-flag, not an empty check, shows whether an error
    /// string was sent.
    /// </summary>
    public string ErrorString {
      get { return errorString_; }
    }
    
    public bool HasSessionId {
      get { return hasSessionId; }
    }
    /// <summary>
    /// Same fallback as the other Guid fields; an absent session and an explicitly default Guid are
    /// told apart only by HasSessionId.
    /// </summary>
    public global::lanravan.Guid SessionId {
      get { return sessionId_ ?? global::lanravan.Guid.DefaultInstance; }
    }
    
    public bool HasMsgDiagnostic {
      get { return hasMsgDiagnostic; }
    }
    /// <summary>
    /// Every payload getter from here on follows one pattern: return the stored sub-message, or
    /// that type's DefaultInstance when the slot is null. Reading a payload therefore never fails
    /// for absence, so dispatch code that reads the wrong payload gets an empty object rather than
    /// an error.
    /// </summary>
    public global::lanravan.Msg_Diagnostic MsgDiagnostic {
      get { return msgDiagnostic_ ?? global::lanravan.Msg_Diagnostic.DefaultInstance; }
    }
    
    public bool HasMsgHeartbeat {
      get { return hasMsgHeartbeat; }
    }
    /// <summary>
    /// HasMsgHeartbeat, not a non-default MsgHeartbeat, is what shows that a heartbeat was carried.
    /// </summary>
    public global::lanravan.Msg_Heartbeat MsgHeartbeat {
      get { return msgHeartbeat_ ?? global::lanravan.Msg_Heartbeat.DefaultInstance; }
    }
    
    public bool HasMsgAck {
      get { return hasMsgAck; }
    }
    public global::lanravan.Msg_Ack MsgAck {
      get { return msgAck_ ?? global::lanravan.Msg_Ack.DefaultInstance; }
    }
    
    public bool HasMsgConnectionStatus {
      get { return hasMsgConnectionStatus; }
    }
    public global::lanravan.Msg_ConnectionStatus MsgConnectionStatus {
      get { return msgConnectionStatus_ ?? global::lanravan.Msg_ConnectionStatus.DefaultInstance; }
    }
    
    public bool HasMsgChangeSubscription {
      get { return hasMsgChangeSubscription; }
    }
    public global::lanravan.Msg_ChangeSubscription MsgChangeSubscription {
      get { return msgChangeSubscription_ ?? global::lanravan.Msg_ChangeSubscription.DefaultInstance; }
    }
    
    public bool HasMsgReconnect {
      get { return hasMsgReconnect; }
    }
    public global::lanravan.Msg_Reconnect MsgReconnect {
      get { return msgReconnect_ ?? global::lanravan.Msg_Reconnect.DefaultInstance; }
    }
    
    public bool HasMsgLogin {
      get { return hasMsgLogin; }
    }
    /// <summary>
    /// When dispatching on payload, pair each Has check with its own getter; reading MsgLogin after
    /// testing a different flag such as HasMsgLoginReply returns the empty default instead of the
    /// reply.
    /// </summary>
    public global::lanravan.Msg_Login MsgLogin {
      get { return msgLogin_ ?? global::lanravan.Msg_Login.DefaultInstance; }
    }
    
    public bool HasMsgLoginReply {
      get { return hasMsgLoginReply; }
    }
    public global::lanravan.Msg_LoginReply MsgLoginReply {
      get { return msgLoginReply_ ?? global::lanravan.Msg_LoginReply.DefaultInstance; }
    }
    
    public bool HasMsgLogout {
      get { return hasMsgLogout; }
    }
    public global::lanravan.Msg_Logout MsgLogout {
      get { return msgLogout_ ?? global::lanravan.Msg_Logout.DefaultInstance; }
    }
    
    public bool HasMsgMaterialCatalog {
      get { return hasMsgMaterialCatalog; }
    }
    public global::lanravan.Msg_MaterialCatalog MsgMaterialCatalog {
      get { return msgMaterialCatalog_ ?? global::lanravan.Msg_MaterialCatalog.DefaultInstance; }
    }
    
    public bool HasMsgMaterialInfo {
      get { return hasMsgMaterialInfo; }
    }
    public global::lanravan.Msg_MaterialInfo MsgMaterialInfo {
      get { return msgMaterialInfo_ ?? global::lanravan.Msg_MaterialInfo.DefaultInstance; }
    }
    
    public bool HasMsgInfo {
      get { return hasMsgInfo; }
    }
    public global::lanravan.Msg_Info MsgInfo {
      get { return msgInfo_ ?? global::lanravan.Msg_Info.DefaultInstance; }
    }
    
    public bool HasMsgCollaborationStatus {
      get { return hasMsgCollaborationStatus; }
    }
    public global::lanravan.Msg_CollaborationStatus MsgCollaborationStatus {
      get { return msgCollaborationStatus_ ?? global::lanravan.Msg_CollaborationStatus.DefaultInstance; }
    }
    
    public bool HasMsgImageCatalog {
      get { return hasMsgImageCatalog; }
    }
    public global::lanravan.Msg_ImageCatalog MsgImageCatalog {
      get { return msgImageCatalog_ ?? global::lanravan.Msg_ImageCatalog.DefaultInstance; }
    }
    
    public bool HasMsgImageUpdated {
      get { return hasMsgImageUpdated; }
    }
    public global::lanravan.Msg_ImageUpdated MsgImageUpdated {
      get { return msgImageUpdated_ ?? global::lanravan.Msg_ImageUpdated.DefaultInstance; }
    }
    
    public bool HasMsgRenderStatus {
      get { return hasMsgRenderStatus; }
    }
    /// <summary>
    /// Reads the RenderStatus slot at field 109; its fallback is RenderStatus.DefaultInstance, by
    /// the same rule as the Msg_ payloads.
    /// </summary>
    public global::lanravan.RenderStatus MsgRenderStatus {
      get { return msgRenderStatus_ ?? global::lanravan.RenderStatus.DefaultInstance; }
    }
    
    public bool HasMsgTexturePreviewImage {
      get { return hasMsgTexturePreviewImage; }
    }
    public global::lanravan.Msg_TexturePreviewImage MsgTexturePreviewImage {
      get { return msgTexturePreviewImage_ ?? global::lanravan.Msg_TexturePreviewImage.DefaultInstance; }
    }
    
    public bool HasMsgSceneGraphDiffs {
      get { return hasMsgSceneGraphDiffs; }
    }
    public global::lanravan.Msg_SceneGraphDiffs MsgSceneGraphDiffs {
      get { return msgSceneGraphDiffs_ ?? global::lanravan.Msg_SceneGraphDiffs.DefaultInstance; }
    }
    
    public bool HasMsgRevitPlugin {
      get { return hasMsgRevitPlugin; }
    }
    public global::lanravan.Msg_RevitPlugin MsgRevitPlugin {
      get { return msgRevitPlugin_ ?? global::lanravan.Msg_RevitPlugin.DefaultInstance; }
    }
    
    public bool HasMsgSceneGraph {
      get { return hasMsgSceneGraph; }
    }
    public global::lanravan.Msg_SceneGraph MsgSceneGraph {
      get { return msgSceneGraph_ ?? global::lanravan.Msg_SceneGraph.DefaultInstance; }
    }
    
    public bool HasMsgRenderRequest {
      get { return hasMsgRenderRequest; }
    }
    public global::lanravan.Msg_RenderRequest MsgRenderRequest {
      get { return msgRenderRequest_ ?? global::lanravan.Msg_RenderRequest.DefaultInstance; }
    }
    
    public bool HasMsgProxyObjectCatalog {
      get { return hasMsgProxyObjectCatalog; }
    }
    public global::lanravan.Msg_ProxyObjectCatalog MsgProxyObjectCatalog {
      get { return msgProxyObjectCatalog_ ?? global::lanravan.Msg_ProxyObjectCatalog.DefaultInstance; }
    }
    
    public bool HasMsgRenderRequestReply {
      get { return hasMsgRenderRequestReply; }
    }
    public global::lanravan.Msg_RenderRequestReply MsgRenderRequestReply {
      get { return msgRenderRequestReply_ ?? global::lanravan.Msg_RenderRequestReply.DefaultInstance; }
    }
    
    public bool HasMsgSelectObject {
      get { return hasMsgSelectObject; }
    }
    public global::lanravan.Msg_SelectObject MsgSelectObject {
      get { return msgSelectObject_ ?? global::lanravan.Msg_SelectObject.DefaultInstance; }
    }
    
    public bool HasMsgViewDependentStrokes {
      get { return hasMsgViewDependentStrokes; }
    }
    public global::lanravan.Msg_ViewDependentStrokes MsgViewDependentStrokes {
      get { return msgViewDependentStrokes_ ?? global::lanravan.Msg_ViewDependentStrokes.DefaultInstance; }
    }
    
    public bool HasMsgObjectCenterImageXy {
      get { return hasMsgObjectCenterImageXy; }
    }
    public global::lanravan.Msg_ObjectCenterImageXY MsgObjectCenterImageXy {
      get { return msgObjectCenterImageXy_ ?? global::lanravan.Msg_ObjectCenterImageXY.DefaultInstance; }
    }
    
    public bool HasMsgPmItemCatalog {
      get { return hasMsgPmItemCatalog; }
    }
    public global::lanravan.Msg_PersistenceManagerItemCatalog MsgPmItemCatalog {
      get { return msgPmItemCatalog_ ?? global::lanravan.Msg_PersistenceManagerItemCatalog.DefaultInstance; }
    }
    
    public bool HasMsgPmItemTransferRequest {
      get { return hasMsgPmItemTransferRequest; }
    }
    public global::lanravan.Msg_PersistenceManagerItemTransferRequest MsgPmItemTransferRequest {
      get { return msgPmItemTransferRequest_ ?? global::lanravan.Msg_PersistenceManagerItemTransferRequest.DefaultInstance; }
    }
    
    public bool HasMsgPmItemTransferReply {
      get { return hasMsgPmItemTransferReply; }
    }
    public global::lanravan.Msg_PersistenceManagerItemTransferReply MsgPmItemTransferReply {
      get { return msgPmItemTransferReply_ ?? global::lanravan.Msg_PersistenceManagerItemTransferReply.DefaultInstance; }
    }
    
    public bool HasMsgEditUserAccount {
      get { return hasMsgEditUserAccount; }
    }
    public global::lanravan.Msg_EditUserAccount MsgEditUserAccount {
      get { return msgEditUserAccount_ ?? global::lanravan.Msg_EditUserAccount.DefaultInstance; }
    }
    
    public bool HasMsgRequestTransferManagerSync {
      get { return hasMsgRequestTransferManagerSync; }
    }
    public global::lanravan.Msg_RequestTransferManagerSync MsgRequestTransferManagerSync {
      get { return msgRequestTransferManagerSync_ ?? global::lanravan.Msg_RequestTransferManagerSync.DefaultInstance; }
    }
    
    public bool HasMsgSubmitAccessScopeCommand {
      get { return hasMsgSubmitAccessScopeCommand; }
    }
    public global::lanravan.Msg_SubmitAccessScopeCommand MsgSubmitAccessScopeCommand {
      get { return msgSubmitAccessScopeCommand_ ?? global::lanravan.Msg_SubmitAccessScopeCommand.DefaultInstance; }
    }
    
    public bool HasMsgAccessScopeCommandCatalog {
      get { return hasMsgAccessScopeCommandCatalog; }
    }
    public global::lanravan.Msg_AccessScopeCommandCatalog MsgAccessScopeCommandCatalog {
      get { return msgAccessScopeCommandCatalog_ ?? global::lanravan.Msg_AccessScopeCommandCatalog.DefaultInstance; }
    }
    
    public bool HasMsgPmItemTransferPriorityOrder {
      get { return hasMsgPmItemTransferPriorityOrder; }
    }
    public global::lanravan.Msg_PersistenceManagerItemTransferPriorityOrder MsgPmItemTransferPriorityOrder {
      get { return msgPmItemTransferPriorityOrder_ ?? global::lanravan.Msg_PersistenceManagerItemTransferPriorityOrder.DefaultInstance; }
    }
    
    public bool HasMsgTransfer {
      get { return hasMsgTransfer; }
    }
    public global::lanravan.Msg_Transfer MsgTransfer {
      get { return msgTransfer_ ?? global::lanravan.Msg_Transfer.DefaultInstance; }
    }
    
    public bool HasMsgAccess {
      get { return hasMsgAccess; }
    }
    public global::lanravan.Msg_Access MsgAccess {
      get { return msgAccess_ ?? global::lanravan.Msg_Access.DefaultInstance; }
    }
    
    public bool HasMsgLabel {
      get { return hasMsgLabel; }
    }
    public global::lanravan.Msg_Label MsgLabel {
      get { return msgLabel_ ?? global::lanravan.Msg_Label.DefaultInstance; }
    }
    
    public bool HasMsgSubscribe {
      get { return hasMsgSubscribe; }
    }
    public global::lanravan.Msg_Subscribe MsgSubscribe {
      get { return msgSubscribe_ ?? global::lanravan.Msg_Subscribe.DefaultInstance; }
    }
    
    public bool HasMsgArchive {
      get { return hasMsgArchive; }
    }
    public global::lanravan.Msg_Archive MsgArchive {
      get { return msgArchive_ ?? global::lanravan.Msg_Archive.DefaultInstance; }
    }
    
    public bool HasMsgProject {
      get { return hasMsgProject; }
    }
    public global::lanravan.Msg_Project MsgProject {
      get { return msgProject_ ?? global::lanravan.Msg_Project.DefaultInstance; }
    }
    
    public bool HasMsgGeometry {
      get { return hasMsgGeometry; }
    }
    public global::lanravan.Msg_Geometry MsgGeometry {
      get { return msgGeometry_ ?? global::lanravan.Msg_Geometry.DefaultInstance; }
    }
    
    public bool HasMsgRecord {
      get { return hasMsgRecord; }
    }
    public global::lanravan.Msg_Record MsgRecord {
      get { return msgRecord_ ?? global::lanravan.Msg_Record.DefaultInstance; }
    }
    
    /// <summary>
    /// Field 138, the workflow payload, is the highest number below the 200 block.
    /// </summary>
    public bool HasMsgWorkflow {
      get { return hasMsgWorkflow; }
    }
    public global::lanravan.Msg_Workflow MsgWorkflow {
      get { return msgWorkflow_ ?? global::lanravan.Msg_Workflow.DefaultInstance; }
    }
    
    public bool HasMsgSensorData {
      get { return hasMsgSensorData; }
    }
    public global::lanravan.Msg_SensorData MsgSensorData {
      get { return msgSensorData_ ?? global::lanravan.Msg_SensorData.DefaultInstance; }
    }
    
    public bool HasMsgSensorDataRequest {
      get { return hasMsgSensorDataRequest; }
    }
    public global::lanravan.Msg_SensorDataRequest MsgSensorDataRequest {
      get { return msgSensorDataRequest_ ?? global::lanravan.Msg_SensorDataRequest.DefaultInstance; }
    }
    
    public bool HasMsgSensorDescriptor {
      get { return hasMsgSensorDescriptor; }
    }
    public global::lanravan.Msg_SensorDescriptor MsgSensorDescriptor {
      get { return msgSensorDescriptor_ ?? global::lanravan.Msg_SensorDescriptor.DefaultInstance; }
    }
    
    public bool HasMsgSensorDescriptorRequest {
      get { return hasMsgSensorDescriptorRequest; }
    }
    public global::lanravan.Msg_SensorDescriptorRequest MsgSensorDescriptorRequest {
      get { return msgSensorDescriptorRequest_ ?? global::lanravan.Msg_SensorDescriptorRequest.DefaultInstance; }
    }
    
    public bool HasMsgPollingGroup {
      get { return hasMsgPollingGroup; }
    }
    public global::lanravan.Msg_PollingGroup MsgPollingGroup {
      get { return msgPollingGroup_ ?? global::lanravan.Msg_PollingGroup.DefaultInstance; }
    }
    
    public bool HasMsgPollingGroupRequest {
      get { return hasMsgPollingGroupRequest; }
    }
    public global::lanravan.Msg_PollingGroupRequest MsgPollingGroupRequest {
      get { return msgPollingGroupRequest_ ?? global::lanravan.Msg_PollingGroupRequest.DefaultInstance; }
    }
    
    public bool HasMsgTrackScan {
      get { return hasMsgTrackScan; }
    }
    public global::lanravan.Msg_TrackScan MsgTrackScan {
      get { return msgTrackScan_ ?? global::lanravan.Msg_TrackScan.DefaultInstance; }
    }
    
    /// <summary>
    /// Request and response sit at adjacent numbers, 300 and 301, but are independent slots;
    /// reading MsgRecordQueryResponse on a message that carries only the request gives the empty
    /// default.
    /// </summary>
    public bool HasMsgRecordQueryRequest {
      get { return hasMsgRecordQueryRequest; }
    }
    public global::lanravan.Msg_RecordQueryRequest MsgRecordQueryRequest {
      get { return msgRecordQueryRequest_ ?? global::lanravan.Msg_RecordQueryRequest.DefaultInstance; }
    }
    
    public bool HasMsgRecordQueryResponse {
      get { return hasMsgRecordQueryResponse; }
    }
    /// <summary>
    /// As with every payload, the response is valid only when HasMsgRecordQueryResponse is true;
    /// otherwise its contents are those of the default instance.
    /// </summary>
    public global::lanravan.Msg_RecordQueryResponse MsgRecordQueryResponse {
      get { return msgRecordQueryResponse_ ?? global::lanravan.Msg_RecordQueryResponse.DefaultInstance; }
    }
    
    public bool HasMsgRecordTableListRequest {
      get { return hasMsgRecordTableListRequest; }
    }
    public global::lanravan.Msg_RecordTableListRequest MsgRecordTableListRequest {
      get { return msgRecordTableListRequest_ ?? global::lanravan.Msg_RecordTableListRequest.DefaultInstance; }
    }
    
    public bool HasMsgRecordTableListResponse {
      get { return hasMsgRecordTableListResponse; }
    }
    public global::lanravan.Msg_RecordTableListResponse MsgRecordTableListResponse {
      get { return msgRecordTableListResponse_ ?? global::lanravan.Msg_RecordTableListResponse.DefaultInstance; }
    }
    
    public bool HasMsgPublishRequest {
      get { return hasMsgPublishRequest; }
    }
    /// <summary>
    /// Publish payloads take numbers 310 to 313, each behind its own flag, so a message may carry
    /// any mix of them.
    /// </summary>
    public global::lanravan.Msg_PublishRequest MsgPublishRequest {
      get { return msgPublishRequest_ ?? global::lanravan.Msg_PublishRequest.DefaultInstance; }
    }
    
    public bool HasMsgPublishResponse {
      get { return hasMsgPublishResponse; }
    }
    public global::lanravan.Msg_PublishResponse MsgPublishResponse {
      get { return msgPublishResponse_ ?? global::lanravan.Msg_PublishResponse.DefaultInstance; }
    }
    
    public bool HasMsgPublishNotify {
      get { return hasMsgPublishNotify; }
    }
    public global::lanravan.Msg_PublishNotify MsgPublishNotify {
      get { return msgPublishNotify_ ?? global::lanravan.Msg_PublishNotify.DefaultInstance; }
    }
    
    public bool HasMsgPublishProcessed {
      get { return hasMsgPublishProcessed; }
    }
    public global::lanravan.Msg_PublishProcessed MsgPublishProcessed {
      get { return msgPublishProcessed_ ?? global::lanravan.Msg_PublishProcessed.DefaultInstance; }
    }
    
    public bool HasMsgGetProjectRequest {
      get { return hasMsgGetProjectRequest; }
    }
    public global::lanravan.Msg_GetProjectRequest MsgGetProjectRequest {
      get { return msgGetProjectRequest_ ?? global::lanravan.Msg_GetProjectRequest.DefaultInstance; }
    }
    
    public bool HasMsgGetProjectResponse {
      get { return hasMsgGetProjectResponse; }
    }
    public global::lanravan.Msg_GetProjectResponse MsgGetProjectResponse {
      get { return msgGetProjectResponse_ ?? global::lanravan.Msg_GetProjectResponse.DefaultInstance; }
    }
    
    /// <summary>
    /// Reports only the flag for field 340; like every flag here it is a private field with no
    /// setter in this class, so it changes only through code inside the class.
    /// </summary>
    public bool HasMsgPdfAnnotation {
      get { return hasMsgPdfAnnotation; }
    }
  }
  
  #endregion
  
}
