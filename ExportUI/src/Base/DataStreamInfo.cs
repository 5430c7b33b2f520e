/*
 * Mutable record of one model stream's export request: the source file it came from, the target
 * project and scene identifiers, and the edits entered for it (tags, placement transform,
 * parameter choices, default-tag switches). It has no behaviour. All fields are public and start
 * at their CLR defaults, so the Guid fields are Guid.Empty and the list and dictionary fields are
 * null until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;

namespace ExportUI.Base
{
    public class DataStreamInfo
    {
        public string name;                         //  user name -> lanravan.Scene.name
        public string sourceFileName;               //  source file name 
        public string sourceFilePath;               //  source file path
        public Guid sourceFingerprintId;            //  source file uid
        public string sourceUnits;                  //  source file units
        public string modelStreamName;              //  model stream name 
        public string revisionNote;                 //  notes -> lanravan.Scene.parameter(SceneGraphRootNode.PARM_REVISION_NOTE)
        public DateTime timestamp;                  //  scene version timestamp -> lanravan.Scene.parameter(SceneGraphRootNode.PARM_VERSION_TIMESTAMP)
        public Guid projectId;                      //  veo project id
        public Guid projectVersion;                 //  veo project version
        public string projectName;                  //  project name
        public Guid groupId;                        //  group id
        public Guid sceneId;                        //  scene id (-> lanravan.SceneGraphRootNode.sceneId)
        public Guid sceneVersion;                   //  scene version (-> lanravan.SceneGraphRootNode.versionId)
        public List<StreamTag> newTags;             //  user-input tags
        public SceneGraphExportSettings originalExpSet;     //  original export setting
        public bool rememberTranslate;              //  whether to remember the original translate tag
        public Translate newTranslate;              //  user-input Translate
        public bool isAcadLinesChanged;             //  indicator of whether acadLines field is changed
        public bool acadLines;                      //  if AutoCAD lines is available
        /// <summary>
        /// Chosen parameters grouped by category. ExportParameterCategory compares and hashes by
        /// CategoryName only, so two category objects with the same name land on one entry.
        /// </summary>
        public Dictionary<ExportParameterCategory, List<ExportParameter>> newParameterMap;
        public int newParameterOption;              //  new parameter export option
        public bool useDefaultTags;                 //  use/discard default tags
        /// <summary>
        /// Keyed by enum, so each of the four default tags has at most one on/off entry.
        /// </summary>
        public Dictionary<EnumDefaultTag, bool> defaultTags;    //  material/physical/family/function
    }
}
