/*
 * Builds a Message envelope that carries a nested Msg_RevitPlugin, writes it to a memory stream,
 * parses it back, and checks each field and then the whole message for equality. The builder fills
 * only some optional fields, so the test also checks that the ones left unset read as absent or
 * false after the round trip.
 */
using System.IO;
using System.Linq;
using lanravan;
using Xunit;
using Guid = System.Guid;

namespace LanravanTests
{
    public class MessageRoundTripTests
    {
        /// <summary>
        /// Random, but set once per class load and compared only with themselves, so any value
        /// works.
        /// </summary>
        private static readonly Guid SessionId = Guid.NewGuid();
        private static readonly Guid UserId = Guid.NewGuid();
        private static readonly Guid ProjectId = Guid.NewGuid();

        /// <summary>
        /// The host project's version reuses the project id, and its sequence ids are the user then
        /// the session.
        /// </summary>
        private static Message BuildEnvelope()
        {
            Msg_RevitPlugin plugin = Msg_RevitPlugin.CreateBuilder()
                .SetSubtype(Msg_RevitPlugin.Types.Subtype.RequestViewerCachePathReply)
                .SetCachePath("/tmp/veo cache")
                .SetUser(User.CreateBuilder().SetUserId(lanravan.Guid.Convert(UserId)).SetFirmId(lanravan.Guid.Convert(Guid.Empty)).SetUserName("ann").SetIsAdmin(true))
                .SetHostProject(Project.CreateBuilder().SetId(lanravan.Guid.Convert(ProjectId)).SetVersion(lanravan.Guid.Convert(ProjectId))
                    .AddSequenceId(lanravan.Guid.Convert(UserId)).AddSequenceId(lanravan.Guid.Convert(SessionId)))
                .Build();
            return Message.CreateBuilder()
                .SetType(Message.Types.MessageType.MSG_REVIT_PLUGIN)
                .SetMessageId(lanravan.Guid.Convert(Guid.NewGuid()))
                .SetSessionId(lanravan.Guid.Convert(SessionId))
                .SetSequenceNum(7)
                .SetMsgRevitPlugin(plugin)
                .Build();
        }

        [Fact]
        public void NestedMessageSurvivesSerializeAndParse()
        {
            Message sent = BuildEnvelope();
            MemoryStream stream = new MemoryStream();
            sent.WriteTo(stream);
            // SerializedSize must match the number of bytes actually written.
            Assert.Equal(sent.SerializedSize, (int)stream.Length);

            // Parsed from a new stream over the bytes, since the written stream's position is at
            // its end.
            Message received = Message.ParseFrom(new MemoryStream(stream.ToArray()));

            Assert.Equal(Message.Types.MessageType.MSG_REVIT_PLUGIN, received.Type);
            Assert.Equal(SessionId, lanravan.Guid.Convert(received.SessionId));
            Assert.Equal(7u, received.SequenceNum);
            // No reply-to id was set, so none must appear after parsing.
            Assert.False(received.HasReplyToMessageId);
            Msg_RevitPlugin plugin = received.MsgRevitPlugin;
            Assert.Equal(Msg_RevitPlugin.Types.Subtype.RequestViewerCachePathReply, plugin.Subtype);
            Assert.Equal("/tmp/veo cache", plugin.CachePath);
            Assert.Equal(UserId, lanravan.Guid.Convert(plugin.User.UserId));
            Assert.Equal("ann", plugin.User.UserName);
            Assert.True(plugin.User.IsAdmin);
            // IsReadOnly was never set and must read as false.
            Assert.False(plugin.User.IsReadOnly);
            // The repeated field keeps its order: user first, then session.
            Assert.Equal(new[] { UserId, SessionId }, plugin.HostProject.SequenceIdList.Select(lanravan.Guid.Convert));
            // Equality over the whole message catches any field the checks above missed.
            Assert.Equal(sent, received);
        }
    }
}
