/*
 * Bag of public fields that carries one export run from start to finish: the user's choices
 * (scope, target project, documents, detail level, naming rule), login details, and result
 * counters filled in afterwards. Counters and flags start at zero or false. The lists, the
 * dictionary and ActiveDocument stay null until assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ExportUI.Extensions;

namespace ExportUI.Base
{
    public class ExportSettings
    {
        public EnumExportOption ExportOption;

        //
        // Project Container
        //
        public EnumExportTo ExportTo;

        //
        // Application Setting
        //
        public ExportFile ActiveDocument;
        public List<ExportFile> LinkedDocuments;
        public List<DataStreamInfo> DataStreams;
        public Dictionary<string, DataStreamInfo> DocumentToStreamMap;
        public int UseRevitLocation;

        //
        // Export Setting
        //
        public EnumExportLevelOfDetail ExportLod;
        public EnumSetModelNameBy SetModelNameBy;
        
        //
        // Credential
        //
        public string CachePath;
        public string UserName;
        public Guid UserId;
        public string UserEmail;
        public string Account;
        public Guid AccountId;
        public string Password;
        public bool UserIsAdmin = false;
        public bool UserIsReadOnly = false;
        
        //
        // Result
        //
        public bool SentToVeo = false;
        public int ItemCount;
        public int ObjectsAddedCount = 0;
        public int ObjectsUpdatedCount = 0;
        public int ObjectsRemovedCount = 0;
    }
}
