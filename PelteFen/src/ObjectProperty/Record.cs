using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using lanravan;
using Google.ProtocolBuffers;
using Guid = System.Guid;

namespace PelteFen.ObjectProperty
{
    /// <summary>
    /// Base class for record table definitions in Basis
    /// </summary>
    public abstract class Record
    {
        protected static int numFields_RecordClass = 0;
        private RecordMetadata _recordMetadata;
        private Guid _rmdId;
        private static INameServiceProvider _nameServiceProvider = null;

        private static Dictionary<string, string> defaultFieldDisplayNameMap = new Dictionary<string, string>();

        #region recordPostProcessors

        /// <summary>
        /// Known record post-processors
        /// </summary>
        protected static Dictionary<Guid, Action<Record>> recordPostProcessors = new Dictionary<Guid, Action<Record>>();

        #endregion

        /// <summary>
        /// Return an instance of the appropriate Record subclass.
        /// </summary>
        /// <returns>Record.</returns>
        internal abstract Record NewInstance(RecordMetadata rmd);

        /// <summary>
        /// Returns the ID of the RecordMetadata object that tells about this type of Record.
        /// </summary>
        /// <returns>Guid.</returns>
        public Guid GetRecordMetadataId()
        {
            return _rmdId;
        }

        /// <summary>
        /// Gets the RecordMetadata object that tells about this type of Record.
        /// </summary>
        /// <returns>RecordMetadata.</returns>
        public RecordMetadata GetRecordMetadata()
        {
            return _recordMetadata;
        }

        /// <summary>
        /// Gets the default record UI descriptor
        /// </summary>
        /// <returns>The default ruid.</returns>
        public RecordUIDescriptor GetDefaultRUID()
        {
            return _recordMetadata.DefaultRuid;
        }

        /// <summary>
        /// Fields in this Record object.  Parallels the FieldMetadataList in the RecordMetadata object.
        /// </summary>
        protected List<Field.Builder> fieldList = new List<Field.Builder>();

        /// <summary>
        /// Initializes a new instance of the <see cref="Record"/> class
        /// for the associated record metadata object.
        /// </summary>
        /// <param name="rmd">RecordMetadata.</param>
        protected Record(RecordMetadata rmd)
        { 
            _recordMetadata = rmd;
            _rmdId = lanravan.Guid.Convert(_recordMetadata.Id);
        }

        /// <summary>
        /// Create an instance of this record using the supplied Record protocol buffer.
        /// This typically would be used when reading Records from XML.
        /// </summary>
        /// <param name="r">Record.</param>
        /// <returns>Record.</returns>
        public virtual Record Create(lanravan.Record r)
        {
            throw new NotSupportedException("Create should be called from an instance of a subclass");
        }

        /// <summary>
        /// Populate this record with the contents of a Record protobuf object.
        /// </summary>
        /// <param name="r">Record.</param>
        internal void FromProtobuf(lanravan.Record r)
        {
            int i = 0;
            foreach (var f in r.FieldList)
            {
                setField(i++, f.ToBuilder());
            }
        }

        /// <summary>
        /// Gets the value of the specified field
        /// </summary>
        /// <param name="fmd">FieldMetadata that defines this field.</param>
        /// <returns>Field value.</returns>
        public Field.Builder GetField(FieldMetadata fmd)
        {
            if (fieldList.Count <= fmd.Index) // The given fmd is from a different RecordMetadata than this record's RMD
                return null;

            return fieldList[fmd.Index];
        }

        /// <summary>
        /// Sets the value of the specified field.
        /// </summary>
        /// <param name="fmd">FieldMetadata that defines this field.</param>
        /// <param name="f">Field value.</param>
        public void SetField(FieldMetadata fmd, Field.Builder f)
        {
            setField(fmd.Index, f);
        }

        /// <summary>
        /// Internal version of SetField that sets a field by its index in the RecordMetaData FieldMetaDataList.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="f">Field value.</param>
        protected void setField(int index, Field.Builder f)
        {
            while (fieldList.Count <= index)
                fieldList.Add(Field.CreateBuilder());
            fieldList[index] = f;
        }

        /// <summary>
        /// Initialize all the individual fields of the list to null values.
        /// </summary>
        protected void initFields()
        {
            var rmd = GetRecordMetadata();
            for (int i = 0; i < rmd.FieldMetadataCount; i++)
                fieldList.Add(Field.CreateBuilder());
        }

        /// <summary>
        /// Generates a debug-oriented string of this record, that lists out the table and field names, with their stored values.
        /// </summary>
        /// <returns>System.String.</returns>
        public virtual string DebugString()
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

