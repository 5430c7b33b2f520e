/*
 * Edits the move, rotate and scale applied to the selected model stream on export, plus whether
 * lines are included. The constructor picks the stream from the shared tree view model and loads a
 * baseline from the scene graph export settings, with this session's edits on top. It then
 * fills the text boxes in display units and degrees. OK parses the boxes back to meters and
 * radians, turns them into a change relative to that baseline, and stores it and the line choice
 * on the stream's view model. Every exit path runs through the Closing handler, which hands
 * _dialogResult back to the caller as DialogResult.
 */
using log4net;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using lanravan;
using ExportUI.Base;
using ExportUI.Interop;
using PelteFen;
using Vector3 = PelteFen.Vector3;
using ExportUI.ViewModels;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for MSTransformWindow.xaml
    /// </summary>
    public partial class MSTransformWindow : Window
    {
        public VEOExportUI ExportUI { get; set; }

        /// <summary>
        /// Meters in one foot; both unit helpers divide or multiply by it, so 10 ft becomes 3.048 m
        /// and 3.048 m becomes 10 ft.
        /// </summary>
        private const double METERS_PER_FOOT = 0.3048;

        // Taking the units of the PM/RALDEVAN 
        private bool _usingMetric = true;
        /// <summary>
        /// Read-only view of the unit choice, which defaults to metric and is only overwritten in
        /// the constructor when the user's settings exist.
        /// </summary>
        internal bool UsingMetric
        {
            get { return _usingMetric; }
        }

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stays null when no model stream is selected and none can be picked by default;
        /// ResetControlStatus then disables every editing control.
        /// </summary>
        private ModelStreamLinkTreeViewItem itemVM = null;
        /// <summary>
        /// Export settings read from the stream's scene graph root; null when there are none, which
        /// changes how the line check box is filled and how OK records it.
        /// </summary>
        private SceneGraphExportSettings sgex = null;

        // The translate parameters when this window first open
        private Translate originalTranslate = new Translate();

        public MSTransformWindow()
        {
            // Initialize components (almost all GUI is handled in the XAML file.
            InitializeComponent();

            // Check the UserSettings from the PM to determine the current display settings used for units.
            if (Interop.VEOInterop.Instance.VeoUser.settings != null)
            {
                // Any display setting other than metric switches the window to feet; with no
                // settings the metric default stays.
                _usingMetric = (Interop.VEOInterop.Instance.VeoUser.settings.DisplayUnits == lanravan.UserSettings.Types.DisplayUnits.METRIC);
            }

            Translate t = new Translate();
            ModelStreamTreeViewModel msTree = VEOExportUI.ExportTabVM.ModelStreamTreeVM;
            // The current selection is used first; otherwise SelectDefaultModelStream is asked to
            // choose one, and its true result means SelectedModelStream can now be read.
            if (msTree.SelectedModelStream != null || msTree.SelectDefaultModelStream())              
            {
                itemVM = msTree.SelectedModelStream;
            }

            if (itemVM != null)
            {
                sgex = itemVM.GetSGExportSettingsFromSceneGraphRootNode();
                logger.Debug("try to load translate info from previous");
                //pull translate data from scene graph
                if (sgex != null)
                {
                    logger.Debug("getting translate");
                    t.ScaleD = sgex.ModelScale;
                    // the settings hold the rotation in degrees
                    Vector3 rot = Vector3.FromProtoBuf(sgex.ModelRotation);
                    t.RotateXD = degreesToRadians(rot.X);
                    t.RotateYD = degreesToRadians(rot.Y);
                    t.RotateZD = degreesToRadians(rot.Z);
                    Vector3 offset = Vector3.FromProtoBuf(sgex.ModelOffset);
                    t.MoveXD = offset.X;
                    t.MoveYD = offset.Y;
                    t.MoveZD = offset.Z;
                    logger.Debug("translate got");
                    // Only this branch records a baseline; without saved settings
                    // originalTranslate keeps the value it was created with, and OK subtracts
                    // whatever is held here.
                    originalTranslate = t;
                }   
                // A translate already set in this session is a change on top of that baseline, so
                // the boxes show the two together.
                if (itemVM.IsTranslateSet)
                {
                    logger.Debug("translate has been changed in this session");
                    Translate change = itemVM.NewTranslate;
                    t = new Translate
                    {
                        MoveXD = originalTranslate.MoveXD + change.MoveXD, MoveYD = originalTranslate.MoveYD + change.MoveYD, MoveZD = originalTranslate.MoveZD + change.MoveZD,
                        RotateXD = originalTranslate.RotateXD + change.RotateXD, RotateYD = originalTranslate.RotateYD + change.RotateYD, RotateZD = originalTranslate.RotateZD + change.RotateZD,
                        ScaleD = originalTranslate.ScaleD * change.ScaleD
                    };
                }
       
                // Line export takes the choice made this session, else the stored setting, else
                // unchecked.
                if (itemVM.IsAcadLineSet)
                {
                    checkBoxIncludeLines.IsChecked = itemVM.IsAcadLineChecked;
                }
                else if (sgex != null)
                {
                    checkBoxIncludeLines.IsChecked = sgex.ExportAcadLines;
                }
                else
                {
                    checkBoxIncludeLines.IsChecked = false;
                }
            }

            // Display Move values in feet if necessary.
            double dispX = System.Convert.ToDouble(t.MoveXT);
            double dispY = System.Convert.ToDouble(t.MoveYT);
            double dispZ = System.Convert.ToDouble(t.MoveZT);
            // Values are kept in meters and only converted for display, so 3.048 m shows as 10 in
            // imperial mode.
            if (!_usingMetric)
            {
                dispX = MetersToFeet(dispX);
                dispY = MetersToFeet(dispY);
                dispZ = MetersToFeet(dispZ);
            }
            this.textBoxMoveX.Text = dispX.ToString();
            this.textBoxMoveY.Text = dispY.ToString();
            this.textBoxMoveZ.Text = dispZ.ToString();
            // Rotations are held in radians and shown in degrees, so π/2 appears as 90.
            this.textBoxRotateX.Text = radiansToDegrees(System.Convert.ToDouble(t.RotateXT)).ToString();
            this.textBoxRotateY.Text = radiansToDegrees(System.Convert.ToDouble(t.RotateYT)).ToString();
            this.textBoxRotateZ.Text = radiansToDegrees(System.Convert.ToDouble(t.RotateZT)).ToString();
            this.textBoxScale.Text = t.ScaleT;

            // Hooking Closing here means a title-bar close also passes _dialogResult, still false,
            // back as the dialog result.
            Closing += MSTransformWindowClosing;

            // Must run after itemVM and originalTranslate are set, because it reads both.
            ResetControlStatus();
        }

        internal void ResetControlStatus()
        {
            // Only the move label depends on units; the rotate and scale labels are fixed in the
            // markup.
            string units = (_usingMetric) ? "meters" : "feet";
            this.TranslateLabel.Text = "Move (" + units + "): ";

            // With no stream, Link is the only enabled control and everything that edits a stream
            // is disabled.
            if (itemVM == null)       // no model stream selected
            {
                this.buttonLink.IsEnabled = true;
                buttonRename.IsEnabled = false;
                buttonReset.IsEnabled = false;
                checkBoxIncludeLines.IsEnabled = false;
                textBoxMoveX.IsEnabled = false;
                textBoxMoveY.IsEnabled = false;
                textBoxMoveZ.IsEnabled = false;
                textBoxRotateX.IsEnabled = false;
                textBoxRotateY.IsEnabled = false;
                textBoxRotateZ.IsEnabled = false;
                textBoxScale.IsEnabled = false;
            }
            else
            {
                // Link and Rename are only offered for a stream flagged IsNew; existing streams
                // get neither.
                if (itemVM.IsNew)     // new model stream
                {
                    this.buttonLink.IsEnabled = true;
                    this.buttonRename.IsEnabled = true;
                }
                else       // not a new model stream
                {
                    this.buttonLink.IsEnabled = false;
                    this.buttonRename.IsEnabled = false;
                }

                // Reset is enabled when the baseline differs from Translate.Empty.
                if (this.originalTranslate != Translate.Empty)
                {
                    this.buttonReset.IsEnabled = true;
                }
                else
                {
                    this.buttonReset.IsEnabled = false;
                }
            }
        }

        private void doExit()
        {
        }

        /// <summary>
        /// Copies the flag into DialogResult, which becomes the value ShowDialog returns to the
        /// caller.
        /// </summary>
        private void MSTransformWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            logger.Debug("MSTransformWindow closing");
            
            // set dialog result to DialogResult so that the calling window can read it.
            this.DialogResult = _dialogResult;
        }

        /// <summary>
        /// Set to true only after OK has validated and stored everything; every other path leaves
        /// it false or sets it false.
        /// </summary>
        private bool _dialogResult = false;

        private void checkBoxIncludeLines_Checked(object sender, RoutedEventArgs e)
        {
        }

        // OK button event
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked OK button");

            // check new translate
            double moveX;
            double moveY;
            double moveZ;
            // Each group of three boxes is parsed as a whole; the first group that fails shows a
            // warning and returns without closing, so the user can correct the box and press OK
            // again.
            if (!double.TryParse(this.textBoxMoveX.Text, out moveX) ||
                !double.TryParse(this.textBoxMoveY.Text, out moveY) ||
                !double.TryParse(this.textBoxMoveZ.Text, out moveZ))
            {
                MessageBox.Show(ExportUIUtil.GenerateTranslateWarning("Move"), ExportUIUtil.CAPTION_EXPORTER);
                _dialogResult = false;
                return;
            }

            double radRotateX;
            double radRotateY;
            double radRotateZ;
            if (!double.TryParse(this.textBoxRotateX.Text, out radRotateX) ||
                !double.TryParse(this.textBoxRotateY.Text, out radRotateY) ||
                !double.TryParse(this.textBoxRotateZ.Text, out radRotateZ))
            {
                MessageBox.Show(ExportUIUtil.GenerateTranslateWarning("Rotate"), ExportUIUtil.CAPTION_EXPORTER);
                _dialogResult = false;
                return;
            }

            // An empty scale box counts as 1, and the box is updated to show it.
            if(this.textBoxScale.Text == string.Empty)
            {
                this.textBoxScale.Text = "1";
            }
            
            double scale;
            if (!double.TryParse(this.textBoxScale.Text, out scale))
            {
                MessageBox.Show(ExportUIUtil.GenerateTranslateWarning("Scale"), ExportUIUtil.CAPTION_EXPORTER);
                _dialogResult = false;
                return;
            }

            // convert feet to meters if possible 
            if (!UsingMetric)
            {
                moveX = FeetToMeters(moveX);
                moveY = FeetToMeters(moveY);
                moveZ = FeetToMeters(moveZ);
            }

            // relative translate = set translate - original translate
            Translate translate = new Translate();
            translate.MoveXD = moveX - this.originalTranslate.MoveXD;
            translate.MoveYD = moveY - this.originalTranslate.MoveYD;
            translate.MoveZD = moveZ - this.originalTranslate.MoveZD;

            translate.RotateXD = degreesToRadians(radRotateX) - this.originalTranslate.RotateXD;
            translate.RotateYD = degreesToRadians(radRotateY) - this.originalTranslate.RotateYD;
            translate.RotateZD = degreesToRadians(radRotateZ) - this.originalTranslate.RotateZD;

            // Scale is a ratio rather than a difference: a baseline of 2 and a typed 4 give 2.
            translate.ScaleD = scale / this.originalTranslate.ScaleD;

            // An unchanged result leaves the stream's translate and revision note untouched, unless
            // one was set earlier this session and is now taken back.
            if (!translate.Equals(Translate.Empty) || itemVM.IsTranslateSet)
            {
                itemVM.NewTranslate = translate;
                itemVM.IsTranslateSet = true;
                // The revision note is built from this window after NewTranslate has been set.
                itemVM.UpdateRevisionNote(ExportUIUtil.GenerateRevisionNoteTranslate(this));
            }

            // Records the line choice only when it changes something or one was made earlier this
            // session. Else, with no stored settings, only a checked box is recorded; with stored
            // settings, only a value that differs from ExportAcadLines. For example, stored true
            // with the box unchecked records false, and stored true with the box checked records
            // nothing.
            if (itemVM.IsAcadLineSet || ((sgex == null || sgex.ExportAcadLines != checkBoxIncludeLines.IsChecked) && (sgex != null || checkBoxIncludeLines.IsChecked == true)))
            {
                itemVM.IsAcadLineSet = true;
                itemVM.IsAcadLineChecked = checkBoxIncludeLines.IsChecked == true;
            }

            _dialogResult = true;
            Close();
        }

        private double MetersToFeet(double meters)
        {
            return meters / METERS_PER_FOOT;
        }

        private double FeetToMeters(double feet)
        {
            return feet * METERS_PER_FOOT;
        }

        private double radiansToDegrees(double radians)
        {
            // One radian is 180/π, about 57.2958 degrees.
            return (radians * (180 / Math.PI));
        }
        private double degreesToRadians(double degrees)
        {
            return (Math.PI * degrees) / 180;
        }

        // Cancel button event
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked Cancel button");
            _dialogResult = false;
            Close();
        }

        // Link button event
        private void buttonLink_Click(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked Link button in Advanced window");

            // pop up a dialog for user to link a surface pool OR let user choose an existing surface pool

            NewMSWindow nw = new NewMSWindow(VEOExportUI.ExportTabVM.SelectedProject)
            {
                MSMode = true,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Topmost = true
            };

            bool? result = nw.ShowDialog();

            // Any result other than false, including null, closes this window with a false result.
            if (result != false)
            {
                _dialogResult = false;
                Close();
            }
        }

        private void buttonRename_Click(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked Rename button in Advanced window");
            // Renaming is done by the tree view model on its selected stream, and this window
            // stays open.
            VEOExportUI.ExportTabVM.ModelStreamTreeVM.RenameModelStream();
        }

        private void buttonReset_Click(object sender, RoutedEventArgs e)
        {
            // Only the boxes change; nothing reaches the stream until OK, and Cancel keeps the
            // earlier values.
            this.textBoxMoveX.Text = this.textBoxMoveY.Text = this.textBoxMoveZ.Text = "0";
            this.textBoxRotateX.Text = this.textBoxRotateY.Text = this.textBoxRotateZ.Text = "0";
            this.textBoxScale.Text = "1";
        }
    }
}
