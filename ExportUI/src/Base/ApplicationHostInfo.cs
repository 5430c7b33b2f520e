/*
 * Plain holder for the host application's name, its EnumApplicationHostType and two version
 * strings.
 */
namespace ExportUI.Base
{
    public class ApplicationHostInfo
    {
        public string HostApplication;
        public EnumApplicationHostType HostApplicationType;
        public string HostApplicationVersion;
        public string HostApplicationVersionNumber;
    }
}
