/*
 * Placement transform for a model stream: three moves, three rotations and a uniform scale. The
 * values are stored as doubles (D suffix), with matching read-only string views (T suffix) for
 * display. The defaults form the identity: zero moves and rotations, and scale 1.
 */
namespace ExportUI.Base
{
    public class Translate
    {
        public Translate()
        {
            MoveXD = 0;
            MoveYD = 0;
            MoveZD = 0;
            RotateXD = 0;
            RotateYD = 0;
            RotateZD = 0;
            ScaleD = 1;
        }

        public double MoveXD { get; set; }
        public double MoveYD { get; set; }
        public double MoveZD { get; set; }
        public double RotateXD { get; set; }
        public double RotateYD { get; set; }
        public double RotateZD { get; set; }
        public double ScaleD { get; set; }

        public string MoveXT { get { return format(MoveXD); } }
        public string MoveYT { get { return format(MoveYD); } }
        public string MoveZT { get { return format(MoveZD); } }
        public string RotateXT { get { return format(RotateXD); } }
        public string RotateYT { get { return format(RotateYD); } }
        public string RotateZT { get { return format(RotateZD); } }
        public string ScaleT { get { return format(ScaleD); } }

        /// <summary>
        /// Uses current-culture ToString, so 1.5 shows as "1,5" where the decimal separator is a
        /// comma.
        /// </summary>
        private string format(double d)
        {
            return d.ToString();
        }

        /// <summary>
        /// Returns a new identity instance on each call, so a caller can change it without
        /// affecting others. It is never reference-equal to another instance, so compare with
        /// Equals.
        /// </summary>
        public static Translate Empty
        {
            get
            {
                return new Translate();
            }
        }

        /// <summary>
        /// Exact == on all seven doubles, so 0.1+0.2 against 0.3 counts as different.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is Translate))
                return false;

            Translate t = obj as Translate;
            return (
                this.MoveXD == t.MoveXD &&
                this.MoveYD == t.MoveYD &&
                this.MoveZD == t.MoveZD &&
                this.RotateXD == t.RotateXD &&
                this.RotateYD == t.RotateYD &&
                this.RotateZD == t.RotateZD &&
                this.ScaleD == t.ScaleD
                );
        }
    }
}
