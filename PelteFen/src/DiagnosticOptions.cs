/*
 * Holds the settings for drawing normals as a diagnostic: whether they show, a scale factor and a
 * material name, all settable. AllOff keeps the defaults (hidden, scale 1, material "default") and
 * DiagnoseNormals shows them at scale 5. Both presets are shared instances whose properties can
 * still be set, so changing one affects every holder of it.
 */
namespace PelteFen
{
    public class DiagnosticOptions
    {
        public static readonly DiagnosticOptions AllOff = new DiagnosticOptions();
        public static readonly DiagnosticOptions DiagnoseNormals = new DiagnosticOptions(true, 5, "default");

        private bool showNormals = false;
        private double normalScale = 1.0;
        private string normalMaterialName = "default";

        public DiagnosticOptions()
        {

        }

        public DiagnosticOptions(bool showNormals, double normalScale, string normalMaterialName)
        {
            this.showNormals = showNormals;
            this.normalScale = normalScale;
            this.normalMaterialName = normalMaterialName;
        }

        
        public bool ShowNormals
        {
            get { return this.showNormals; }
            set { this.showNormals = value; }
        }

        public double NormalScale
        {
            get { return this.normalScale; }
            set { this.normalScale = value; }
        }

        public string NormalMaterialName
        {
            get { return this.normalMaterialName; }
            set { this.normalMaterialName = value; }
        }
    }
}