            var rmd = GetRecordMetadata();
            strBuilder.AppendLine(rmd.RecordTypeName);
            for (int i = 0; i < rmd.FieldMetadataCount; i++)
            {
                var fmd = rmd.FieldMetadataList[i];
                var fieldBuilder = GetField(fmd);
                if (fieldBuilder != null)
                {
                    strBuilder.AppendFormat("\t{0}:\t", GetDefaultFieldDisplayName(rmd.RecordTypeName, fmd));
                    var val = GetFieldValueObject(fieldBuilder);
                    strBuilder.AppendLine(val != null ? val.ToString() : "null");
                }
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Gets or sets the instance identifier. By approved convention, each table
        /// should have an inherited field that contains a unique ID for that record, 
        /// separate from the rowid. That value is returned by this object method.
        /// </summary>
        /// <value>The instance identifier.</value>
        public virtual Guid? InstanceId
        {
            get
            {
                var rmd = GetRecordMetadata();
                if (!rmd.HasFieldIndexInstanceId)
                {
                    if (ObjectProperty.FMD_PROPERTY_ID.Index < rmd.FieldMetadataCount &&
                        FieldMetadatasEqual(rmd.FieldMetadataList[ObjectProperty.FMD_PROPERTY_ID.Index], ObjectProperty.FMD_PROPERTY_ID))
                        return lanravan.Guid.Convert(fieldList[ObjectProperty.FMD_PROPERTY_ID.Index].ValueGuid);
                    return System.Guid.Empty;
                }

                if (rmd.FieldIndexInstanceId < 0 || rmd.FieldIndexInstanceId >= fieldList.Count)
                    return System.Guid.Empty;

                return lanravan.Guid.Convert(fieldList[rmd.FieldIndexInstanceId].ValueGuid);
            }

            set
            {
                var rmd = GetRecordMetadata();
                if (!rmd.HasFieldIndexInstanceId)
                {
                    if (ObjectProperty.FMD_PROPERTY_ID.Index < rmd.FieldMetadataCount &&
                        FieldMetadatasEqual(rmd.FieldMetadataList[ObjectProperty.FMD_PROPERTY_ID.Index], ObjectProperty.FMD_PROPERTY_ID))
                    {
                        var field = fieldList[ObjectProperty.FMD_PROPERTY_ID.Index];
                        field.ValueGuid = lanravan.Guid.Convert(value ?? System.Guid.Empty);
                        SetField(rmd.GetFieldMetadata(ObjectProperty.FMD_PROPERTY_ID.Index), field);
                    }
                    return;
                }

                if (rmd.FieldIndexInstanceId < 0 || rmd.FieldIndexInstanceId >= fieldList.Count)
                    return;

                var fieldInstanceId = fieldList[rmd.FieldIndexInstanceId];
                fieldInstanceId.ValueGuid = lanravan.Guid.Convert(value ?? System.Guid.Empty);
                SetField(rmd.GetFieldMetadata(rmd.FieldIndexInstanceId), fieldInstanceId);
            }
        }

        /// <summary>
        /// Sets the creation information: the person and datetime that the record was created.
        /// </summary>
        /// <param name="createdBy">The name of the person.</param>
        /// <param name="createdById">The Guid of the person.</param>
        /// <param name="createdOn">Time stamp.</param>
        public virtual void SetCreationInfo(string createdBy, Guid createdById, System.DateTime createdOn)
        {
            var rmd = GetRecordMetadata();
            if (rmd.HasFieldIndexModifiedByUserName)
            {
                var idx = rmd.FieldIndexModifiedByUserName;
                if (idx > -1 && idx < rmd.FieldMetadataCount)
                {
                    var f = Field.CreateBuilder();
                    f.ValueString = createdBy;
                    SetField(rmd.GetFieldMetadata(rmd.FieldIndexModifiedByUserName), f);
                }
            }
            else
            {
                if (ObjectProperty.FMD_CREATED_BY.Index < rmd.FieldMetadataCount)
                {
                    var fmd = rmd.FieldMetadataList[ObjectProperty.FMD_CREATED_BY.Index];
                    if (FieldMetadatasEqual(fmd, ObjectProperty.FMD_CREATED_BY))
                    {
                        var f = Field.CreateBuilder();
                        f.ValueString = createdBy;
                        SetField(fmd, f);
                    }
                }
            }

            if (rmd.HasFieldIndexModifiedByUserId)
            {
                var idx = rmd.FieldIndexModifiedByUserId;
                if (idx > -1 && idx < rmd.FieldMetadataCount)
                {
                    var f = Field.CreateBuilder();
                    f.ValueGuid = lanravan.Guid.Convert(createdById);
                    SetField(rmd.GetFieldMetadata(rmd.FieldIndexModifiedByUserId), f);
                }
            }
            else if (ObjectProperty.FMD_CREATED_BY_ID.Index < rmd.FieldMetadataCount)
            {
                var fmd = rmd.FieldMetadataList[ObjectProperty.FMD_CREATED_BY_ID.Index];
                if (FieldMetadatasEqual(fmd, ObjectProperty.FMD_CREATED_BY_ID))
                {
                    var f = Field.CreateBuilder();
                    f.ValueGuid = lanravan.Guid.Convert(createdById);
                    SetField(fmd, f);
                }
            }

            if (rmd.HasFieldIndexModifiedTimestamp)
            {
                var idx = rmd.FieldIndexModifiedTimestamp;
                if (idx > -1 && idx < rmd.FieldMetadataCount)
                {
                    var f = Field.CreateBuilder();
                    f.ValueTimestamp = lanravan.DateTime.Convert(createdOn);
                    SetField(rmd.GetFieldMetadata(rmd.FieldIndexModifiedTimestamp), f);
                    return;
                }
            }
            else if (ObjectProperty.FMD_CREATED_ON.Index < rmd.FieldMetadataCount)
            {
                var fmd = rmd.FieldMetadataList[ObjectProperty.FMD_CREATED_ON.Index];
                if (FieldMetadatasEqual(fmd, ObjectProperty.FMD_CREATED_ON))
                {
                    var f = Field.CreateBuilder();
                    f.ValueTimestamp = lanravan.DateTime.Convert(createdOn);
                    SetField(fmd, f);
                }
            }
        }

        /// <summary>
        /// Processes and handles any values in the field level objects (Field.Builder)
        /// that the records stores from the most recently seen non-null value.
        /// </summary>
        /// <param name="f">Field.</param>
        /// <param name="fmd">Field metadata defining this field.</param>
        /// <param name="storageType">Storage type.</param>
        protected void processPossibleFieldLevelOverrides(Field.Builder f, FieldMetadata fmd, FieldMetadata.Types.FieldValueStorageType storageType)
        {
            processPossibleFieldLevelOverrides(f, fmd, storageType, string.Empty);
        }

        /// <summary>
        /// Processes and handles any values in the field level objects (Field.Builder)
        /// that the records stores from the most recently seen non-null value.
        /// </summary>
        /// <param name="f">Field.</param>
        /// <param name="fmd">Field metadata defining this field.</param>
        /// <param name="storageType">Storage type.</param>
        /// <param name="displayUnits">Displayed units of this field.</param>
        protected void processPossibleFieldLevelOverrides(Field.Builder f, FieldMetadata fmd, 
            FieldMetadata.Types.FieldValueStorageType storageType, string displayUnits)
        {
            if (fmd.ValueStorageType != storageType)
                f.ValueStorageType = storageType;

            if (displayUnits != string.Empty && fmd.ValueDisplayUnits != displayUnits)
                f.ValueDisplayUnits = displayUnits;
        }

        /// <summary>
        /// Gets a field metadata object from a record metadata, based on the field name.
        /// </summary>
        /// <param name="rmd">Record metadata.</param>
        /// <param name="fieldName">Field name.</param>
        /// <returns>Field metadata object.</returns>
        public static FieldMetadata GetFieldMetadata(RecordMetadata.Builder rmd, string fieldName)
        {
            for (int i = 0; i < rmd.FieldMetadataCount; i++)
            {
                var fmd = rmd.GetFieldMetadata(i);
                if (fieldName == fmd.FieldName)
                    return fmd;
            }
            return null;
        }

        /// <summary>
        /// Gets a field metadata object from a record metadata, based on the field name.
        /// </summary>
        /// <param name="rmd">Record metadata.</param>
        /// <param name="fieldName">Field name.</param>
        /// <returns>Field metadata object.</returns>
        public static FieldMetadata GetFieldMetadata(RecordMetadata rmd, string fieldName)
        {
            for (int i = 0; i < rmd.FieldMetadataCount; i++)
            {
                var fmd = rmd.GetFieldMetadata(i);
                if (fieldName == fmd.FieldName)
                    return fmd;
            }
            return null;
        }

        /// <summary>
        /// Convert a record object into a Record protocol buffer that can be used to build a project diff.
        /// </summary>
        /// <param name="r">Builder for a Record to convert this record into.</param>
        public void ToRecord(lanravan.Record.Builder r)
        {
            r.TypeId = lanravan.Guid.Convert(this.GetRecordMetadataId());
            foreach (var f in fieldList)
                r.AddField(f);
        }

        /// <summary>
        /// This methods is no longer to be used.  The upper level APIs
        /// now use the object method Record.create() instead.
        /// </summary>
        public static Record FromRecord(lanravan.Record r)
        {
            throw new NotSupportedException("Record.FromRecord is no longer to be used");
        }

        /// <summary>
        /// Cast a value from a Field into an object based on the type of the field data type
        /// </summary>
        public static object GetFieldValueObject(Field.Builder f)
        {
            if (f.HasValueGuid)
                return lanravan.Guid.Convert(f.ValueGuid);
            else if (f.HasValueString)
                return f.ValueString;
            else if (f.HasValueInt)
                return f.ValueInt;
            else if (f.HasValueUnsignedInt)
                return f.ValueUnsignedInt;
            else if (f.HasValueLong)
                return f.ValueLong;
            else if (f.HasValueFloat)
                return f.ValueFloat;
            else if (f.HasValueDouble)
                return f.ValueDouble;
            else if (f.HasValueTimestamp)
                return lanravan.DateTime.Convert(f.ValueTimestamp);
            else if (f.HasValueBytes)
                return f.ValueBytes;
            return null;
        }

        /// <summary>
        /// Sets the name service provider.
        /// </summary>
        /// <param name="nameServiceProvider">Interface that service components in the veo implementation may provide to support name lookups.</param>
        public static void SetNameServiceProvider(INameServiceProvider nameServiceProvider)
        {
            _nameServiceProvider = nameServiceProvider;
        }

        /// <summary>
        /// Transforms a field value for use in an excel spreadsheet
        /// Use the fuid to decide how to handle certain special situations, such as timestamps and uguid/userids
        /// </summary>
        /// <returns>Untyped value that can be placed in an excel spreadsheet.</returns>
        /// <param name="f">Field.</param>
        /// <param name="fuid">Field UI descriptor.</param>
        public static object GetFieldValueAsExcelObject(Field.Builder f, FieldUIDescriptor fuid)
        {
            if (f.HasValueBytes)
            {
                return "<bytes>"; // Excel cannot handle byte arrays
            }

            object theValueObject = GetFieldValueObject(f);

            if (theValueObject is Guid)
            {
                if (fuid.HasWidget)
                {
                    if (fuid.Widget.WidgetType.Equals(RuidRecord.WIDGET_TYPE_USER))
                        return _nameServiceProvider.GetUserNameForUserId((Guid)theValueObject);

                    if (fuid.Widget.WidgetType.Equals(RuidRecord.WIDGET_TYPE_TEAM))
                        return _nameServiceProvider.GetGroupNameForGroupId((Guid)theValueObject);
                }
                else if (fuid.HasUseGuidToNameService && fuid.UseGuidToNameService == true && _nameServiceProvider != null)
                {
                    switch (fuid.GuidSubtype)
                    {
                        case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID:
                            return _nameServiceProvider.GetUserNameForUserId((Guid)theValueObject);

                        case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID:
                            return _nameServiceProvider.GetGroupNameForGroupId((Guid)theValueObject);

                        case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_ROLE_ID:
                            return _nameServiceProvider.GetRoleNameForRoleId((Guid)theValueObject);
                    }
                }
                return theValueObject.ToString();
            }

            if (theValueObject is System.DateTime)
            {
                if (((System.DateTime)theValueObject).Year < 1900)
                {
                    var dt = new System.DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Local);
                    return dt.ToOADate();
                }
                return ((System.DateTime)theValueObject).ToOADate();
            }

            return theValueObject;
        }

