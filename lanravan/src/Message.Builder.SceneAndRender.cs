/*
 * Fills the optional sub-message slots of a Message envelope, one slot per payload kind, each
 * backed by a presence flag and a field on the shared result object. Every slot follows the same
 * cycle: Set stores a value and raises the flag, Merge folds a new value into what is already
 * stored, Clear drops the flag and nulls the field, and Has reads the flag back. Each mutator
 * checks its argument for null first and only then calls PrepareBuilder, so a rejected call leaves
 * result untouched. All mutators return the builder itself so calls can be chained before the
 * message is built.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  public sealed partial class Message : pb::GeneratedMessage<Message, Message.Builder> {
    public sealed partial class Builder : pb::GeneratedBuilder<Message, Builder> {

      #region msg_info
      /// <summary>
      /// Reports only the presence flag on result. It turns true after any Set or Merge of the info
      /// slot and false after ClearMsgInfo, whatever the field holds.
      /// </summary>
      public bool HasMsgInfo {
        get { return result.hasMsgInfo; }
      }
      /// <summary>
      /// The setter routes through SetMsgInfo, so assigning null throws just as the method does.
      /// The getter reads the message's own MsgInfo property rather than the msgInfo_ field
      /// directly.
      /// </summary>
      public global::lanravan.Msg_Info MsgInfo {
        get { return result.MsgInfo; }
        set { SetMsgInfo(value); }
      }
      /// <summary>
      /// Stores the caller's object by reference and marks it present. Any earlier value is
      /// replaced outright, with no field-by-field combining.
      /// </summary>
      public Builder SetMsgInfo(global::lanravan.Msg_Info value) {
        // The check runs before PrepareBuilder, so a null argument throws while result is still
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        // Every mutator in this builder calls this after its argument check and before its first
        // write to result.
        PrepareBuilder();
        result.hasMsgInfo = true;
        result.msgInfo_ = value;
        return this;
      }
      /// <summary>
      /// Build on the supplied builder runs the protobuf required-field check, so an incomplete
      /// sub-message throws here instead of being stored. MergeMsgInfo uses BuildPartial instead
      /// and does not check.
      /// </summary>
      public Builder SetMsgInfo(global::lanravan.Msg_Info.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgInfo = true;
        // What is stored is the message produced at this call, not the builder, so the builder's
        // later edits are not part of this value.
        result.msgInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines value with the stored info using protobuf merge rules. For example, a scalar
      /// field set to 1 in the stored message and to 2 in value ends as 2; a field set only in the
      /// stored message keeps its value; repeated fields are appended.
      /// </summary>
      public Builder MergeMsgInfo(global::lanravan.Msg_Info value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Both conditions must hold. A slot whose flag is set but that holds DefaultInstance
        // counts as empty and is simply replaced.
        if (result.hasMsgInfo &&
            result.msgInfo_ != global::lanravan.Msg_Info.DefaultInstance) {
            // Copies the stored message into a fresh builder, applies value on top, and builds
            // without the required-field check, so the merged info can be incomplete. The field is
            // repointed to the new message and the old one is not modified.
            result.msgInfo_ = global::lanravan.Msg_Info.CreateBuilder(result.msgInfo_).MergeFrom(value).BuildPartial();
        } else {
          // Example: with no info set, or with the slot holding DefaultInstance, MergeMsgInfo(x)
          // leaves msgInfo_ referring to x itself, exactly as SetMsgInfo(x) would.
          result.msgInfo_ = value;
        }
        // Set after either branch, so HasMsgInfo is always true once a merge returns.
        result.hasMsgInfo = true;
        return this;
      }
      /// <summary>
      /// Takes no argument and so does no check. Clearing an already empty slot rewrites the same
      /// false and null.
      /// </summary>
      public Builder ClearMsgInfo() {
        PrepareBuilder();
        result.hasMsgInfo = false;
        // The field is nulled as well as the flag, so result no longer holds the previous
        // sub-message.
        result.msgInfo_ = null;
        return this;
      }
      #endregion
      
      #region msg_collaboration_status
      /// <summary>
      /// True once collaboration status has been set or merged; ClearMsgCollaborationStatus turns
      /// it false again.
      /// </summary>
      public bool HasMsgCollaborationStatus {
        get { return result.hasMsgCollaborationStatus; }
      }
      /// <summary>
      /// Assigning through this property is the same call as SetMsgCollaborationStatus, null check
      /// included.
      /// </summary>
      public global::lanravan.Msg_CollaborationStatus MsgCollaborationStatus {
        get { return result.MsgCollaborationStatus; }
        set { SetMsgCollaborationStatus(value); }
      }
      /// <summary>
      /// Replaces any stored collaboration status by reference; no merging happens on this path.
      /// </summary>
      public Builder SetMsgCollaborationStatus(global::lanravan.Msg_CollaborationStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgCollaborationStatus = true;
        result.msgCollaborationStatus_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build, so a status missing required fields throws instead of being stored.
      /// </summary>
      public Builder SetMsgCollaborationStatus(global::lanravan.Msg_CollaborationStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgCollaborationStatus = true;
        result.msgCollaborationStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into the stored status only when a non-default one is present; otherwise value is
      /// stored as-is.
      /// </summary>
      public Builder MergeMsgCollaborationStatus(global::lanravan.Msg_CollaborationStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgCollaborationStatus &&
            result.msgCollaborationStatus_ != global::lanravan.Msg_CollaborationStatus.DefaultInstance) {
            // BuildPartial skips the required-field check, so this result may be incomplete even
            // where SetMsgCollaborationStatus would have thrown.
            result.msgCollaborationStatus_ = global::lanravan.Msg_CollaborationStatus.CreateBuilder(result.msgCollaborationStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.msgCollaborationStatus_ = value;
        }
        // Presence is raised regardless of which branch ran.
        result.hasMsgCollaborationStatus = true;
        return this;
      }
      /// <summary>
      /// Drops both flag and reference; the next Merge will then store its argument directly.
      /// </summary>
      public Builder ClearMsgCollaborationStatus() {
        PrepareBuilder();
        result.hasMsgCollaborationStatus = false;
        result.msgCollaborationStatus_ = null;
        return this;
      }
      #endregion
      
      #region msg_image_catalog
      /// <summary>
      /// Reads the image catalog presence flag; true after Set or Merge, false after Clear.
      /// </summary>
      public bool HasMsgImageCatalog {
        get { return result.hasMsgImageCatalog; }
      }
      /// <summary>
      /// Property assignment goes through SetMsgImageCatalog and shares its null check.
      /// </summary>
      public global::lanravan.Msg_ImageCatalog MsgImageCatalog {
        get { return result.MsgImageCatalog; }
        set { SetMsgImageCatalog(value); }
      }
      /// <summary>
      /// Stores the given catalog object itself and discards any previous one.
      /// </summary>
      public Builder SetMsgImageCatalog(global::lanravan.Msg_ImageCatalog value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgImageCatalog = true;
        result.msgImageCatalog_ = value;
        return this;
      }
      /// <summary>
      /// A builder argument is built immediately, and an incomplete catalog throws at this point.
      /// </summary>
      public Builder SetMsgImageCatalog(global::lanravan.Msg_ImageCatalog.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgImageCatalog = true;
        result.msgImageCatalog_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Example: if no catalog is present, this stores value unchanged; if one is present, fields
      /// from value are layered over the stored catalog's fields.
      /// </summary>
      public Builder MergeMsgImageCatalog(global::lanravan.Msg_ImageCatalog value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgImageCatalog &&
            result.msgImageCatalog_ != global::lanravan.Msg_ImageCatalog.DefaultInstance) {
            // A new catalog is built from a copy of the stored one, so the previously stored
            // object is left as it was.
            result.msgImageCatalog_ = global::lanravan.Msg_ImageCatalog.CreateBuilder(result.msgImageCatalog_).MergeFrom(value).BuildPartial();
        } else {
          result.msgImageCatalog_ = value;
        }
        result.hasMsgImageCatalog = true;
        return this;
      }
      /// <summary>
      /// Afterwards HasMsgImageCatalog is false and msgImageCatalog_ is null.
      /// </summary>
      public Builder ClearMsgImageCatalog() {
        PrepareBuilder();
        result.hasMsgImageCatalog = false;
        result.msgImageCatalog_ = null;
        return this;
      }
      #endregion
      
      #region msg_image_updated
      /// <summary>
      /// Presence flag of the image-updated slot, maintained only by the Set, Merge and Clear
      /// methods below.
      /// </summary>
      public bool HasMsgImageUpdated {
        get { return result.hasMsgImageUpdated; }
      }
      /// <summary>
      /// Setting the property is SetMsgImageUpdated; null throws.
      /// </summary>
      public global::lanravan.Msg_ImageUpdated MsgImageUpdated {
        get { return result.MsgImageUpdated; }
        set { SetMsgImageUpdated(value); }
      }
      /// <summary>
      /// Plain replacement of the image-updated value by reference.
      /// </summary>
      public Builder SetMsgImageUpdated(global::lanravan.Msg_ImageUpdated value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgImageUpdated = true;
        result.msgImageUpdated_ = value;
        return this;
      }
      /// <summary>
      /// Build throws for an incomplete image-updated message, so nothing partial is stored through
      /// this overload.
      /// </summary>
      public Builder SetMsgImageUpdated(global::lanravan.Msg_ImageUpdated.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgImageUpdated = true;
        result.msgImageUpdated_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as the other slots: combine with a present non-default value, otherwise
      /// adopt value.
      /// </summary>
      public Builder MergeMsgImageUpdated(global::lanravan.Msg_ImageUpdated value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgImageUpdated &&
            result.msgImageUpdated_ != global::lanravan.Msg_ImageUpdated.DefaultInstance) {
            // BuildPartial, not Build, so no required-field check is applied to the merged result.
            result.msgImageUpdated_ = global::lanravan.Msg_ImageUpdated.CreateBuilder(result.msgImageUpdated_).MergeFrom(value).BuildPartial();
        } else {
          result.msgImageUpdated_ = value;
        }
        result.hasMsgImageUpdated = true;
        return this;
      }
      /// <summary>
      /// Resets the slot so a later Merge behaves like a Set.
      /// </summary>
      public Builder ClearMsgImageUpdated() {
        PrepareBuilder();
        result.hasMsgImageUpdated = false;
        result.msgImageUpdated_ = null;
        return this;
      }
      #endregion
      
      #region msg_render_status
      /// <summary>
      /// The slot's type is RenderStatus, not a Msg_ type, but presence is tracked the same way.
      /// </summary>
      public bool HasMsgRenderStatus {
        get { return result.hasMsgRenderStatus; }
      }
      /// <summary>
      /// Assigning routes to SetMsgRenderStatus, so null is rejected.
      /// </summary>
      public global::lanravan.RenderStatus MsgRenderStatus {
        get { return result.MsgRenderStatus; }
        set { SetMsgRenderStatus(value); }
      }
      /// <summary>
      /// Overwrites the stored render status without merging.
      /// </summary>
      public Builder SetMsgRenderStatus(global::lanravan.RenderStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgRenderStatus = true;
        result.msgRenderStatus_ = value;
        return this;
      }
      /// <summary>
      /// Builds the supplied RenderStatus builder now; missing required fields make this throw.
      /// </summary>
      public Builder SetMsgRenderStatus(global::lanravan.RenderStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgRenderStatus = true;
        result.msgRenderStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges when a non-default render status is stored, otherwise stores value as given.
      /// </summary>
      public Builder MergeMsgRenderStatus(global::lanravan.RenderStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgRenderStatus &&
            result.msgRenderStatus_ != global::lanravan.RenderStatus.DefaultInstance) {
            // The stored status is copied into a builder before merging, so the old object is not
            // changed.
            result.msgRenderStatus_ = global::lanravan.RenderStatus.CreateBuilder(result.msgRenderStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.msgRenderStatus_ = value;
        }
        result.hasMsgRenderStatus = true;
        return this;
      }
      /// <summary>
      /// Clears the flag and nulls msgRenderStatus_.
      /// </summary>
      public Builder ClearMsgRenderStatus() {
        PrepareBuilder();
        result.hasMsgRenderStatus = false;
        result.msgRenderStatus_ = null;
        return this;
      }
      #endregion
      
      #region msg_texture_preview_image
      /// <summary>
      /// True only after the texture preview image slot has been set or merged, until it is
      /// cleared.
      /// </summary>
      public bool HasMsgTexturePreviewImage {
        get { return result.hasMsgTexturePreviewImage; }
      }
      /// <summary>
      /// Property assignment is SetMsgTexturePreviewImage, null check included.
      /// </summary>
      public global::lanravan.Msg_TexturePreviewImage MsgTexturePreviewImage {
        get { return result.MsgTexturePreviewImage; }
        set { SetMsgTexturePreviewImage(value); }
      }
      /// <summary>
      /// Stores the preview image object itself by reference.
      /// </summary>
      public Builder SetMsgTexturePreviewImage(global::lanravan.Msg_TexturePreviewImage value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgTexturePreviewImage = true;
        result.msgTexturePreviewImage_ = value;
        return this;
      }
      /// <summary>
      /// Build enforces required fields here; MergeMsgTexturePreviewImage does not.
      /// </summary>
      public Builder SetMsgTexturePreviewImage(global::lanravan.Msg_TexturePreviewImage.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgTexturePreviewImage = true;
        result.msgTexturePreviewImage_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Falls back to a plain store when the slot is empty or holds DefaultInstance.
      /// </summary>
      public Builder MergeMsgTexturePreviewImage(global::lanravan.Msg_TexturePreviewImage value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgTexturePreviewImage &&
            result.msgTexturePreviewImage_ != global::lanravan.Msg_TexturePreviewImage.DefaultInstance) {
            result.msgTexturePreviewImage_ = global::lanravan.Msg_TexturePreviewImage.CreateBuilder(result.msgTexturePreviewImage_).MergeFrom(value).BuildPartial();
        } else {
          result.msgTexturePreviewImage_ = value;
        }
        result.hasMsgTexturePreviewImage = true;
        return this;
      }
      /// <summary>
      /// Null field and false flag leave the slot as if it had never been set.
      /// </summary>
      public Builder ClearMsgTexturePreviewImage() {
        PrepareBuilder();
        result.hasMsgTexturePreviewImage = false;
        result.msgTexturePreviewImage_ = null;
        return this;
      }
      #endregion
      
      #region msg_scene_graph_diffs
      /// <summary>
      /// Presence of the scene-graph-diffs payload as recorded on result.
      /// </summary>
      public bool HasMsgSceneGraphDiffs {
        get { return result.hasMsgSceneGraphDiffs; }
      }
      /// <summary>
      /// Goes through SetMsgSceneGraphDiffs on assignment, so null throws.
      /// </summary>
      public global::lanravan.Msg_SceneGraphDiffs MsgSceneGraphDiffs {
        get { return result.MsgSceneGraphDiffs; }
        set { SetMsgSceneGraphDiffs(value); }
      }
      /// <summary>
      /// Replaces any stored diffs outright; to combine with existing diffs, use
      /// MergeMsgSceneGraphDiffs.
      /// </summary>
      public Builder SetMsgSceneGraphDiffs(global::lanravan.Msg_SceneGraphDiffs value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgSceneGraphDiffs = true;
        result.msgSceneGraphDiffs_ = value;
        return this;
      }
      /// <summary>
      /// The builder is built now, so a later edit to it does not reach the stored diffs.
      /// </summary>
      public Builder SetMsgSceneGraphDiffs(global::lanravan.Msg_SceneGraphDiffs.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgSceneGraphDiffs = true;
        result.msgSceneGraphDiffs_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Repeated fields in value are appended to those of the stored diffs rather than replacing
      /// them.
      /// </summary>
      public Builder MergeMsgSceneGraphDiffs(global::lanravan.Msg_SceneGraphDiffs value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgSceneGraphDiffs &&
            result.msgSceneGraphDiffs_ != global::lanravan.Msg_SceneGraphDiffs.DefaultInstance) {
            result.msgSceneGraphDiffs_ = global::lanravan.Msg_SceneGraphDiffs.CreateBuilder(result.msgSceneGraphDiffs_).MergeFrom(value).BuildPartial();
        } else {
          result.msgSceneGraphDiffs_ = value;
        }
        result.hasMsgSceneGraphDiffs = true;
        return this;
      }
      /// <summary>
      /// Clears the diffs slot; HasMsgSceneGraphDiffs then reports false.
      /// </summary>
      public Builder ClearMsgSceneGraphDiffs() {
        PrepareBuilder();
        result.hasMsgSceneGraphDiffs = false;
        result.msgSceneGraphDiffs_ = null;
        return this;
      }
      #endregion
      
      #region msg_revit_plugin
      /// <summary>
      /// Presence flag of the MsgRevitPlugin slot.
      /// </summary>
      public bool HasMsgRevitPlugin {
        get { return result.hasMsgRevitPlugin; }
      }
      /// <summary>
      /// Assigning calls SetMsgRevitPlugin; null throws.
      /// </summary>
      public global::lanravan.Msg_RevitPlugin MsgRevitPlugin {
        get { return result.MsgRevitPlugin; }
        set { SetMsgRevitPlugin(value); }
      }
      /// <summary>
      /// Plain replacement by reference.
      /// </summary>
      public Builder SetMsgRevitPlugin(global::lanravan.Msg_RevitPlugin value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgRevitPlugin = true;
        result.msgRevitPlugin_ = value;
        return this;
      }
      /// <summary>
      /// Build throws if the plugin message lacks required fields.
      /// </summary>
      public Builder SetMsgRevitPlugin(global::lanravan.Msg_RevitPlugin.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgRevitPlugin = true;
        result.msgRevitPlugin_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into a present non-default plugin message, otherwise stores value.
      /// </summary>
      public Builder MergeMsgRevitPlugin(global::lanravan.Msg_RevitPlugin value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgRevitPlugin &&
            result.msgRevitPlugin_ != global::lanravan.Msg_RevitPlugin.DefaultInstance) {
            result.msgRevitPlugin_ = global::lanravan.Msg_RevitPlugin.CreateBuilder(result.msgRevitPlugin_).MergeFrom(value).BuildPartial();
        } else {
          result.msgRevitPlugin_ = value;
        }
        result.hasMsgRevitPlugin = true;
        return this;
      }
      /// <summary>
      /// Resets the plugin slot to absent.
      /// </summary>
      public Builder ClearMsgRevitPlugin() {
        PrepareBuilder();
        result.hasMsgRevitPlugin = false;
        result.msgRevitPlugin_ = null;
        return this;
      }
      #endregion
      
      #region msg_scene_graph
      /// <summary>
      /// Presence of the full scene graph payload, tracked separately from the scene graph diffs
      /// slot.
      /// </summary>
      public bool HasMsgSceneGraph {
        get { return result.hasMsgSceneGraph; }
      }
      /// <summary>
      /// Property assignment is SetMsgSceneGraph; null throws.
      /// </summary>
      public global::lanravan.Msg_SceneGraph MsgSceneGraph {
        get { return result.MsgSceneGraph; }
        set { SetMsgSceneGraph(value); }
      }
      /// <summary>
      /// Stores the scene graph object itself, replacing any earlier one.
      /// </summary>
      public Builder SetMsgSceneGraph(global::lanravan.Msg_SceneGraph value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgSceneGraph = true;
        result.msgSceneGraph_ = value;
        return this;
      }
      /// <summary>
      /// The scene graph builder is built here, with its required-field check.
      /// </summary>
      public Builder SetMsgSceneGraph(global::lanravan.Msg_SceneGraph.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgSceneGraph = true;
        result.msgSceneGraph_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default graph is stored, the result is a new graph combining it with value;
      /// repeated content is appended.
      /// </summary>
      public Builder MergeMsgSceneGraph(global::lanravan.Msg_SceneGraph value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgSceneGraph &&
            result.msgSceneGraph_ != global::lanravan.Msg_SceneGraph.DefaultInstance) {
            result.msgSceneGraph_ = global::lanravan.Msg_SceneGraph.CreateBuilder(result.msgSceneGraph_).MergeFrom(value).BuildPartial();
        } else {
          result.msgSceneGraph_ = value;
        }
        result.hasMsgSceneGraph = true;
        return this;
      }
      /// <summary>
      /// Drops the stored scene graph reference and flag.
      /// </summary>
      public Builder ClearMsgSceneGraph() {
        PrepareBuilder();
        result.hasMsgSceneGraph = false;
        result.msgSceneGraph_ = null;
        return this;
      }
      #endregion
      
      #region msg_render_request
      /// <summary>
      /// True after a render request is set or merged; cleared by ClearMsgRenderRequest.
      /// </summary>
      public bool HasMsgRenderRequest {
        get { return result.hasMsgRenderRequest; }
      }
      /// <summary>
      /// Assignment routes through SetMsgRenderRequest and its null check.
      /// </summary>
      public global::lanravan.Msg_RenderRequest MsgRenderRequest {
        get { return result.MsgRenderRequest; }
        set { SetMsgRenderRequest(value); }
      }
      /// <summary>
      /// Replaces the stored render request by reference.
      /// </summary>
      public Builder SetMsgRenderRequest(global::lanravan.Msg_RenderRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgRenderRequest = true;
        result.msgRenderRequest_ = value;
        return this;
      }
      /// <summary>
      /// Build throws for an incomplete render request.
      /// </summary>
      public Builder SetMsgRenderRequest(global::lanravan.Msg_RenderRequest.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgRenderRequest = true;
        result.msgRenderRequest_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Adopts value directly if the slot is empty or holds DefaultInstance; otherwise merges.
      /// </summary>
      public Builder MergeMsgRenderRequest(global::lanravan.Msg_RenderRequest value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgRenderRequest &&
            result.msgRenderRequest_ != global::lanravan.Msg_RenderRequest.DefaultInstance) {
            result.msgRenderRequest_ = global::lanravan.Msg_RenderRequest.CreateBuilder(result.msgRenderRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.msgRenderRequest_ = value;
        }
        result.hasMsgRenderRequest = true;
        return this;
      }
      /// <summary>
      /// Resets the render request slot.
      /// </summary>
      public Builder ClearMsgRenderRequest() {
        PrepareBuilder();
        result.hasMsgRenderRequest = false;
        result.msgRenderRequest_ = null;
        return this;
      }
      #endregion
      
      #region msg_proxy_object_catalog
      /// <summary>
      /// Presence flag for the proxy object catalog slot.
      /// </summary>
      public bool HasMsgProxyObjectCatalog {
        get { return result.hasMsgProxyObjectCatalog; }
      }
      /// <summary>
      /// Assigning calls SetMsgProxyObjectCatalog; null is rejected.
      /// </summary>
      public global::lanravan.Msg_ProxyObjectCatalog MsgProxyObjectCatalog {
        get { return result.MsgProxyObjectCatalog; }
        set { SetMsgProxyObjectCatalog(value); }
      }
      /// <summary>
      /// Stores the catalog by reference without merging.
      /// </summary>
      public Builder SetMsgProxyObjectCatalog(global::lanravan.Msg_ProxyObjectCatalog value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgProxyObjectCatalog = true;
        result.msgProxyObjectCatalog_ = value;
        return this;
      }
      /// <summary>
      /// Builds the catalog builder now, so required fields are enforced.
      /// </summary>
      public Builder SetMsgProxyObjectCatalog(global::lanravan.Msg_ProxyObjectCatalog.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgProxyObjectCatalog = true;
        result.msgProxyObjectCatalog_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into the stored catalog only when it is present and not DefaultInstance.
      /// </summary>
      public Builder MergeMsgProxyObjectCatalog(global::lanravan.Msg_ProxyObjectCatalog value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgProxyObjectCatalog &&
            result.msgProxyObjectCatalog_ != global::lanravan.Msg_ProxyObjectCatalog.DefaultInstance) {
            result.msgProxyObjectCatalog_ = global::lanravan.Msg_ProxyObjectCatalog.CreateBuilder(result.msgProxyObjectCatalog_).MergeFrom(value).BuildPartial();
        } else {
          result.msgProxyObjectCatalog_ = value;
        }
        result.hasMsgProxyObjectCatalog = true;
        return this;
      }
      /// <summary>
      /// Nulls the field and lowers the flag.
      /// </summary>
      public Builder ClearMsgProxyObjectCatalog() {
        PrepareBuilder();
        result.hasMsgProxyObjectCatalog = false;
        result.msgProxyObjectCatalog_ = null;
        return this;
      }
      #endregion
      
      #region msg_render_request_reply
      /// <summary>
      /// Presence of a render request reply, independent of the render request slot itself.
      /// </summary>
      public bool HasMsgRenderRequestReply {
        get { return result.hasMsgRenderRequestReply; }
      }
      /// <summary>
      /// Setting the property is SetMsgRenderRequestReply; null throws.
      /// </summary>
      public global::lanravan.Msg_RenderRequestReply MsgRenderRequestReply {
        get { return result.MsgRenderRequestReply; }
        set { SetMsgRenderRequestReply(value); }
      }
      /// <summary>
      /// Overwrites any stored reply by reference.
      /// </summary>
      public Builder SetMsgRenderRequestReply(global::lanravan.Msg_RenderRequestReply value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgRenderRequestReply = true;
        result.msgRenderRequestReply_ = value;
        return this;
      }
      /// <summary>
      /// Build throws for an incomplete reply.
      /// </summary>
      public Builder SetMsgRenderRequestReply(global::lanravan.Msg_RenderRequestReply.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgRenderRequestReply = true;
        result.msgRenderRequestReply_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges with an existing non-default reply, otherwise stores value as given.
      /// </summary>
      public Builder MergeMsgRenderRequestReply(global::lanravan.Msg_RenderRequestReply value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgRenderRequestReply &&
            result.msgRenderRequestReply_ != global::lanravan.Msg_RenderRequestReply.DefaultInstance) {
            result.msgRenderRequestReply_ = global::lanravan.Msg_RenderRequestReply.CreateBuilder(result.msgRenderRequestReply_).MergeFrom(value).BuildPartial();
        } else {
          result.msgRenderRequestReply_ = value;
        }
        result.hasMsgRenderRequestReply = true;
        return this;
      }
      /// <summary>
      /// Clears the reply slot.
      /// </summary>
      public Builder ClearMsgRenderRequestReply() {
        PrepareBuilder();
        result.hasMsgRenderRequestReply = false;
        result.msgRenderRequestReply_ = null;
        return this;
      }
      #endregion
      
      #region msg_select_object
      /// <summary>
      /// Presence flag of the object selection slot.
      /// </summary>
      public bool HasMsgSelectObject {
        get { return result.hasMsgSelectObject; }
      }
      /// <summary>
      /// Assignment routes to SetMsgSelectObject and its null check.
      /// </summary>
      public global::lanravan.Msg_SelectObject MsgSelectObject {
        get { return result.MsgSelectObject; }
        set { SetMsgSelectObject(value); }
      }
      /// <summary>
      /// Replaces the stored selection message by reference.
      /// </summary>
      public Builder SetMsgSelectObject(global::lanravan.Msg_SelectObject value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgSelectObject = true;
        result.msgSelectObject_ = value;
        return this;
      }
      /// <summary>
      /// Build enforces required fields before the selection is stored.
      /// </summary>
      public Builder SetMsgSelectObject(global::lanravan.Msg_SelectObject.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgSelectObject = true;
        result.msgSelectObject_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A fresh merged selection replaces the stored one when a non-default selection is present.
      /// </summary>
      public Builder MergeMsgSelectObject(global::lanravan.Msg_SelectObject value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgSelectObject &&
            result.msgSelectObject_ != global::lanravan.Msg_SelectObject.DefaultInstance) {
            result.msgSelectObject_ = global::lanravan.Msg_SelectObject.CreateBuilder(result.msgSelectObject_).MergeFrom(value).BuildPartial();
        } else {
          result.msgSelectObject_ = value;
        }
        result.hasMsgSelectObject = true;
        return this;
      }
      /// <summary>
      /// Resets the selection slot to absent.
      /// </summary>
      public Builder ClearMsgSelectObject() {
        PrepareBuilder();
        result.hasMsgSelectObject = false;
        result.msgSelectObject_ = null;
        return this;
      }
      #endregion
      
      #region msg_view_dependent_strokes
      /// <summary>
      /// Presence flag of the view-dependent strokes slot.
      /// </summary>
      public bool HasMsgViewDependentStrokes {
        get { return result.hasMsgViewDependentStrokes; }
      }
      /// <summary>
      /// Property assignment calls SetMsgViewDependentStrokes; null throws.
      /// </summary>
      public global::lanravan.Msg_ViewDependentStrokes MsgViewDependentStrokes {
        get { return result.MsgViewDependentStrokes; }
        set { SetMsgViewDependentStrokes(value); }
      }
      /// <summary>
      /// Stores the strokes message by reference, replacing any earlier one.
      /// </summary>
      public Builder SetMsgViewDependentStrokes(global::lanravan.Msg_ViewDependentStrokes value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgViewDependentStrokes = true;
        result.msgViewDependentStrokes_ = value;
        return this;
      }
      /// <summary>
      /// Builds the strokes builder now, so incomplete strokes throw here.
      /// </summary>
      public Builder SetMsgViewDependentStrokes(global::lanravan.Msg_ViewDependentStrokes.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMsgViewDependentStrokes = true;
        result.msgViewDependentStrokes_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Repeated stroke data in value is appended to the stored message's, per protobuf merge
      /// rules.
      /// </summary>
      public Builder MergeMsgViewDependentStrokes(global::lanravan.Msg_ViewDependentStrokes value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMsgViewDependentStrokes &&
            result.msgViewDependentStrokes_ != global::lanravan.Msg_ViewDependentStrokes.DefaultInstance) {
            result.msgViewDependentStrokes_ = global::lanravan.Msg_ViewDependentStrokes.CreateBuilder(result.msgViewDependentStrokes_).MergeFrom(value).BuildPartial();
        } else {
          result.msgViewDependentStrokes_ = value;
        }
        result.hasMsgViewDependentStrokes = true;
        return this;
      }
      /// <summary>
      /// Drops the strokes reference and flag.
      /// </summary>
      public Builder ClearMsgViewDependentStrokes() {
        PrepareBuilder();
        result.hasMsgViewDependentStrokes = false;
        result.msgViewDependentStrokes_ = null;
        return this;
      }
      #endregion
      
      #region msg_object_center_image_xy
      /// <summary>
      /// Reads the presence flag for the object center image xy slot on result; this builder
      /// declares no other member for that slot.
      /// </summary>
      public bool HasMsgObjectCenterImageXy {
        get { return result.hasMsgObjectCenterImageXy; }
      }
      #endregion
      
    }
  }
}
