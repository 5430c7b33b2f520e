using System;

namespace PelteFen
{
    /// <summary>
    /// The signed-in user the persistence managers and the viewer act for;
    /// lanravan.User is its serialized form.
    /// </summary>
    [Serializable]
    public class User
    {
        public User()
        {
            UserId = Guid.Empty;
            FirmId = Guid.Empty;
            UserName = "";
        }

        public Guid UserId { get; set; }

        public Guid FirmId { get; set; }

        public string UserName { get; set; }

        public bool IsAdmin { get; set; }

        public bool IsReadOnly { get; set; }

        /// <summary>
        /// The user's display settings from the cache (ExportUI reads the display units); null when
        /// none are stored.
        /// </summary>
        public lanravan.UserSettings settings;

        public lanravan.User ToProtoBuf()
        {
            lanravan.User.Builder builder = lanravan.User.CreateBuilder();
            builder.UserId = lanravan.Guid.Convert(UserId);
            builder.FirmId = lanravan.Guid.Convert(FirmId);
            builder.UserName = UserName ?? "";
            builder.IsAdmin = IsAdmin;
            builder.IsReadOnly = IsReadOnly;
            return builder.Build();
        }

        public void FromProtoBuf(lanravan.User pb)
        {
            UserId = lanravan.Guid.Convert(pb.UserId);
            FirmId = lanravan.Guid.Convert(pb.FirmId);
            UserName = pb.UserName;
            IsAdmin = pb.IsAdmin;
            IsReadOnly = pb.IsReadOnly;
        }
    }
}