        /// <summary>
        /// Interprets a value from the Excel layer, and converts it into a Field object.
        ///
        /// This override lets the fmd contain null (although obviously fails in some cases).
        /// </summary>
        /// <param name="valueObject">The untyped value from the Excel layer, which will typically be a string, int, or double.</param>
        /// <param name="fmd">The FieldMetadata.</param>
        /// <param name="fieldBeforeEdit">If we're modifying an existing field, this is its value prior to selection by the control.</param>
        /// <returns>A new field.</returns>
        public static Field.Builder CreateFieldFromExcelValue(object valueObject, FieldMetadata fmd, Field.Builder fieldBeforeEdit)
        {
            return CreateFieldFromExcelValue(valueObject, fmd, fieldBeforeEdit, null);
        }

        /// <summary>
        /// Interprets a value from the Excel layer, and converts it into a Field object.
        ///
        /// </summary>
        /// <param name="valueObject">The untyped value from the Excel layer, which will typically be a string, int, or double.</param>
        /// <param name="fmd">The FieldMetadata.</param>
        /// <param name="fieldBeforeEdit">If we're modifying an existing field, this is its value prior to selection by the control.</param>
        /// <param name="ruid">Ruid.</param>
        /// <returns>A new field.</returns>
        public static Field.Builder CreateFieldFromExcelValue(object valueObject, FieldMetadata fmd, Field.Builder fieldBeforeEdit, RecordUIDescriptor ruid)
        {
            Field.Builder result = Field.CreateBuilder();

            if (fieldBeforeEdit != null)
            {
                // Copy over widget modifying properties from the field that's being modified
                if (fieldBeforeEdit.HasValueDisplayUnits)
                    result.ValueDisplayUnits = fieldBeforeEdit.ValueDisplayUnits;
                if (fieldBeforeEdit.HasValueStorageType)
                    result.ValueStorageType = fieldBeforeEdit.ValueStorageType;
            }

            if (valueObject == null)
                return result;

            var storageType = fmd.ValueStorageType;
            if (result.HasValueStorageType)
                storageType = result.ValueStorageType;

            switch (storageType)
            {
                case FieldMetadata.Types.FieldValueStorageType.STRING:
                case FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT:
                    string s = valueObject.ToString().Trim();
                    int n = fmd.StringColumnCapacity;
                    if (n > 0 && s.Length > n)
                    {
                        var fuid = ruid != null ? GetFuid(ruid, fmd) : null;
                        string targetName = fmd.FieldName;
                        if (fuid != null)
                            targetName = fuid.FieldDisplayName;
                        throw new System.Exception("Field " + targetName + ": text is longer than the limit of " + n + " characters");
                    }
                    result.ValueString = s;
                    break;

                case FieldMetadata.Types.FieldValueStorageType.INT:
                    try
                    {
                        result.ValueInt = Convert.ToInt32(valueObject);
                    }
                    catch (FormatException fe)
                    {
                        throw new FormatException(
                            string.Format("Could not convert value '{0}' to type Integer in field '{1}'\n{2}", 
                                valueObject.ToString(), GetFieldDisplayNameForMessage(ruid, fmd), fe.Message));
                    }
                    break;

                case FieldMetadata.Types.FieldValueStorageType.UNSIGNED_INT:
                    try
                    {
                        result.ValueUnsignedInt = Convert.ToUInt32(valueObject);
                    }
                    catch (FormatException fe)
                    {
                        throw new FormatException(
                            string.Format("Could not convert value '{0}' to type Unsigned Integer in field '{1}'\n{2}",
                                valueObject.ToString(), GetFieldDisplayNameForMessage(ruid, fmd), fe.Message));
                    }
                    break;

                case FieldMetadata.Types.FieldValueStorageType.LONG:
                    try
                    {
                        result.ValueLong = Convert.ToInt64(valueObject);
                    }
                    catch (FormatException fe)
                    {
                        throw new FormatException(
                            string.Format("Could not convert value '{0}' to type Long in field '{1}'\n{2}",
                                valueObject.ToString(), GetFieldDisplayNameForMessage(ruid, fmd), fe.Message));
                    }
                    break;

                case FieldMetadata.Types.FieldValueStorageType.FLOAT:
                    try
                    {
                        result.ValueFloat = Convert.ToSingle(valueObject);
                    }
                    catch (FormatException fe)
                    {
                        throw new FormatException(
                            string.Format("Could not convert value '{0}' to type Float in field '{1}'\n{2}",
                                valueObject.ToString(), GetFieldDisplayNameForMessage(ruid, fmd), fe.Message));
                    }
                    break;

                case FieldMetadata.Types.FieldValueStorageType.DOUBLE:
                    try
                    {
                        result.ValueDouble = Convert.ToDouble(valueObject);
                    }
                    catch (FormatException fe)
                    {
                        throw new FormatException(
                            string.Format("Could not convert value '{0}' to type Double in field '{1}'\n{2}",
                                valueObject.ToString(), GetFieldDisplayNameForMessage(ruid, fmd), fe.Message));
                    }
                    break;

                case FieldMetadata.Types.FieldValueStorageType.GUID:
                    try
                    {
                        try
                        {
                            result.ValueGuid = lanravan.Guid.Convert(new Guid(valueObject.ToString()));
                        }
                        catch (FormatException fe)
                        {
                            if (ruid == null)
                                throw fe;
                            var fuid = GetFuid(ruid, fmd);
                            if (fuid == null)
                                throw fe;
                            if (_nameServiceProvider == null)
                                throw fe;

                            if (fuid.HasWidget)
                            {
                                if (fuid.Widget.WidgetType.Equals(RuidRecord.WIDGET_TYPE_USER))
                                {
                                    Guid id = _nameServiceProvider.GetUserIdForUserName(valueObject.ToString());
                                    if (Guid.Empty.Equals(id))
                                        throw new FormatException("User name not found: " + valueObject.ToString() + "\nField: " + GetFuid(ruid, fmd).FieldDisplayName);
                                    result.ValueGuid = lanravan.Guid.Convert(id);
                                }
                                else
                                if (fuid.Widget.WidgetType.Equals(RuidRecord.WIDGET_TYPE_TEAM))
                                {
                                    Guid id = _nameServiceProvider.GetGroupIdForGroupName(valueObject.ToString());
                                    if (Guid.Empty.Equals(id))
                                        throw new FormatException("Team name not found: " + valueObject.ToString() + "\nField: " + GetFuid(ruid, fmd).FieldDisplayName);
                                    result.ValueGuid = lanravan.Guid.Convert(id);
                                }
                                else
                                    throw fe;
                            }
                            else
                            {
                               if (fuid.HasUseGuidToNameService == false || fuid.UseGuidToNameService == false)
                                   throw fe;
                                var subtype = fuid.GuidSubtype;
                                switch (subtype)
                                {
                                    case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID:
                                        Guid id = _nameServiceProvider.GetUserIdForUserName(valueObject.ToString());
                                        if (Guid.Empty.Equals(id))
                                            throw new FormatException("User name not found: " + valueObject.ToString() + "\nField: " + GetFuid(ruid, fmd).FieldDisplayName);
                                        result.ValueGuid = lanravan.Guid.Convert(id);
                                        break;

                                    case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID:
                                        Guid id2 = _nameServiceProvider.GetGroupIdForGroupName(valueObject.ToString());
                                        if (Guid.Empty.Equals(id2))
                                            throw new FormatException("Team name not found: " + valueObject.ToString() + "\nField: " + GetFuid(ruid, fmd).FieldDisplayName);
                                        result.ValueGuid = lanravan.Guid.Convert(id2);
                                        break;

                                    case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_ROLE_ID:
                                        Guid? id3 = _nameServiceProvider.GetRoleIdForRoleName(valueObject.ToString());
                                        if (id3 == null)
                                            throw fe;
                                        result.ValueGuid = lanravan.Guid.Convert((Guid)id3);
                                        break;
                                    default:
                                        Console.Out.Write("WARNING: Unexpected guid subtype in CreateFieldFromExcelValue");
                                        throw fe;
                                }
                            }
                        }
                    }
                    catch (FormatException fe)
                    {
                        throw new FormatException(
                            string.Format("Could not convert value '{0}' to type Guid in field '{1}'\n{2}",
                                valueObject.ToString(), GetFieldDisplayNameForMessage(ruid, fmd), fe.Message));
                    }
                    break;

                case FieldMetadata.Types.FieldValueStorageType.TIMESTAMP:
                    try
                    {
                        if (valueObject is string && (valueObject.ToString()).Length == 0)
                            return result;
                        System.DateTime convertedTime;

                        if (valueObject is double)
                            convertedTime = System.DateTime.FromOADate(Convert.ToDouble(valueObject));
                        else
                            convertedTime = Convert.ToDateTime(valueObject);

                        result.ValueTimestamp = lanravan.DateTime.Convert(convertedTime);
                    }
                    catch (FormatException fe)
                    {
                        throw new FormatException(
                            string.Format("Could not convert value '{0}' to type Timestamp in field '{1}'\n{2}",
                                valueObject.ToString(), GetFieldDisplayNameForMessage(ruid, fmd), fe.Message));
                    }
                    break;

                default:
                    throw new NotImplementedException("Unknown storage type: " + storageType);
            }

            return result;
        }

