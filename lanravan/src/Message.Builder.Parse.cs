/*
 * Merges a protocol buffer encoding read from an input stream into the Message builder's result,
 * one field at a time, until the stream has no more tags or reports the end of a group. Each tag
 * selects a case. Scalar and enum fields are read straight into the result's backing fields along
 * with their has-flags. Each embedded message field is read into a fresh sub-builder seeded with
 * any value already present, so repeated occurrences merge. Fields given by name are mapped to
 * tags through the sorted _messageFieldNames array and its parallel _messageFieldTags. Anything
 * unrecognised, including undefined enum values, goes into a lazily created unknown-field set that
 * is stored back on the builder.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  public sealed partial class Message : pb::GeneratedMessage<Message, Message.Builder> {
    public sealed partial class Builder : pb::GeneratedBuilder<Message, Builder> {
      /// <summary>
      /// Returns this builder for chaining; the result is updated in place. Calling it again merges
      /// more input over what is already there rather than starting fresh. If the stream or the
      /// case-0 check throws, fields read before the error stay written into result. Unknown fields
      /// gathered so far are lost, because they are only stored on the return paths.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Runs before anything in the loop writes to result, so keep it first and let every write
        // below happen after it.
        PrepareBuilder();
        // Stays null until the first unknown field or undefined enum value appears. If it is still
        // null at the end, UnknownFields is left exactly as it was, and no set is built for input
        // that holds only known fields.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag yields false once the input is exhausted, which ends the loop. A tag packs field
        // number and wire type as (number << 3) | type. For example, 18 is field 2 with wire type
        // 2 (length-delimited), and 80 is field 10 with wire type 0 (varint).
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name is treated as a field identified by name. The name is
          // translated to the tag the binary cases expect, so one switch serves both forms.
          if(tag == 0 && field_name != null) {
            // BinarySearch is only correct if _messageFieldNames is sorted in ordinal order, the
            // same comparer used here. A mis-sorted entry can make a known name look missing. A
            // negative result means no match.
            int field_ordinal = global::System.Array.BinarySearch(_messageFieldNames, field_name, global::System.StringComparer.Ordinal);
            // _messageFieldTags must line up index for index with _messageFieldNames. The tag
            // found here then falls into the switch exactly like one read in binary form, so an
            // entry of 18 reaches the case at 56.
            if(field_ordinal >= 0)
              tag = _messageFieldTags[field_ordinal];
            else {
              // Seeded from the existing UnknownFields, so unknown data kept by earlier merges is
              // extended, not replaced.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unmatched name goes to the unknown-field parser with its name and a tag of 0.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // Skips the switch; with tag still 0 it would otherwise reach case 0 and throw.
              continue;
            }
          }
          // Case order does not affect matching. Default only catches tags that have no case of
          // their own, wherever it is written.
          switch (tag) {
            // Zero is never a valid field tag, since field numbers start at 1, so the merge aborts
            // with an exception instead of guessing.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // Catches unknown field numbers, and known numbers sent with an unexpected wire type.
            // For example, field 1 sent length-delimited arrives as (1 << 3) | 2 = 10, not 8, so
            // it lands here and is kept as unknown data rather than decoded.
            default: {
              // An end-group tag closes the group this message was read from. The merge must stop
              // here rather than treat it as a field; reading on would consume fields that belong
              // to the enclosing message.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                // This early return bypasses the store at the end of the method, so the collected
                // unknown fields are saved here too.
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                // Any bytes after the end-group tag are left in the stream for the caller.
                return this;
              }
              // Created on demand from the existing set, as in the by-name branch.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // field_name is passed along so a named unknown can be recorded as well. break then
              // moves on to the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Field 1, varint, an enum. ReadEnum succeeds only for values the generated enum
            // defines. In that case the value is already in result.type_, and only the has-flag
            // remains to be set.
            case 8: {
              object unknown;
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The casts go int then ulong, so a negative value such as -1 becomes
                // 18446744073709551615. That is the sign-extended 64-bit pattern a varint encoding
                // of -1 carries.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            // Field 2, length-delimited, an embedded message. Every message case below repeats the
            // same steps: create a new sub-builder, seed it with the current value if one is set,
            // merge the stream into it, then assign the partial build through the property.
            case 18: {
              // A fresh builder for each occurrence; it is not kept after its partial build is
              // assigned.
              Guid.Builder subBuilder = Guid.CreateBuilder();
              // Seeding makes a second occurrence of field 2 merge into the first rather than
              // replace it. If the first copy set one sub-field and the second set another, both
              // survive.
              if (result.hasMessageId) {
                subBuilder.MergeFrom(MessageId);
              }
              // Reads the length-prefixed bytes into subBuilder. The registry is passed on so
              // extensions inside the nested message can be recognised.
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial does not enforce required fields, so an incomplete nested message is
              // still stored at this point.
              MessageId = subBuilder.BuildPartial();
              break;
            }
            // Field 3, varint. For plain scalars the read writes straight into the backing field,
            // and its return value becomes the has-flag. A later occurrence simply overwrites an
            // earlier one.
            case 24: {
              // A uint32 travels as a varint, so small values take one byte and, for example, 300
              // takes two.
              result.hasSequenceNum = input.ReadUInt32(ref result.sequenceNum_);
              break;
            }
            // Field 4, another Guid message, merged the same way as field 2 but into its own
            // value.
            case 34: {
              Guid.Builder subBuilder = Guid.CreateBuilder();
              if (result.hasReplyToMessageId) {
                subBuilder.MergeFrom(ReplyToMessageId);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ReplyToMessageId = subBuilder.BuildPartial();
              break;
            }
            // Field 5, a length-delimited string. As with field 3, the last occurrence wins.
            case 42: {
              result.hasPubSubTopic = input.ReadString(ref result.pubSubTopic_);
              break;
            }
            // Field 10, a varint enum handled like field 1: defined values go into result.status_,
            // and other int values go into unknownFields.
            case 80: {
              object unknown;
              if(input.ReadEnum(ref result.status_, out unknown)) {
                result.hasStatus = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The field number here must match the tag (80 >> 3 = 10). Any other number would
                // move the value to a different field when the message is re-encoded.
                unknownFields.MergeVarintField(10, (ulong)(int)unknown);
              }
              break;
            }
            // Field 11 (90 >> 3), a string; the last occurrence wins.
            case 90: {
              result.hasErrorString = input.ReadString(ref result.errorString_);
              break;
            }
            // Field 12, a third Guid message with the same merge-on-repeat behaviour.
            case 98: {
              Guid.Builder subBuilder = Guid.CreateBuilder();
              if (result.hasSessionId) {
                subBuilder.MergeFrom(SessionId);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SessionId = subBuilder.BuildPartial();
              break;
            }
            // Fields 90 through 95 (722 >> 3 = 90 up to 762 >> 3 = 95) are all embedded messages
            // following the pattern of field 2. Field numbers 6 to 9 and 13 to 89 have no case and
            // go to default.
            case 722: {
              Msg_Diagnostic.Builder subBuilder = Msg_Diagnostic.CreateBuilder();
              if (result.hasMsgDiagnostic) {
                subBuilder.MergeFrom(MsgDiagnostic);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgDiagnostic = subBuilder.BuildPartial();
              break;
            }
            case 730: {
              Msg_Heartbeat.Builder subBuilder = Msg_Heartbeat.CreateBuilder();
              if (result.hasMsgHeartbeat) {
                subBuilder.MergeFrom(MsgHeartbeat);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgHeartbeat = subBuilder.BuildPartial();
              break;
            }
            case 738: {
              Msg_Ack.Builder subBuilder = Msg_Ack.CreateBuilder();
              if (result.hasMsgAck) {
                subBuilder.MergeFrom(MsgAck);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgAck = subBuilder.BuildPartial();
              break;
            }
            case 746: {
              Msg_ConnectionStatus.Builder subBuilder = Msg_ConnectionStatus.CreateBuilder();
              if (result.hasMsgConnectionStatus) {
                subBuilder.MergeFrom(MsgConnectionStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgConnectionStatus = subBuilder.BuildPartial();
              break;
            }
            case 754: {
              Msg_ChangeSubscription.Builder subBuilder = Msg_ChangeSubscription.CreateBuilder();
              if (result.hasMsgChangeSubscription) {
                subBuilder.MergeFrom(MsgChangeSubscription);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgChangeSubscription = subBuilder.BuildPartial();
              break;
            }
            case 762: {
              Msg_Reconnect.Builder subBuilder = Msg_Reconnect.CreateBuilder();
              if (result.hasMsgReconnect) {
                subBuilder.MergeFrom(MsgReconnect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgReconnect = subBuilder.BuildPartial();
              break;
            }
            // Field 100 starts an unbroken run through field 113 (906 >> 3). The tags climb by 8
            // because each step adds one to the field number while wire type 2 stays in the low
            // three bits.
            case 802: {
              Msg_Login.Builder subBuilder = Msg_Login.CreateBuilder();
              if (result.hasMsgLogin) {
                subBuilder.MergeFrom(MsgLogin);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgLogin = subBuilder.BuildPartial();
              break;
            }
            case 810: {
              Msg_LoginReply.Builder subBuilder = Msg_LoginReply.CreateBuilder();
              if (result.hasMsgLoginReply) {
                subBuilder.MergeFrom(MsgLoginReply);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgLoginReply = subBuilder.BuildPartial();
              break;
            }
            case 818: {
              Msg_Logout.Builder subBuilder = Msg_Logout.CreateBuilder();
              if (result.hasMsgLogout) {
                subBuilder.MergeFrom(MsgLogout);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgLogout = subBuilder.BuildPartial();
              break;
            }
            case 826: {
              Msg_MaterialCatalog.Builder subBuilder = Msg_MaterialCatalog.CreateBuilder();
              if (result.hasMsgMaterialCatalog) {
                subBuilder.MergeFrom(MsgMaterialCatalog);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgMaterialCatalog = subBuilder.BuildPartial();
              break;
            }
            case 834: {
              Msg_MaterialInfo.Builder subBuilder = Msg_MaterialInfo.CreateBuilder();
              if (result.hasMsgMaterialInfo) {
                subBuilder.MergeFrom(MsgMaterialInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgMaterialInfo = subBuilder.BuildPartial();
              break;
            }
            case 842: {
              Msg_Info.Builder subBuilder = Msg_Info.CreateBuilder();
              if (result.hasMsgInfo) {
                subBuilder.MergeFrom(MsgInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgInfo = subBuilder.BuildPartial();
              break;
            }
            case 850: {
              Msg_CollaborationStatus.Builder subBuilder = Msg_CollaborationStatus.CreateBuilder();
              if (result.hasMsgCollaborationStatus) {
                subBuilder.MergeFrom(MsgCollaborationStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgCollaborationStatus = subBuilder.BuildPartial();
              break;
            }
            case 858: {
              Msg_ImageCatalog.Builder subBuilder = Msg_ImageCatalog.CreateBuilder();
              if (result.hasMsgImageCatalog) {
                subBuilder.MergeFrom(MsgImageCatalog);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgImageCatalog = subBuilder.BuildPartial();
              break;
            }
            case 866: {
              Msg_ImageUpdated.Builder subBuilder = Msg_ImageUpdated.CreateBuilder();
              if (result.hasMsgImageUpdated) {
                subBuilder.MergeFrom(MsgImageUpdated);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgImageUpdated = subBuilder.BuildPartial();
              break;
            }
            case 874: {
              RenderStatus.Builder subBuilder = RenderStatus.CreateBuilder();
              if (result.hasMsgRenderStatus) {
                subBuilder.MergeFrom(MsgRenderStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRenderStatus = subBuilder.BuildPartial();
              break;
            }
            case 882: {
              Msg_TexturePreviewImage.Builder subBuilder = Msg_TexturePreviewImage.CreateBuilder();
              if (result.hasMsgTexturePreviewImage) {
                subBuilder.MergeFrom(MsgTexturePreviewImage);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgTexturePreviewImage = subBuilder.BuildPartial();
              break;
            }
            case 890: {
              Msg_SceneGraphDiffs.Builder subBuilder = Msg_SceneGraphDiffs.CreateBuilder();
              if (result.hasMsgSceneGraphDiffs) {
                subBuilder.MergeFrom(MsgSceneGraphDiffs);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSceneGraphDiffs = subBuilder.BuildPartial();
              break;
            }
            case 898: {
              Msg_RevitPlugin.Builder subBuilder = Msg_RevitPlugin.CreateBuilder();
              if (result.hasMsgRevitPlugin) {
                subBuilder.MergeFrom(MsgRevitPlugin);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRevitPlugin = subBuilder.BuildPartial();
              break;
            }
            case 906: {
              Msg_SceneGraph.Builder subBuilder = Msg_SceneGraph.CreateBuilder();
              if (result.hasMsgSceneGraph) {
                subBuilder.MergeFrom(MsgSceneGraph);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSceneGraph = subBuilder.BuildPartial();
              break;
            }
            // Field 115. There is no case for field 114 (tag 914), so that field is kept as
            // unknown.
            case 922: {
              Msg_RenderRequest.Builder subBuilder = Msg_RenderRequest.CreateBuilder();
              if (result.hasMsgRenderRequest) {
                subBuilder.MergeFrom(MsgRenderRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRenderRequest = subBuilder.BuildPartial();
              break;
            }
            case 930: {
              Msg_ProxyObjectCatalog.Builder subBuilder = Msg_ProxyObjectCatalog.CreateBuilder();
              if (result.hasMsgProxyObjectCatalog) {
                subBuilder.MergeFrom(MsgProxyObjectCatalog);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgProxyObjectCatalog = subBuilder.BuildPartial();
              break;
            }
            case 938: {
              Msg_RenderRequestReply.Builder subBuilder = Msg_RenderRequestReply.CreateBuilder();
              if (result.hasMsgRenderRequestReply) {
                subBuilder.MergeFrom(MsgRenderRequestReply);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRenderRequestReply = subBuilder.BuildPartial();
              break;
            }
            case 946: {
              Msg_SelectObject.Builder subBuilder = Msg_SelectObject.CreateBuilder();
              if (result.hasMsgSelectObject) {
                subBuilder.MergeFrom(MsgSelectObject);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSelectObject = subBuilder.BuildPartial();
              break;
            }
            case 954: {
              Msg_ViewDependentStrokes.Builder subBuilder = Msg_ViewDependentStrokes.CreateBuilder();
              if (result.hasMsgViewDependentStrokes) {
                subBuilder.MergeFrom(MsgViewDependentStrokes);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgViewDependentStrokes = subBuilder.BuildPartial();
              break;
            }
            case 962: {
              Msg_ObjectCenterImageXY.Builder subBuilder = Msg_ObjectCenterImageXY.CreateBuilder();
              if (result.hasMsgObjectCenterImageXy) {
                subBuilder.MergeFrom(MsgObjectCenterImageXy);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgObjectCenterImageXy = subBuilder.BuildPartial();
              break;
            }
            case 970: {
              Msg_PersistenceManagerItemCatalog.Builder subBuilder = Msg_PersistenceManagerItemCatalog.CreateBuilder();
              if (result.hasMsgPmItemCatalog) {
                subBuilder.MergeFrom(MsgPmItemCatalog);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPmItemCatalog = subBuilder.BuildPartial();
              break;
            }
            case 978: {
              Msg_PersistenceManagerItemTransferRequest.Builder subBuilder = Msg_PersistenceManagerItemTransferRequest.CreateBuilder();
              if (result.hasMsgPmItemTransferRequest) {
                subBuilder.MergeFrom(MsgPmItemTransferRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPmItemTransferRequest = subBuilder.BuildPartial();
              break;
            }
            case 986: {
              Msg_PersistenceManagerItemTransferReply.Builder subBuilder = Msg_PersistenceManagerItemTransferReply.CreateBuilder();
              if (result.hasMsgPmItemTransferReply) {
                subBuilder.MergeFrom(MsgPmItemTransferReply);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPmItemTransferReply = subBuilder.BuildPartial();
              break;
            }
            // Field 124 (994 >> 3 = 124, low bits 2). The next case is field 126 at tag 1010, so
            // field 125 falls to default.
            case 994: {
              Msg_EditUserAccount.Builder subBuilder = Msg_EditUserAccount.CreateBuilder();
              if (result.hasMsgEditUserAccount) {
                subBuilder.MergeFrom(MsgEditUserAccount);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgEditUserAccount = subBuilder.BuildPartial();
              break;
            }
            // Fields 126 through 138 follow without gaps, ending at tag 1106.
            case 1010: {
              Msg_RequestTransferManagerSync.Builder subBuilder = Msg_RequestTransferManagerSync.CreateBuilder();
              if (result.hasMsgRequestTransferManagerSync) {
                subBuilder.MergeFrom(MsgRequestTransferManagerSync);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRequestTransferManagerSync = subBuilder.BuildPartial();
              break;
            }
            case 1018: {
              Msg_SubmitAccessScopeCommand.Builder subBuilder = Msg_SubmitAccessScopeCommand.CreateBuilder();
              if (result.hasMsgSubmitAccessScopeCommand) {
                subBuilder.MergeFrom(MsgSubmitAccessScopeCommand);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSubmitAccessScopeCommand = subBuilder.BuildPartial();
              break;
            }
            case 1026: {
              Msg_AccessScopeCommandCatalog.Builder subBuilder = Msg_AccessScopeCommandCatalog.CreateBuilder();
              if (result.hasMsgAccessScopeCommandCatalog) {
                subBuilder.MergeFrom(MsgAccessScopeCommandCatalog);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgAccessScopeCommandCatalog = subBuilder.BuildPartial();
              break;
            }
            case 1034: {
              Msg_PersistenceManagerItemTransferPriorityOrder.Builder subBuilder = Msg_PersistenceManagerItemTransferPriorityOrder.CreateBuilder();
              if (result.hasMsgPmItemTransferPriorityOrder) {
                subBuilder.MergeFrom(MsgPmItemTransferPriorityOrder);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPmItemTransferPriorityOrder = subBuilder.BuildPartial();
              break;
            }
            case 1042: {
              Msg_Transfer.Builder subBuilder = Msg_Transfer.CreateBuilder();
              if (result.hasMsgTransfer) {
                subBuilder.MergeFrom(MsgTransfer);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgTransfer = subBuilder.BuildPartial();
              break;
            }
            case 1050: {
              Msg_Access.Builder subBuilder = Msg_Access.CreateBuilder();
              if (result.hasMsgAccess) {
                subBuilder.MergeFrom(MsgAccess);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgAccess = subBuilder.BuildPartial();
              break;
            }
            case 1058: {
              Msg_Label.Builder subBuilder = Msg_Label.CreateBuilder();
              if (result.hasMsgLabel) {
                subBuilder.MergeFrom(MsgLabel);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgLabel = subBuilder.BuildPartial();
              break;
            }
            case 1066: {
              Msg_Subscribe.Builder subBuilder = Msg_Subscribe.CreateBuilder();
              if (result.hasMsgSubscribe) {
                subBuilder.MergeFrom(MsgSubscribe);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSubscribe = subBuilder.BuildPartial();
              break;
            }
            case 1074: {
              Msg_Archive.Builder subBuilder = Msg_Archive.CreateBuilder();
              if (result.hasMsgArchive) {
                subBuilder.MergeFrom(MsgArchive);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgArchive = subBuilder.BuildPartial();
              break;
            }
            case 1082: {
              Msg_Project.Builder subBuilder = Msg_Project.CreateBuilder();
              if (result.hasMsgProject) {
                subBuilder.MergeFrom(MsgProject);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgProject = subBuilder.BuildPartial();
              break;
            }
            case 1090: {
              Msg_Geometry.Builder subBuilder = Msg_Geometry.CreateBuilder();
              if (result.hasMsgGeometry) {
                subBuilder.MergeFrom(MsgGeometry);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgGeometry = subBuilder.BuildPartial();
              break;
            }
            case 1098: {
              Msg_Record.Builder subBuilder = Msg_Record.CreateBuilder();
              if (result.hasMsgRecord) {
                subBuilder.MergeFrom(MsgRecord);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRecord = subBuilder.BuildPartial();
              break;
            }
            case 1106: {
              Msg_Workflow.Builder subBuilder = Msg_Workflow.CreateBuilder();
              if (result.hasMsgWorkflow) {
                subBuilder.MergeFrom(MsgWorkflow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgWorkflow = subBuilder.BuildPartial();
              break;
            }
            // Field 200 (1602 >> 3) begins a block that runs through field 205 at tag 1642.
            case 1602: {
              Msg_SensorData.Builder subBuilder = Msg_SensorData.CreateBuilder();
              if (result.hasMsgSensorData) {
                subBuilder.MergeFrom(MsgSensorData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSensorData = subBuilder.BuildPartial();
              break;
            }
            case 1610: {
              Msg_SensorDataRequest.Builder subBuilder = Msg_SensorDataRequest.CreateBuilder();
              if (result.hasMsgSensorDataRequest) {
                subBuilder.MergeFrom(MsgSensorDataRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSensorDataRequest = subBuilder.BuildPartial();
              break;
            }
            case 1618: {
              Msg_SensorDescriptor.Builder subBuilder = Msg_SensorDescriptor.CreateBuilder();
              if (result.hasMsgSensorDescriptor) {
                subBuilder.MergeFrom(MsgSensorDescriptor);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSensorDescriptor = subBuilder.BuildPartial();
              break;
            }
            case 1626: {
              Msg_SensorDescriptorRequest.Builder subBuilder = Msg_SensorDescriptorRequest.CreateBuilder();
              if (result.hasMsgSensorDescriptorRequest) {
                subBuilder.MergeFrom(MsgSensorDescriptorRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSensorDescriptorRequest = subBuilder.BuildPartial();
              break;
            }
            case 1634: {
              Msg_PollingGroup.Builder subBuilder = Msg_PollingGroup.CreateBuilder();
              if (result.hasMsgPollingGroup) {
                subBuilder.MergeFrom(MsgPollingGroup);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPollingGroup = subBuilder.BuildPartial();
              break;
            }
            case 1642: {
              Msg_PollingGroupRequest.Builder subBuilder = Msg_PollingGroupRequest.CreateBuilder();
              if (result.hasMsgPollingGroupRequest) {
                subBuilder.MergeFrom(MsgPollingGroupRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPollingGroupRequest = subBuilder.BuildPartial();
              break;
            }
            // Field 210. Fields 206 to 209 have no case.
            case 1682: {
              Msg_TrackScan.Builder subBuilder = Msg_TrackScan.CreateBuilder();
              if (result.hasMsgTrackScan) {
                subBuilder.MergeFrom(MsgTrackScan);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgTrackScan = subBuilder.BuildPartial();
              break;
            }
            // Fields 300 to 303 come first; a second block, fields 310 to 313, starts at tag 2482.
            case 2402: {
              Msg_RecordQueryRequest.Builder subBuilder = Msg_RecordQueryRequest.CreateBuilder();
              if (result.hasMsgRecordQueryRequest) {
                subBuilder.MergeFrom(MsgRecordQueryRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRecordQueryRequest = subBuilder.BuildPartial();
              break;
            }
            case 2410: {
              Msg_RecordQueryResponse.Builder subBuilder = Msg_RecordQueryResponse.CreateBuilder();
              if (result.hasMsgRecordQueryResponse) {
                subBuilder.MergeFrom(MsgRecordQueryResponse);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRecordQueryResponse = subBuilder.BuildPartial();
              break;
            }
            case 2418: {
              Msg_RecordTableListRequest.Builder subBuilder = Msg_RecordTableListRequest.CreateBuilder();
              if (result.hasMsgRecordTableListRequest) {
                subBuilder.MergeFrom(MsgRecordTableListRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRecordTableListRequest = subBuilder.BuildPartial();
              break;
            }
            case 2426: {
              Msg_RecordTableListResponse.Builder subBuilder = Msg_RecordTableListResponse.CreateBuilder();
              if (result.hasMsgRecordTableListResponse) {
                subBuilder.MergeFrom(MsgRecordTableListResponse);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgRecordTableListResponse = subBuilder.BuildPartial();
              break;
            }
            case 2482: {
              Msg_PublishRequest.Builder subBuilder = Msg_PublishRequest.CreateBuilder();
              if (result.hasMsgPublishRequest) {
                subBuilder.MergeFrom(MsgPublishRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPublishRequest = subBuilder.BuildPartial();
              break;
            }
            case 2490: {
              Msg_PublishResponse.Builder subBuilder = Msg_PublishResponse.CreateBuilder();
              if (result.hasMsgPublishResponse) {
                subBuilder.MergeFrom(MsgPublishResponse);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPublishResponse = subBuilder.BuildPartial();
              break;
            }
            case 2498: {
              Msg_PublishNotify.Builder subBuilder = Msg_PublishNotify.CreateBuilder();
              if (result.hasMsgPublishNotify) {
                subBuilder.MergeFrom(MsgPublishNotify);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPublishNotify = subBuilder.BuildPartial();
              break;
            }
            case 2506: {
              Msg_PublishProcessed.Builder subBuilder = Msg_PublishProcessed.CreateBuilder();
              if (result.hasMsgPublishProcessed) {
                subBuilder.MergeFrom(MsgPublishProcessed);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPublishProcessed = subBuilder.BuildPartial();
              break;
            }
            // Fields 320 and 321.
            case 2562: {
              Msg_GetProjectRequest.Builder subBuilder = Msg_GetProjectRequest.CreateBuilder();
              if (result.hasMsgGetProjectRequest) {
                subBuilder.MergeFrom(MsgGetProjectRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgGetProjectRequest = subBuilder.BuildPartial();
              break;
            }
            case 2570: {
              Msg_GetProjectResponse.Builder subBuilder = Msg_GetProjectResponse.CreateBuilder();
              if (result.hasMsgGetProjectResponse) {
                subBuilder.MergeFrom(MsgGetProjectResponse);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgGetProjectResponse = subBuilder.BuildPartial();
              break;
            }
            // Field 340, a lone embedded message between the blocks.
            case 2722: {
              PDFAnnotation.Builder subBuilder = PDFAnnotation.CreateBuilder();
              if (result.hasMsgPdfAnnotation) {
                subBuilder.MergeFrom(MsgPdfAnnotation);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgPdfAnnotation = subBuilder.BuildPartial();
              break;
            }
            // Fields 350 and 351.
            case 2802: {
              Msg_GetTagInfoRequest.Builder subBuilder = Msg_GetTagInfoRequest.CreateBuilder();
              if (result.hasMsgGetTagInfoRequest) {
                subBuilder.MergeFrom(MsgGetTagInfoRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgGetTagInfoRequest = subBuilder.BuildPartial();
              break;
            }
            case 2810: {
              Msg_GetTagInfoResponse.Builder subBuilder = Msg_GetTagInfoResponse.CreateBuilder();
              if (result.hasMsgGetTagInfoResponse) {
                subBuilder.MergeFrom(MsgGetTagInfoResponse);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgGetTagInfoResponse = subBuilder.BuildPartial();
              break;
            }
            // Fields 400 to 403.
            case 3202: {
              Msg_AuthenticationRequest.Builder subBuilder = Msg_AuthenticationRequest.CreateBuilder();
              if (result.hasMsgAuthenticationRequest) {
                subBuilder.MergeFrom(MsgAuthenticationRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgAuthenticationRequest = subBuilder.BuildPartial();
              break;
            }
            case 3210: {
              Msg_AuthenticationResponse.Builder subBuilder = Msg_AuthenticationResponse.CreateBuilder();
              if (result.hasMsgAuthenticationResponse) {
                subBuilder.MergeFrom(MsgAuthenticationResponse);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgAuthenticationResponse = subBuilder.BuildPartial();
              break;
            }
            case 3218: {
              Msg_AuthLoginRequest.Builder subBuilder = Msg_AuthLoginRequest.CreateBuilder();
              if (result.hasMsgAuthLoginRequest) {
                subBuilder.MergeFrom(MsgAuthLoginRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgAuthLoginRequest = subBuilder.BuildPartial();
              break;
            }
            case 3226: {
              Msg_AuthLoginResponse.Builder subBuilder = Msg_AuthLoginResponse.CreateBuilder();
              if (result.hasMsgAuthLoginResponse) {
                subBuilder.MergeFrom(MsgAuthLoginResponse);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgAuthLoginResponse = subBuilder.BuildPartial();
              break;
            }
            // Field 500, merged like the other embedded messages.
            case 4002: {
              Msg_Snitch.Builder subBuilder = Msg_Snitch.CreateBuilder();
              if (result.hasMsgSnitch) {
                subBuilder.MergeFrom(MsgSnitch);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MsgSnitch = subBuilder.BuildPartial();
              break;
            }
            // Field 1000, kept as raw bytes rather than parsed as a message. A later occurrence
            // replaces the earlier one instead of merging with it.
            case 8002: {
              result.hasMsgGeneric = input.ReadBytes(ref result.msgGeneric_);
              break;
            }
          }
        }
        
        // Reached when ReadTag reports end of input. The collected set already contains the
        // earlier unknown fields it was seeded from, so storing it loses none of them.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        // Same result as the end-group path: the builder itself, with result updated in place.
        return this;
      }
    }
  }
}
