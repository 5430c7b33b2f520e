/*
 * Runs a chain of modal WinForms dialogs: the user picks or names a target project, then decides
 * for each stream name whether to reuse a matching existing stream, add a new one, or override
 * another existing stream. SelectProject builds and shows the project dialog and returns the
 * chosen id and name through out parameters. SelectDataStreams first matches the requested names
 * to the project's streams, then shows the per-name dialog, then shows a follow-up override dialog
 * for each name left unmapped. The event handlers talk to these builders only through static
 * fields, so each public call resets or replaces that state and the dialogs are shown one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ExportUI.Base;

namespace ZenleNia
{
    /// <summary>
    /// All members are static; the fields below hold the controls and selections that the event
    /// handlers read and write while a dialog is open.
    /// </summary>
    public class DataStreamSelectorUI
    {
        // The ui for choosing the project to upload to and data streams to export to
        private static Panel projectSelectionPanel;
        /// <summary>
        /// Enabled only when the current choice is complete: either a project radio is picked, or
        /// the create box is checked and the name is acceptable.
        /// </summary>
        private static Button selectProjectOkayButton;
        /// <summary>
        /// Holds the id taken from the Tag of the last project radio button that changed;
        /// Guid.Empty means none has been picked yet.
        /// </summary>
        private static Guid currentProjectId;
        private static CheckBox createNewProject_checkBox;
        /// <summary>
        /// Starts disabled and holds placeholder text that isNameOK treats as no name.
        /// </summary>
        private static TextBox newProjName_textBox;

        // The ui for confirming/selecting Model Streams to export 
        private static List<string> dataStreamsToExport;
        /// <summary>
        /// Maps each stream name to the stream info it will be exported to; a name missing from
        /// this map after the first stream dialog is one the user switched to override.
        /// </summary>
        private static Dictionary<string, DataStreamInfo> nameToDataStreamInfoMap;
        /// <summary>
        /// Recreated by each override dialog and enabled by the radio handler once a target stream
        /// is picked.
        /// </summary>
        private static Button overrideDataStreamOkayButton;

        /// <summary>
        /// Returns the dialog result. selectedProjectId is Guid.Empty when the create box was
        /// checked at close, otherwise it is the last project chosen; selectedName carries the text
        /// box content in both cases.
        /// </summary>
        public static DialogResult SelectProject(Dictionary<Guid, string> projectIdNameMap, bool warnUserIsOffline, out Guid selectedProjectId, out string selectedName)
        {
            // Reset so that a selection from an earlier call cannot enable Continue here.
            currentProjectId = Guid.Empty;
            Form selectProjectForm = new Form();
            selectProjectForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            selectProjectForm.MaximizeBox = false;
            selectProjectForm.MinimizeBox = false;
            selectProjectForm.StartPosition = FormStartPosition.Manual;
            selectProjectForm.Location = new System.Drawing.Point(175, 175);
            selectProjectForm.AutoSize = true;
            selectProjectForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            selectProjectForm.Text = "Select VEO Project";

            createNewProject_checkBox = new CheckBox();
            createNewProject_checkBox.Location = new System.Drawing.Point(8, 16);
            createNewProject_checkBox.AutoSize = true;
            createNewProject_checkBox.Text = "Create a new project";
            createNewProject_checkBox.Checked = false;
            createNewProject_checkBox.CheckedChanged += new EventHandler(toggleCreateNewProject);
            selectProjectForm.Controls.Add(createNewProject_checkBox);

            newProjName_textBox = new TextBox();
            // Placed just right of the check box and moved down 8 px to line up with its text.
            newProjName_textBox.Location = new System.Drawing.Point(createNewProject_checkBox.Right + 10, createNewProject_checkBox.Top + 8);
            newProjName_textBox.AutoSize = true;
            newProjName_textBox.Enabled = false;
            newProjName_textBox.Text = "VEO Project Name";
            newProjName_textBox.TextChanged += new EventHandler(newProjName_textBox_TextChanged);
            selectProjectForm.Controls.Add(newProjName_textBox);


            Label projectSelectionLabel = new Label();
            projectSelectionLabel.AutoSize = true;
            projectSelectionLabel.Location = new System.Drawing.Point(0, createNewProject_checkBox.Bottom + 16);
            projectSelectionLabel.Text = "Or choose an existing VEO project:";
            projectSelectionLabel.Font = new Font(projectSelectionLabel.Font.FontFamily, 10, FontStyle.Bold);
            selectProjectForm.Controls.Add(projectSelectionLabel);


            // Copied into a list so it can be sorted, because the dictionary has no order of its
            // own.
            List<KeyValuePair<Guid, string>> projectIdNameList = new List<KeyValuePair<Guid, string>>();
            foreach (KeyValuePair<Guid, string> pair in projectIdNameMap)
            {
                projectIdNameList.Add(pair);
            }

            //Sort the list in alphabetical order by Project Name
            projectIdNameList.Sort(delegate(KeyValuePair<Guid, string> firstPair, KeyValuePair<Guid, string> nextPair)
            {
                // string.CompareTo is a culture-aware comparison, so "alpha" sorts before "Beta"
                // even though the cases differ.
                return firstPair.Value.CompareTo(nextPair.Value);
            });

            projectSelectionPanel = new Panel();
            projectSelectionPanel.AutoSize = true;
            projectSelectionPanel.AutoScroll = true;
            projectSelectionPanel.Location = new Point(16, projectSelectionLabel.Bottom + 24);
            selectProjectForm.Controls.Add(projectSelectionPanel);

            int verticalPos = 0;
            foreach (KeyValuePair<Guid, string> pair in projectIdNameList)
            {
                RadioButton selectProject = new RadioButton();
                selectProject.Location = new System.Drawing.Point(0, verticalPos);
                selectProject.AutoSize = true;
                selectProject.Text = pair.Value;
                selectProject.Checked = false;
                // The project id travels in Tag, so projectSelected can recover it without a
                // lookup.
                selectProject.Tag = pair.Key;
                selectProject.CheckedChanged += new EventHandler(projectSelected);
                projectSelectionPanel.Controls.Add(selectProject);

                // Radios are stacked 8 px apart; each Bottom already includes the height that
                // AutoSize gave the button.
                verticalPos = selectProject.Bottom + 8;
            }

            //Make sure the panel does not have a vertical scrollbar that continues down
            int width = projectSelectionPanel.Width;
            // The panel has auto-sized to fit every radio, so its height is capped at 500 and
            // AutoSize is turned off to let AutoScroll add a scrollbar; radios needing 1000 px
            // give a 500 px panel that scrolls.
            int height = projectSelectionPanel.Height > 500 ? 500 : projectSelectionPanel.Height;
            projectSelectionPanel.AutoSize = false;
            projectSelectionPanel.Size = new System.Drawing.Size(width, height);

            // Read after the controls above are added, so it reflects the auto-sized form; the two
            // buttons are centered in its left and right halves.
            int halfWidth = selectProjectForm.Width / 2;
            int nextVerticalPos = projectSelectionPanel.Bottom + 16;
            int horizontalPos = 0;

            //Create warning label if user is offline
            if (warnUserIsOffline)
            {
                // Reuses the label variable for a second label; the first label stays on the form.
                projectSelectionLabel = new Label();
                projectSelectionLabel.AutoSize = true;
                projectSelectionLabel.Text = "VEO is offline.\nGo online after export to upload.";
                projectSelectionLabel.ForeColor = Color.Red;
                projectSelectionLabel.Font = new Font(projectSelectionLabel.Font.FontFamily, 10, FontStyle.Bold);
                selectProjectForm.Controls.Add(projectSelectionLabel);

                projectSelectionLabel.Location = new Point(horizontalPos, nextVerticalPos);

                nextVerticalPos = projectSelectionLabel.Bottom + 16;
            }

            selectProjectOkayButton = new Button();
            selectProjectOkayButton.AutoSize = true;
            selectProjectOkayButton.Text = "Continue";
            selectProjectForm.Controls.Add(selectProjectOkayButton);
            // Example: with halfWidth 150 and a 75 px button, Continue sits at x 37 and Cancel at
            // 150 + 37 = 187.
            horizontalPos = (halfWidth - selectProjectOkayButton.Width) / 2;
            selectProjectOkayButton.Location = new Point(horizontalPos, nextVerticalPos);
            selectProjectOkayButton.DialogResult = DialogResult.OK;
            // Starts disabled; only the handlers enable it, once a project or a valid new name is
            // chosen.
            selectProjectOkayButton.Enabled = false;

            Button cancelSelectProjectButton = new Button();
            cancelSelectProjectButton.AutoSize = true;
            cancelSelectProjectButton.Text = "Cancel";
            selectProjectForm.Controls.Add(cancelSelectProjectButton);
            horizontalPos = halfWidth + (halfWidth - cancelSelectProjectButton.Width) / 2;
            cancelSelectProjectButton.Location = new Point(horizontalPos, nextVerticalPos);
            cancelSelectProjectButton.DialogResult = DialogResult.Cancel;

            selectProjectForm.Padding = new Padding(10);
            selectProjectForm.BringToFront();

            //If no projects currently exist, refresh the state of the project controls
            if(projectIdNameMap.Count == 0)
            {
                // With the box still unchecked this runs the else branch, which enables the panel
                // and disables the name box; Continue stays disabled because currentProjectId is
                // still empty.
                toggleCreateNewProject(createNewProject_checkBox, null);
            }

            // Blocks until Continue, Cancel or closing the window sets the result, while the
            // handlers update the static fields.
            DialogResult result = selectProjectForm.ShowDialog();

            // Read before Dispose, which also disposes the form's child controls.
            bool creatingNewProject = createNewProject_checkBox.Checked;
            selectProjectForm.Dispose();

            selectedProjectId = creatingNewProject ? Guid.Empty : currentProjectId;
            selectedName = newProjName_textBox.Text;

            return result;
        }

        /// <summary>
        /// Switches between the two ways of choosing. Checked enables only the name box, unchecked
        /// enables only the project list, and either way it recomputes whether Continue may be
        /// pressed.
        /// </summary>
        private static void toggleCreateNewProject(object sender, EventArgs e)
        {
            CheckBox sourceCheckbox = (CheckBox) sender;
            if (sourceCheckbox.Checked)
            {
                projectSelectionPanel.Enabled = false;
                newProjName_textBox.Enabled = true;
                selectProjectOkayButton.Enabled = isNameOK();
            }
            else
            {
                projectSelectionPanel.Enabled = true;
                newProjName_textBox.Enabled = false;
                selectProjectOkayButton.Enabled = currentProjectId != Guid.Empty;
            }
        }

        private static void projectSelected(object sender, EventArgs e)
        {
            RadioButton sourceRadioButton = (RadioButton)sender;
            // The handler does not test Checked, so a radio that is being cleared also writes its
            // id here.
            currentProjectId = (Guid)sourceRadioButton.Tag;
            selectProjectOkayButton.Enabled = true;
        }

        private static void newProjName_textBox_TextChanged(object sender, EventArgs e)
        {
            // Does nothing while the box is unchecked, since the name box is then disabled and
            // Continue follows the project selection.
            if (createNewProject_checkBox.Checked) selectProjectOkayButton.Enabled = isNameOK();
        }

        private static bool isNameOK()
        {
            // Accepts any text except an empty string and the placeholder, so a name made of
            // spaces passes.
            if (newProjName_textBox.Text != "" && newProjName_textBox.Text != "VEO Project Name") return true;
            else return false;
        }

        /// <summary>
        /// Returns true with the list and map filled, or false as soon as any dialog is cancelled.
        /// The caller's list is also edited in place by the Include boxes, because the static field
        /// points at that same list.
        /// </summary>
        public static bool SelectDataStreams(ref List<string> dataStreamsToExport_InOut, out Dictionary<string, DataStreamInfo> nameToDataStreamInfoMap_Out, List<DataStreamInfo> allDataStreamsInProject)
        {
            dataStreamsToExport = dataStreamsToExport_InOut;
            // A new map is made on each call; the out parameter is the same instance, so later
            // handler edits are visible through it.
            nameToDataStreamInfoMap = new Dictionary<string, DataStreamInfo>();
            nameToDataStreamInfoMap_Out = nameToDataStreamInfoMap;

            foreach (string name in dataStreamsToExport)
            {
                foreach (DataStreamInfo info in allDataStreamsInProject)
                {
                    if (info.name == name)
                    {
                        //There are more than one streams in the VEO project with the same name.
                        if (nameToDataStreamInfoMap.ContainsKey(name))
                        {
                            System.Windows.Forms.MessageBox.Show("The VEO project has more than one Model Streams named " + name + ".  You will have the option to select which Model Stream in your VEO project you would like to use.", "FYI");
                            // Removing the first match leaves the name unmapped, so the stream
                            // dialog offers no reuse option for it and defaults it to a new
                            // stream; choosing override then leads to a pick between the
                            // duplicates.
                            nameToDataStreamInfoMap.Remove(name);
                            // Stops scanning for this name, so a third match cannot add it back.
                            break;
                        }

                        nameToDataStreamInfoMap.Add(name, info);
                    }
                }
            }

            // A project with no streams has nothing to override, so that radio is hidden.
            bool showOverride = allDataStreamsInProject.Count > 0;
            if (selectDataStreams(showOverride) != DialogResult.OK) return false;

            //Have the user select which data streams they want to overwrite
            foreach (string name in dataStreamsToExport)
            {
                // Only names switched to override are missing here; each one gets its own dialog,
                // and cancelling any of them ends the whole call with false.
                if (!nameToDataStreamInfoMap.ContainsKey(name))
                {
                    if (overrideDataStream(name, allDataStreamsInProject) != DialogResult.OK) return false;
                }
            }

            // Reassigns the same references the caller already shares.
            dataStreamsToExport_InOut = dataStreamsToExport;
            nameToDataStreamInfoMap_Out = nameToDataStreamInfoMap;
            return true;
        }

        /// <summary>
        /// Lays out one block per requested name: a bold label, an Include box, and a panel of
        /// exclusive radios (reuse existing, add new, override), followed by Export and Cancel. The
        /// handlers write the choices into the static list and map.
        /// </summary>
        private static DialogResult selectDataStreams(bool showOverrideButton)
        {
            Form selectDataStreamsForm = new Form();
            selectDataStreamsForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            selectDataStreamsForm.MaximizeBox = false;
            selectDataStreamsForm.MinimizeBox = false;
            selectDataStreamsForm.StartPosition = FormStartPosition.Manual;
            selectDataStreamsForm.Location = new System.Drawing.Point(175, 175);
            selectDataStreamsForm.AutoSize = true;
            selectDataStreamsForm.AutoScroll = true;
            selectDataStreamsForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            selectDataStreamsForm.Text = "Select Revit Models";

            int horizontalSpacing = 12;
            int horizontalPos = 0;
            int verticalPos = 16; 
            foreach (string name in dataStreamsToExport)
            {
                horizontalPos = 0;

                Label nameLabel = new Label();
                nameLabel.Font = new Font(nameLabel.Font.FontFamily, 10, FontStyle.Bold);
                nameLabel.AutoSize = true;
                nameLabel.Location = new System.Drawing.Point(horizontalPos, verticalPos);
                nameLabel.Text = name;
                selectDataStreamsForm.Controls.Add(nameLabel);
                verticalPos = nameLabel.Bottom + 24;

                // Created before the check box so it can travel in the box's Tag and be disabled
                // along with it.
                Panel panel = new Panel();

                horizontalPos = 16;
                CheckBox includeBox = new CheckBox();
                includeBox.Location = new System.Drawing.Point(horizontalPos, verticalPos);
                includeBox.Text = "Include";
                includeBox.Checked = true;
                // With a single stream the box cannot be unchecked, so that stream cannot be
                // dropped.
                includeBox.Enabled = dataStreamsToExport.Count <= 1 ? false : true;
                includeBox.CheckedChanged += new EventHandler(toggleStreamToExport);
                includeBox.Tag = new KeyValuePair<string, Panel>(name, panel);
                selectDataStreamsForm.Controls.Add(includeBox);
                horizontalPos += includeBox.Width + horizontalSpacing;

                panel.AutoSize = true;
                panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                // Moved up 6 px so the first radio lines up with the check box text.
                panel.Location = new System.Drawing.Point(horizontalPos, verticalPos - 6);
                selectDataStreamsForm.Controls.Add(panel);

                horizontalPos = 0;
                // Positions from here on are relative to the panel, not the form.
                verticalPos = 0;
                if (nameToDataStreamInfoMap.ContainsKey(name))
                {
                    DataStreamInfo info = nameToDataStreamInfoMap[name];

                    RadioButton useExistingStreamBox = new RadioButton();
                    useExistingStreamBox.Location = new System.Drawing.Point(horizontalPos, verticalPos);
                    useExistingStreamBox.AutoSize = true;
                    useExistingStreamBox.Text = "Use existing Model Stream";
                    // Checked by default, so an existing match is reused unless the user changes
                    // it.
                    useExistingStreamBox.Checked = true;
                    useExistingStreamBox.CheckedChanged += new EventHandler(selectDataStream);
                    useExistingStreamBox.Tag = info;
                    panel.Controls.Add(useExistingStreamBox);
                    verticalPos = useExistingStreamBox.Bottom + 8;
                }

                RadioButton createNewStreamBox = new RadioButton();
                createNewStreamBox.Location = new System.Drawing.Point(horizontalPos, verticalPos);
                createNewStreamBox.AutoSize = true;
                createNewStreamBox.Text = "Add as a new Model Stream";
                createNewStreamBox.CheckedChanged += new EventHandler(selectDataStream);
                DataStreamInfo newInfo = new DataStreamInfo();
                newInfo.name = name;
                // A new stream gets fresh scene and version ids and DateTime.MinValue as its
                // timestamp.
                newInfo.sceneId = Guid.NewGuid();
                newInfo.sceneVersion = Guid.NewGuid();
                newInfo.timestamp = DateTime.MinValue;
                createNewStreamBox.Tag = newInfo;
                panel.Controls.Add(createNewStreamBox);
                verticalPos = createNewStreamBox.Bottom + 8;

                // A name with no match defaults to this new stream info, and its radio starts
                // checked.
                if (!nameToDataStreamInfoMap.ContainsKey(name))
                {
                    nameToDataStreamInfoMap.Add(name, newInfo);
                    createNewStreamBox.Checked = true;
                }

                //Don't display this radio button when the VEO project has no DataStreams
                if (showOverrideButton)
                {
                    RadioButton overrideDataStreamBox = new RadioButton();
                    overrideDataStreamBox.Location = new System.Drawing.Point(horizontalPos, verticalPos);
                    overrideDataStreamBox.AutoSize = true;
                    overrideDataStreamBox.Text = "Override existing Model Stream";
                    overrideDataStreamBox.Checked = false;
                    overrideDataStreamBox.CheckedChanged += new EventHandler(useDifferentDataStream);
                    // Only the name is carried; the actual stream to override is chosen in the
                    // later dialog.
                    overrideDataStreamBox.Tag = name;
                    panel.Controls.Add(overrideDataStreamBox);
                    verticalPos = overrideDataStreamBox.Bottom + 8;
                }

                // panel.Bottom is in form coordinates, so the next name's block starts 24 px below
                // this panel.
                verticalPos = panel.Bottom + 24;
            }

            int halfWidth = selectDataStreamsForm.Width / 2;
            int nextVerticalPos = verticalPos;

            Button exportButton = new Button();
            exportButton.AutoSize = true;
            exportButton.Text = "Export";
            selectDataStreamsForm.Controls.Add(exportButton);
            horizontalPos = (halfWidth - exportButton.Width) / 2;
            exportButton.Location = new Point(horizontalPos, nextVerticalPos);
            exportButton.DialogResult = DialogResult.OK;

            Button cancelExportButton = new Button();
            cancelExportButton.AutoSize = true;
            cancelExportButton.Text = "Cancel";
            selectDataStreamsForm.Controls.Add(cancelExportButton);
            horizontalPos = halfWidth + (halfWidth - cancelExportButton.Width) / 2;
            cancelExportButton.Location = new Point(horizontalPos, nextVerticalPos);
            cancelExportButton.DialogResult = DialogResult.Cancel;

            selectDataStreamsForm.Padding = new Padding(10);

            //We want to make sure that if there's a lot of information in it, the scroll bar will appear
            int height = selectDataStreamsForm.Height > 500 ? 500 : selectDataStreamsForm.Height;
            selectDataStreamsForm.AutoSize = false;
            selectDataStreamsForm.Size = new Size(selectDataStreamsForm.Width, height);
            selectDataStreamsForm.BringToFront();

            DialogResult dialogResult = selectDataStreamsForm.ShowDialog();
            selectDataStreamsForm.Dispose();
            return dialogResult;
        }

        /// <summary>
        /// Adds or removes the name in the shared list and enables or disables its option panel;
        /// the name's map entry is left as it was.
        /// </summary>
        private static void toggleStreamToExport(object sender, EventArgs e)
        {
            CheckBox source = (CheckBox)sender;
            KeyValuePair<string, Panel> pair = (KeyValuePair<string, Panel>)source.Tag;
            string name = pair.Key;
            Panel panel = pair.Value;

            // The Contains test stops the name from being added twice.
            if (source.Checked && !dataStreamsToExport.Contains(name))
            {
                dataStreamsToExport.Add(name);
                panel.Enabled = true;
            }
            if (!source.Checked)
            {
                dataStreamsToExport.Remove(name);
                panel.Enabled = false;
            }
        }

        private static void selectDataStream(object sender, EventArgs e)
        {
            RadioButton source = (RadioButton)sender;
            DataStreamInfo dataStreamInfo = (DataStreamInfo)source.Tag;
            // Every radio tagged with a DataStreamInfo writes that info under its own name. The
            // handler does not test Checked, so it also runs when a radio is being cleared.
            nameToDataStreamInfoMap[dataStreamInfo.name] = dataStreamInfo;
        }

        /// <summary>
        /// This method allows the user to mark that a Model Stream should be overwritten.  
        /// By default, each 'Model Stream' is marked as a new model stream, rather than overwritting an existing one.
        /// </summary>
        private static void useDifferentDataStream(object sender, EventArgs e)
        {
            RadioButton source = (RadioButton)sender;
            string name = (string)source.Tag;
            // Removing the entry is what sends this name to the override dialog in
            // SelectDataStreams.
            nameToDataStreamInfoMap.Remove(name);
        }

        /// <summary>
        /// Lists the project streams not already used as a map value, each labeled with its local
        /// timestamp and name. Override stays disabled until one is picked, and the picked stream
        /// replaces the map entry for name.
        /// </summary>
        private static DialogResult overrideDataStream(string name, List<DataStreamInfo> allDataStreamsInProject)
        {
            Form selectDataStreamsForm = new Form();
            selectDataStreamsForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            selectDataStreamsForm.MaximizeBox = false;
            selectDataStreamsForm.MinimizeBox = false;
            selectDataStreamsForm.StartPosition = FormStartPosition.Manual;
            selectDataStreamsForm.Location = new System.Drawing.Point(175, 175);
            selectDataStreamsForm.AutoSize = true;
            selectDataStreamsForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            selectDataStreamsForm.Text = "Override Model Stream";

            int horizontalPos = 0;
            int verticalPos = 16;
            Label label = new Label();
            label.AutoSize = true;
            label.Text = "Which Model Stream to override with " + name;
            label.Font = new Font(label.Font.FontFamily, 10, FontStyle.Bold);
            label.Location = new Point(horizontalPos, verticalPos);
            selectDataStreamsForm.Controls.Add(label);

            Panel panel = new Panel();
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.AutoScroll = true;
            panel.Location = new Point(16, label.Bottom + 24);
            selectDataStreamsForm.Controls.Add(panel);

            verticalPos = 0;
            foreach (DataStreamInfo info in allDataStreamsInProject)
            {
                //Don't display options for datastreams that are already in the list
                //The user already needs to choose a new vs overwritten option
                if (nameToDataStreamInfoMap.ContainsValue(info)) continue;

                RadioButton overrideDataStreamBox = new RadioButton();
                overrideDataStreamBox.Location = new System.Drawing.Point(0, verticalPos);
                overrideDataStreamBox.AutoSize = true;
                // Putting the local timestamp before the name tells apart streams that share a
                // name.
                overrideDataStreamBox.Text = info.timestamp.ToLocalTime().ToString() + " - " + info.name;
                overrideDataStreamBox.Checked = false;
                overrideDataStreamBox.CheckedChanged += new EventHandler(overrideDataStream);
                // Tag pairs the exported name with the candidate stream, so the handler knows
                // which map key to set.
                overrideDataStreamBox.Tag = new KeyValuePair<string, DataStreamInfo>(name, info);
                panel.Controls.Add(overrideDataStreamBox);
                verticalPos = overrideDataStreamBox.Bottom + 8;
            }

            int width = panel.Width;
            // Same 500 px cap and scrolling as the project list.
            int height = panel.Height > 500 ? 500 : panel.Height;
            panel.AutoSize = false;
            panel.Size = new Size(width, height);

            //Generate options to agree to override or to cancel
            int halfWidth = selectDataStreamsForm.Width / 2;
            int nextVerticalPos = panel.Bottom + 24;

            // Kept in the static field so the radio handler can enable it.
            overrideDataStreamOkayButton = new Button();
            overrideDataStreamOkayButton.AutoSize = true;
            overrideDataStreamOkayButton.Text = "Override";
            selectDataStreamsForm.Controls.Add(overrideDataStreamOkayButton);
            horizontalPos = (halfWidth - overrideDataStreamOkayButton.Width) / 2;
            overrideDataStreamOkayButton.Location = new Point(horizontalPos, nextVerticalPos);
            overrideDataStreamOkayButton.DialogResult = DialogResult.OK;
            overrideDataStreamOkayButton.Enabled = false;

            Button cancelOverrideDataStreamButton = new Button();
            cancelOverrideDataStreamButton.AutoSize = true;
            cancelOverrideDataStreamButton.Text = "Cancel";
            selectDataStreamsForm.Controls.Add(cancelOverrideDataStreamButton);
            horizontalPos = halfWidth + (halfWidth - cancelOverrideDataStreamButton.Width) / 2;
            cancelOverrideDataStreamButton.Location = new Point(horizontalPos, nextVerticalPos);
            cancelOverrideDataStreamButton.DialogResult = DialogResult.Cancel;

            selectDataStreamsForm.Padding = new Padding(10);
            selectDataStreamsForm.BringToFront();
            DialogResult dialogResult = selectDataStreamsForm.ShowDialog();
            selectDataStreamsForm.Dispose();
            return dialogResult;
        }

        /// <summary>
        /// Overload of overrideDataStream used as the radio handler; it sets the map entry for the
        /// pending name and unlocks Override.
        /// </summary>
        private static void overrideDataStream(object sender, EventArgs e)
        {
            RadioButton source = (RadioButton)sender;
            KeyValuePair<string, DataStreamInfo> pair = (KeyValuePair<string, DataStreamInfo>)source.Tag;
            nameToDataStreamInfoMap[pair.Key] = pair.Value;
            overrideDataStreamOkayButton.Enabled = true;
        }
    }
}