        /// <summary>
        /// Queries if two field values are equal. Uses field metadata to determine
        /// how to interpret equality test.
        /// </summary>
        /// <param name="fmd">The FMD.</param>
        /// <param name="fieldA">The field a.</param>
        /// <param name="fieldB">The field b.</param>
        /// <returns><c>true</c> if equal, <c>false</c> otherwise.</returns>
        public static bool FieldValuesEqual(FieldMetadata fmd, Field.Builder fieldA, Field.Builder fieldB)
        {
            bool aIsNull = FieldIsNull(fmd, fieldA);
            bool bIsNull = FieldIsNull(fmd, fieldB);

            if (aIsNull && bIsNull)
                return true;
            if (aIsNull || bIsNull)
                return false;

            var valType = fmd.ValueStorageType;
            if (fieldA.HasValueStorageType || fieldB.HasValueStorageType)
            {
                if (fieldA.HasValueStorageType && fieldB.HasValueStorageType)
                {
                    if (fieldA.ValueStorageType != fieldB.ValueStorageType)
                        return false;
                    valType = fieldA.ValueStorageType;
                }
                else
                {
                    if (fieldA.HasValueStorageType && fieldA.ValueStorageType != valType)
                        return false;
                    if (fieldB.HasValueStorageType && fieldB.ValueStorageType != valType)
                        return false;
                }
            }

            switch (valType)
            {
                case FieldMetadata.Types.FieldValueStorageType.STRING:
                case FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT:
                    return fieldA.ValueString.Equals(fieldB.ValueString);
                case FieldMetadata.Types.FieldValueStorageType.GUID:
                    Guid guidA = lanravan.Guid.Convert(fieldA.ValueGuid);
                    Guid guidB = lanravan.Guid.Convert(fieldB.ValueGuid);
                    return guidA.Equals(guidB);
                case FieldMetadata.Types.FieldValueStorageType.INT:
                    return fieldA.ValueInt.Equals(fieldB.ValueInt);
                case FieldMetadata.Types.FieldValueStorageType.UNSIGNED_INT:
                    return fieldA.ValueUnsignedInt.Equals(fieldB.ValueUnsignedInt);
                case FieldMetadata.Types.FieldValueStorageType.LONG:
                    return fieldA.ValueLong.Equals(fieldB.ValueLong);
                case FieldMetadata.Types.FieldValueStorageType.DOUBLE:
                    return fieldA.ValueDouble.Equals(fieldB.ValueDouble);
                case FieldMetadata.Types.FieldValueStorageType.FLOAT:
                    return fieldA.ValueFloat.Equals(fieldB.ValueFloat);
                case FieldMetadata.Types.FieldValueStorageType.TIMESTAMP:
                    return fieldA.ValueTimestamp.Equals(fieldB.ValueTimestamp);
                case FieldMetadata.Types.FieldValueStorageType.BYTES:
                    return fieldA.ValueBytes.Equals(fieldB.ValueBytes);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Tells whether the specified field has a null (not-set) value
        /// </summary>
        /// <returns><c>true</c> if field is null, <c>false</c> otherwise.</returns>
        /// <param name="fmd">The FMD.</param>
        /// <param name="fb">The fb.</param>
        public static bool FieldIsNull(FieldMetadata fmd, Field.Builder fb)
        {
            if (fb == null)
                return true;

            FieldMetadata.Types.FieldValueStorageType fieldStorageType = fmd.ValueStorageType;
            if (fb.HasValueStorageType)
                fieldStorageType = fb.ValueStorageType;

            switch (fieldStorageType)
            {
                case FieldMetadata.Types.FieldValueStorageType.STRING:
                case FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT:
                    return false == fb.HasValueString;

                case FieldMetadata.Types.FieldValueStorageType.GUID:
                    return false == fb.HasValueGuid;

                case FieldMetadata.Types.FieldValueStorageType.INT:
                    return false == fb.HasValueInt;

                case FieldMetadata.Types.FieldValueStorageType.UNSIGNED_INT:
                    return false == fb.HasValueUnsignedInt;

                case FieldMetadata.Types.FieldValueStorageType.LONG:
                    return false == fb.HasValueLong;

                case FieldMetadata.Types.FieldValueStorageType.DOUBLE:
                    return false == fb.HasValueDouble;

                case FieldMetadata.Types.FieldValueStorageType.FLOAT:
                    return false == fb.HasValueFloat;

                case FieldMetadata.Types.FieldValueStorageType.TIMESTAMP:
                    return false == fb.HasValueTimestamp;

                case FieldMetadata.Types.FieldValueStorageType.BYTES:
                    return false == fb.HasValueBytes;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Tells whether the specified field has a null (not-set) value.
        /// </summary>
        /// <returns><c>true</c> if the supplied field is null (not set); otherwise, <c>false</c>.</returns>
        /// <param name="fmd">The Field MetaData.</param>
        /// <param name="f">The field.</param>
        public static bool FieldIsNull(FieldMetadata fmd, Field f)
        {
            Field.Builder fieldBuilder = Field.CreateBuilder(f);
            return FieldIsNull(fmd, fieldBuilder);
        }

        /// <summary>
        /// Tells whether the supplied field metadata and field indicate that the associated field exists and is not "empty"
        /// </summary>
        /// <returns><c>true</c> if the supplied field is not empty; otherwise, <c>false</c>.</returns>
        /// <param name="fmd">The Field MetaData.</param>
        /// <param name="fb">The field builder.</param>
        public static bool FieldIsNotEmpty(FieldMetadata fmd, Field.Builder fb)
        {
            var fieldStorageType = fmd.ValueStorageType;
            if (fb.HasValueStorageType)
                fieldStorageType = fb.ValueStorageType;

            switch (fieldStorageType)
            {
                case FieldMetadata.Types.FieldValueStorageType.STRING:
                case FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT:
                    return (fb.HasValueString && ((fb.ValueString).Length > 0));

                case FieldMetadata.Types.FieldValueStorageType.GUID:
                    return fb.HasValueGuid;

                case FieldMetadata.Types.FieldValueStorageType.INT:
                    return fb.HasValueInt;

                case FieldMetadata.Types.FieldValueStorageType.UNSIGNED_INT:
                    return fb.HasValueUnsignedInt;

                case FieldMetadata.Types.FieldValueStorageType.LONG:
                    return fb.HasValueLong;

                case FieldMetadata.Types.FieldValueStorageType.DOUBLE:
                    return fb.HasValueDouble;

                case FieldMetadata.Types.FieldValueStorageType.FLOAT:
                    return fb.HasValueFloat;

                case FieldMetadata.Types.FieldValueStorageType.TIMESTAMP:
                    return (fb.HasValueTimestamp && lanravan.DateTime.Convert(fb.ValueTimestamp).Year > 1900);

                case FieldMetadata.Types.FieldValueStorageType.BYTES:
                    return (fb.HasValueBytes && ((fb.ValueBytes).Length > 0));
            }

            throw new NotImplementedException("Unknown storage type: " + fmd.ValueStorageType);
        }

        #region PDC_RECORD_METADATA_COMPARISONS
        /// <summary>
        /// Tells whether two field metadata object are equal (often meaning that values can be transferred between them)
        /// </summary>
        /// <returns><c>true</c> if the two supplied field metadata are the same; otherwise, <c>false</c>.</returns>
        public static bool FieldMetadatasEqual(FieldMetadata fmdA, FieldMetadata fmdB)
        {
            if (fmdA.Index != fmdB.Index)
                return false;
            if (false == fmdA.FieldName.Equals(fmdB.FieldName))
                return false;
            if (fmdA.ValueStorageType != fmdB.ValueStorageType)
                return false;
            return true;
        }

        /// <summary>
        /// Tells if two record metadata objects are equivalent (sufficiently alike that they share the same data)
        /// </summary>
        public static bool RecordMetadatasEqual(RecordMetadata rmdA, RecordMetadata rmdB)
        {
            if (rmdA == null && rmdB == null)
                return true;
            if (rmdA == null || rmdB == null)
                return false;
            if (rmdA.Equals(rmdB))
                return true;

            Guid rmdAId = lanravan.Guid.Convert(rmdA.Id);
            Guid rmdBId = lanravan.Guid.Convert(rmdB.Id);
            if (rmdAId.Equals(rmdBId))
                return true;

            return false;
        }

        /// <summary>
        /// Returns whether a supplied list contains a match for the supplied RMD, using the PDC equals function (fuzzy equality).
        /// </summary>
        public static bool ListContainsRecordMetadata(List<RecordMetadata> list, RecordMetadata rmdToFind)
        {
            foreach (var rmdIter in list)
            {
                if (RecordMetadatasEqual(rmdIter, rmdToFind))
                    return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Gets the default name for this field across most UIs (not including PDC).
        /// </summary>
        /// <returns>The field as string.</returns>
        /// <param name="tableName">Table name.</param>
        /// <param name="fmd">Field metadata defining the field.</param>
        public static string GetDefaultFieldDisplayName(string tableName, FieldMetadata fmd)
        {
            // First, try looking up by the specific RMD
            string key = tableName + fmd.Index;
            if (defaultFieldDisplayNameMap.ContainsKey(key))
                return defaultFieldDisplayNameMap[key];

            // Revert to the generic default
            Guid nullGuid = Guid.Empty;
            key = nullGuid.ToString() + fmd.Index;
            if (defaultFieldDisplayNameMap.ContainsKey(key))
                return defaultFieldDisplayNameMap[key];

            // We couldn't find a default name -- return the field name instead
            return fmd.FieldName;
        }

        /// <summary>
        /// Gets the default name for this field across most UIs (not including PDC).
        /// </summary>
        /// <returns>The field as string.</returns>
        /// <param name="rmd">Record metadata whose default record UI descriptor is searched.</param>
        /// <param name="fmd">Field metadata defining the field.</param>
        public static string GetDefaultFieldDisplayName(RecordMetadata rmd, FieldMetadata fmd)
        {
            return (from fuid in rmd.DefaultRuid.FieldUiDescriptorList
                                                     where FieldMetadatasEqual(fuid.Fmd, fmd)
                                                     select fuid.FieldDisplayName).FirstOrDefault();
        }

        /// <summary>
        /// Sets the default name for this field across most UIs (not including PDC).
        /// </summary>
        /// <param name="tableName">Name of the table or RMD that this field appears in.</param>
        /// <param name="fmd">Field metadata defining the field.</param>
        /// <param name="displayName">Display name to map to this field.</param>
        protected static void SetDefaultFieldDisplayName(string tableName, FieldMetadata fmd, string displayName)
        {
            string key = tableName + fmd.Index;
            defaultFieldDisplayNameMap[key] = displayName;
            return;
        }

        /// <summary>
        /// Little utility method used in the constructor of each generated record, to create field metadata.
        /// </summary>
        /// <returns>FieldMetadata.</returns>
        /// <param name="tableName">Table name.</param>
        /// <param name="index">Index.</param>
        /// <param name="fieldName">Field name.</param>
        /// <param name="fieldDisplayName">Field display name.</param>
        /// <param name="storageType">Storage type.</param>
        /// <param name="stringSize">(Optional) Size of the string.</param>
        protected static FieldMetadata setupField(string tableName, int index, string fieldName,
                                                  string fieldDisplayName,
                                                  FieldMetadata.Types.FieldValueStorageType storageType,
                                                  int? stringSize = null)
        {
            var fmdBuilder = FieldMetadata.CreateBuilder();
            fmdBuilder.Index = index;
            fmdBuilder.FieldName = fieldName;
            fmdBuilder.ValueStorageType = storageType;
            if (storageType == FieldMetadata.Types.FieldValueStorageType.STRING && stringSize.HasValue)
                fmdBuilder.StringColumnCapacity = (int)stringSize;
            FieldMetadata fmd = fmdBuilder.Build();
            SetDefaultFieldDisplayName(tableName, fmd, fieldDisplayName);
            return fmd;
        }

        /// <summary>
        /// Little utility method used in the constructor of each generated record, to create field UI descriptions.
        /// </summary>
        /// <returns>FieldUIDescriptor.Builder.</returns>
        /// <param name="tableName">Name of the table that this field resides in.</param>
        /// <param name="col">Column in the table for this field.</param>
        /// <param name="fmd">Field metadata defining this field.</param>
        protected static FieldUIDescriptor.Builder setupFieldUIDescriptor(string tableName, int col, FieldMetadata fmd)
        {
            var result = FieldUIDescriptor.CreateBuilder();

            result.Fmd = fmd;
            result.FieldDisplayName = GetDefaultFieldDisplayName(tableName, fmd);
            result.ColumnIndex = col;
            result.ReadOnly = false;

            return result;
        }

        /// <summary>
        /// Creates a project diff for the changes to one record.
        /// </summary>
        /// <param name="projectDiff">The ProjectDiff Builder.</param>
        /// <param name="recordBefore">Record before (if it was edited).</param>
        /// <param name="recordAfter">Record after.</param>
        /// <param name="editingExisting">Set to true if we're editing a record that already exists.</param>
        /// <param name="userName">Name of the user that we're inserting into records.</param>
        /// <param name="userId">User id.</param>
        /// <param name="summaryStrPrefix">String to start the SummaryText with.</param>
        public static bool GetProjectDiff(ProjectDiff.Builder projectDiff, Record recordBefore, Record recordAfter, bool editingExisting, string userName, Guid userId, string summaryStrPrefix)
        {
            if (editingExisting)
            {
                if (recordAfter == null) // delete request
                    return GetProjectDiffForDeletedRecord(projectDiff, recordBefore, summaryStrPrefix);
                return GetProjectDiffForEditedRecord(projectDiff, recordBefore, recordAfter, userName, userId, summaryStrPrefix);
            }
            return getProjectDiffForNewRecord(projectDiff, recordAfter, userName, userId, summaryStrPrefix);
        }

        /// <summary>
        /// Gets the project diff for new record.
        /// </summary>
        /// <returns><c>true</c> if this instance get project diff for new record; otherwise, <c>false</c>.</returns>
        /// <param name="projectDiff">Project diff.</param>
        /// <param name="record">Record.</param>
        /// <param name="userName">User name.</param>
        /// <param name="userId">User identifier.</param>
        /// <param name="summaryStrPrefix">Summary string prefix.</param>
        public static bool getProjectDiffForNewRecord(ProjectDiff.Builder projectDiff, Record record, string userName, Guid userId, string summaryStrPrefix)
        {
            // check for record updates
            List<string> relevantUpdateDescriptions = new List<string>();
            if (!CheckForRecordUpdates(null, record, relevantUpdateDescriptions, null, false))
                return false;

            // update the created on and created by fields in the to-be-inserted record based on the given userName and userId
            record.SetCreationInfo(userName, userId, System.DateTime.Now);

            // set up the project diff to be applied to the design layer after the command callback completes
            projectDiff.VeoCommandCallback = ProjectDiff.Types.VeoCommandCallback.VEO_COMMAND_CALLBACK_MY_DATABASE_SAVE_COMPLETE;
            projectDiff.ProjectDiffId = lanravan.Guid.Convert(System.Guid.NewGuid());
            
            // add the info for the record being saved to the project diff
            var tableDiffBuilder = ProjectDiff_RecordTable.CreateBuilder();
            tableDiffBuilder.DiffType = ProjectDiff_RecordTable.Types.RecordTableDiffType.RECORD_TABLE_DIFF_TYPE_PREPEND_ROW;
            tableDiffBuilder.TableId = lanravan.Guid.Convert(record.GetRecordMetadataId());
            tableDiffBuilder.TableDefinition = record.GetRecordMetadata();
            ProjectDiff_RecordTable.Builder theNewBuilder = tableDiffBuilder;
            lanravan.Record.Builder theNewRecordTable = lanravan.Record.CreateBuilder();
            record.ToRecord(theNewRecordTable);
            theNewBuilder.AddRow(theNewRecordTable);

            if (summaryStrPrefix != null)
                relevantUpdateDescriptions.Insert(0, summaryStrPrefix);

            if (projectDiff.HasSummaryText)
                relevantUpdateDescriptions.Insert(0, projectDiff.SummaryText);

            projectDiff.SummaryText = string.Join(", ", relevantUpdateDescriptions.ToArray());

            projectDiff.ProjectDiffRecordTable = tableDiffBuilder.Build();
            return true;
        }

        /// <summary>
        /// Gets the project diff for edited record.
        /// </summary>
        /// <returns><c>true</c> if this instance get project diff for edited record; otherwise, <c>false</c>.</returns>
        /// <param name="projectDiff">Project diff.</param>
        /// <param name="recordBefore">Record before.</param>
        /// <param name="recordAfter">Record after.</param>
        /// <param name="userName">User name.</param>
        /// <param name="userId">User identifier.</param>
        /// <param name="summaryStrPrefix">Summary string prefix.</param>
        public static bool GetProjectDiffForEditedRecord(ProjectDiff.Builder projectDiff, Record recordBefore, Record recordAfter, string userName, Guid userId, string summaryStrPrefix)
        {
            List<string> relevantUpdateDescriptions = new List<string>();
            List<FieldMetadata> fmdVector = new List<FieldMetadata>();
            if (!CheckForRecordUpdates(recordBefore, recordAfter, relevantUpdateDescriptions, fmdVector, true))
                return false;

            projectDiff.VeoCommandCallback = ProjectDiff.Types.VeoCommandCallback.VEO_COMMAND_CALLBACK_MY_DATABASE_SAVE_COMPLETE;
            projectDiff.ProjectDiffId = lanravan.Guid.Convert(System.Guid.NewGuid());

            // Set the description that will show up in history, etc. Metadata.
            if (summaryStrPrefix != null)
                relevantUpdateDescriptions.Insert(0, summaryStrPrefix);
            projectDiff.SummaryText = string.Join(", ", relevantUpdateDescriptions.ToArray());

            // Update the created on and created by fields in the to-be-inserted record based on the given userName and userId
            recordAfter.SetCreationInfo(userName, userId, System.DateTime.Now);
            // the fields it sets go into the column updates with the edited ones
            fmdVector.Clear();
            CheckForRecordUpdates(recordBefore, recordAfter, null, fmdVector, true);
                        
            // Set up the project diff to be applied to the design layer after the command callback completes
            var tableDiffBuilder = ProjectDiff_RecordTable.CreateBuilder();
            tableDiffBuilder.DiffType = ProjectDiff_RecordTable.Types.RecordTableDiffType.RECORD_TABLE_DIFF_TYPE_EDIT;
            tableDiffBuilder.TableId = lanravan.Guid.Convert(recordAfter.GetRecordMetadataId());
            var recordMetadata = recordAfter.GetRecordMetadata();
            tableDiffBuilder.TableDefinition = recordMetadata;

            IList<int> recordTablePrimaryKeyList = new List<int>();
            if (recordMetadata.HasRecordTableInfo)
                recordTablePrimaryKeyList = recordMetadata.RecordTableInfo.PrimaryKeyList;
            if (recordTablePrimaryKeyList.Count == 0)
                recordTablePrimaryKeyList = recordMetadata.DEPRECATEDPrimaryKeyList;


            var columnUpdateBuilder = ColumnUpdate.CreateBuilder();

            for (int i = 0; i < recordTablePrimaryKeyList.Count; ++i)
            {
                int pkFieldIdx = recordTablePrimaryKeyList[i];
                FieldMetadata fmd = recordMetadata.FieldMetadataList[pkFieldIdx];
                Column.Builder columnBldr = Column.CreateBuilder();
                columnBldr.Index = pkFieldIdx;
                columnBldr.Field = recordAfter.GetField(fmd).Build();
                columnUpdateBuilder.AddPrimaryKey(columnBldr);
            }

            for (int i = 0; i < fmdVector.Count; i++)
            {
                var fmd = fmdVector[i];
                Column.Builder columnBldr = Column.CreateBuilder();
                columnBldr.Index = fmd.Index;
                columnBldr.Field = recordAfter.GetField(fmd).Build();

                columnUpdateBuilder.AddUpdate(columnBldr);

                Column.Builder columnUndoBldr = Column.CreateBuilder();
                columnUndoBldr.Index = fmd.Index;
                columnUndoBldr.Field = recordBefore.GetField(fmd).Build();

                columnUpdateBuilder.AddUndo(columnUndoBldr);
            }

            tableDiffBuilder.AddColumnUpdate(columnUpdateBuilder);

            projectDiff.ProjectDiffRecordTable = tableDiffBuilder.Build();
            
            return true;
        }

        /// <summary>
        /// Gets the project diff for deleted record.
        /// </summary>
        /// <returns><c>true</c> if this instance get project diff for deleted record; otherwise, <c>false</c>.</returns>
        /// <param name="projectDiff">Project diff.</param>
        /// <param name="recordBefore">Record before.</param>
        /// <param name="summaryStrPrefix">Summary string prefix.</param>
        private static bool GetProjectDiffForDeletedRecord(ProjectDiff.Builder projectDiff, Record recordBefore, string summaryStrPrefix)
        {
            projectDiff.VeoCommandCallback = ProjectDiff.Types.VeoCommandCallback.VEO_COMMAND_CALLBACK_MY_DATABASE_SAVE_COMPLETE;
            projectDiff.SummaryText = summaryStrPrefix;
            projectDiff.ProjectDiffId = lanravan.Guid.Convert(System.Guid.NewGuid());

            Guid theTableId = recordBefore.GetRecordMetadataId();

            var tableDiffBuilder = ProjectDiff_RecordTable.CreateBuilder();
            tableDiffBuilder.DiffType = ProjectDiff_RecordTable.Types.RecordTableDiffType.RECORD_TABLE_DIFF_TYPE_DELETE_ROW;
            tableDiffBuilder.TableId = lanravan.Guid.Convert(theTableId);
            tableDiffBuilder.TableDefinition = recordBefore.GetRecordMetadata();

            lanravan.Record.Builder deletedRecordTable = lanravan.Record.CreateBuilder();
            recordBefore.ToRecord(deletedRecordTable);
            tableDiffBuilder.AddRow(deletedRecordTable);

            projectDiff.ProjectDiffRecordTable = tableDiffBuilder.Build();

            return true;
        }

        /// <summary>
        /// Check for recordtable updates based on the edit boxes, also building a list of updates and signaling whether anything changed.
        /// </summary>
        private static bool CheckForRecordUpdates(Record recordBeforeEdits, Record recordAfter, List<string> outputDescriptionList, List<FieldMetadata> fmdVector, bool editingExisting)
        {
            if (recordBeforeEdits != null)
            {
                if (false == recordAfter.GetRecordMetadataId().Equals(recordBeforeEdits.GetRecordMetadataId()))
                    throw new ArgumentOutOfRangeException("RMD ID mismatch");
            }
            bool retVal = false;
            var rmd = recordAfter.GetRecordMetadata();
            var ruid = recordAfter.GetDefaultRUID();

            for (int i = 0; i < rmd.FieldMetadataCount; i++)
            {
                var fmd = rmd.FieldMetadataList[i];
                var changed = recordAfter.GetField(fmd);
                var original = Field.CreateBuilder();
                if (recordBeforeEdits != null)
                    original = recordBeforeEdits.GetField(fmd);

                bool thisResult = FieldValuesEqual(fmd, changed, original);

                // A change was found, so make note of it.
                if (false == thisResult)
                {
                    retVal = true;
                    if (outputDescriptionList != null)
                    {
                        if (!editingExisting && outputDescriptionList.Count == 0)
                            outputDescriptionList.Add("Added new record");

                        var fuid = GetFuid(ruid, fmd);
                        string changedText = (GetFieldValueAsString(changed, fuid, false));
                        string originalText = (GetFieldValueAsString(original, fuid, false));
                        string changeString;

                        string title = GetDefaultFieldDisplayName(recordAfter.GetType().Name, fmd);

                        if (editingExisting)
                            changeString = String.Format("Changed {0} from '{1}' to '{2}'", title, originalText, changedText);
                        else
                            changeString = String.Format("Set {0} to '{1}'", title, changedText);

                        outputDescriptionList.Add(changeString);
                    }
                    if (fmdVector != null)
                        fmdVector.Add(fmd);
                }
            }

            return retVal;
        }


        /// <summary>
        /// Gets the FUID (field UI descriptor) from a RUID (record Ui descriptor) that matches a given FMD.
        /// </summary>
        /// <returns>Field UI descriptor.</returns>
        /// <param name="ruid">Record UI descriptor.</param>
        /// <param name="fmd">Field metadata defining the field for which we want to know how it appears in the UI.</param>
        public static FieldUIDescriptor GetFuid(RecordUIDescriptor ruid, FieldMetadata fmd)
        {
            foreach (var fuidIter in ruid.FieldUiDescriptorList)
            {
                if (FieldMetadatasEqual(fmd, fuidIter.Fmd))
                    return fuidIter;
            }
            return null;
        }

        /// <summary>
        /// Gets the display name of a field for messages, falling back to the field name.
        /// </summary>
        private static string GetFieldDisplayNameForMessage(RecordUIDescriptor ruid, FieldMetadata fmd)
        {
            var fuid = ruid != null ? GetFuid(ruid, fmd) : null;
            return fuid != null ? fuid.FieldDisplayName : fmd.FieldName;
        }

        /// <summary>
        /// Translates a field into a string.
        ///
        /// This is PDC logic being replicated at the Record level.
        /// 
        /// Can be configured to return an empty string instead of an actual "null" in the case where there is no value in the object.
        /// </summary>
        public static string GetFieldValueAsString(Field.Builder fb, FieldUIDescriptor fuid, bool allowNull)
        {
            if (fb.HasValueBytes) // work with a bunch of bytes that will be serialized or deserialized as a probuf message!
            {
                return "<bytes>";
            }
            var obj = GetFieldValueObject(fb);

            if (obj == null)
            {
                if (allowNull)
                    return null;
                return "";
            }
            
            return GetFieldValueObjectAsString(obj, fuid);
        }

        /// <summary>
        /// Gets the field value object as string.
        /// </summary>
        /// <returns>The field value object as string.</returns>
        /// <param name="obj">Object.</param>
        /// <param name="fuid">Field UI descriptor.</param>
        private static string GetFieldValueObjectAsString(object obj, FieldUIDescriptor fuid)
        {
            if (obj == null)
                return "";

            if (obj is Guid && fuid != null)
            {
                if (fuid.HasWidget)
                {
                    if (fuid.Widget.WidgetType.Equals(RuidRecord.WIDGET_TYPE_USER))
                        return  _nameServiceProvider.GetUserNameForUserId((Guid)obj);
                    if (fuid.Widget.WidgetType.Equals(RuidRecord.WIDGET_TYPE_TEAM))
                        return _nameServiceProvider.GetGroupNameForGroupId((Guid)obj);
                }

                if (fuid.HasUseGuidToNameService && fuid.UseGuidToNameService && _nameServiceProvider != null)
                {
                    switch (fuid.GuidSubtype)
                    {
                        case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID:
                            return _nameServiceProvider.GetUserNameForUserId((Guid)obj);

                        case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID:
                            return _nameServiceProvider.GetGroupNameForGroupId((Guid)obj);
                    }
                }
            }
            return obj.ToString();
        }

        /// <summary>
        /// Registers an action to be performed when one of the records with the given guid is created.
        /// </summary>
        /// <param name="guid">Guid of the records for which the action should be performed.</param>
        /// <param name="action">Action to be performed for the records with the given guid after it is created.</param>
        public static void RegisterRecordPostProcessor(Guid guid, Action<Record> action)
        {
            recordPostProcessors[guid] = action;
        }

        /// <summary>
        /// Get the string representation of the field date value
        /// </summary>
        public static string GetFieldValueDateString(Record r, FieldMetadata fmd)
        {
            var val = GetFieldValueObject(r.GetField(fmd));
            if (val == null)
                return "";
            if (val is System.DateTime)
            {
                var valTime = (System.DateTime)val;
                if (System.DateTime.MinValue.Equals(valTime))
                    return "";
                return (valTime.ToShortDateString());
            }
            return val.ToString();
        }

        /// <summary>
        /// Get the string representation of the field time value
        /// </summary>
        public static string GetFieldValueTimeString(Record r, FieldMetadata fmd)
        {
            var val = GetFieldValueObject(r.GetField(fmd));
            if (val is System.DateTime)
            {
                var valTime = (System.DateTime)val;
                if (System.DateTime.MinValue.Equals(valTime))
                    return "";
                return (valTime.ToShortTimeString());
            }
            if (val == null)
                return "";
            return val.ToString();
        }

        public static bool RecordsAreEqual(Record r1, Record r2)
        {
            if (r1 == null || r2 == null)
                throw new ArgumentOutOfRangeException();

            if (!r2.GetRecordMetadataId().Equals(r1.GetRecordMetadataId()))
                return false;

            // Do an iteration comparing the fields
            var rmd = r2.GetRecordMetadata();

            for (int i = 0; i < rmd.FieldMetadataCount; i++)
            {
                var fmd = rmd.FieldMetadataList[i];
                var thisField = r1.GetField(fmd);
                var thatField = r2.GetField(fmd);

                bool thisResult = FieldValuesEqual(fmd, thisField, thatField);

                if (!thisResult)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Populates the fields of a given record from the fields of a different record based on a given map of 
        /// fieldmetadata to fieldmetadata objects.  NOTE: It is assumed that the source should always be a record 
        /// of the same record type of its DefaultRUID.
        /// </summary>
        public static bool PopulateFields(Record source, Record dest, Dictionary<FieldMetadata, FieldMetadata> fmdDestToSourceMap)
        {
            foreach (var key in fmdDestToSourceMap.Keys)
            {
                Field.Builder thatField = Field.CreateBuilder(source.GetField(fmdDestToSourceMap[key]).Build());
                dest.SetField(key, thatField);
            }

            return true;
        }

        /// <summary>
        /// Creates a deep copy of a a given value of type T
        /// </summary>
        /// <typeparam name="T">type of the object to be cloned</typeparam>
        /// <param name="record">value to be cloned</param>
        /// <returns>a deep copy of a value of type T</returns>
        public static T Clone<T>(T record) where T: Record
        {
            T newInst = record.NewInstance(record.GetRecordMetadata()) as T;
            var fmdDestToSourceMap = record.GetRecordMetadata().FieldMetadataList.ToDictionary(fmd => fmd, fmd => fmd);

            PopulateFields(record, newInst, fmdDestToSourceMap);

            return newInst;
        }
    }
}
