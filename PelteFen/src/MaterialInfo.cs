using System;

namespace PelteFen
{
    /// <summary>
    /// Names the material a set of uv coordinates is meant for.
    /// </summary>
    [Serializable]
    public class MaterialInfo
    {
        public static readonly MaterialInfo DEFAULT = new MaterialInfo(Guid.Empty, "Default");

        public MaterialInfo(Guid guid, string name)
        {
            Guid = guid;
            Name = name;
        }

        public Guid Guid { get; private set; }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Parameters handed to an IUVGeneratorPlugin for one uv mapping.
    /// </summary>
    [Serializable]
    public class UVMappingParameters
    {
    }
}
