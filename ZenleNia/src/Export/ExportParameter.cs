namespace ZenleNia.Export
{
    /// <summary>
    /// One parameter of a category as the export settings give it (lanravan.ParameterSet): whether its
    /// value is exported as an object property, whether it becomes a tag, and the tag's name if not the
    /// parameter's. Not in namespace ZenleNia, where it would hide the export UI's ExportParameter.
    /// </summary>
    public class ExportParameter
    {
        public string Name { get; set; }
        public bool ExportProp { get; set; }
        public bool CreateTag { get; set; }
        public string TagAlias { get; set; }
    }
}
