/*
 * Base type for typed records held as a list of protobuf Field builders, where a field's slot is
 * its FieldMetadata.Index. A static factory maps each metadata id to a prototype record.
 * FromRecord looks up an incoming record's TypeId there and lets the prototype's Create build the
 * instance, and ToRecord writes an instance back. Static helpers compare fields and metadata,
 * decide whether a field is empty, and convert field values to and from spreadsheet cell values.
 * Default display names live in a static map keyed by metadata id and field index, with the base
 * id as a shared fallback. All state here is static and shared by every subclass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Google.ProtocolBuffers;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;

namespace PelteFen
{
    public abstract class Record
    {
        /// <summary>
        /// Id reported by the base class and used as the fallback key prefix in
        /// GetDefaultFieldDisplayName, so names registered under it apply to every record type.
        /// </summary>
        protected static readonly Guid ABSTRACT_CLASS_TEMP_ID = Guid.Empty;

        protected static int numFields_RecordClass = 0;

        /// <summary>
        /// Metadata id to prototype record; filled by RegisterForeignRecordMetadata and read by
        /// FromRecord and GetRecordMetadata(Guid).
        /// </summary>
        protected static Dictionary<Guid, Record> recordFactoryRepository = new Dictionary<Guid, Record>();

        /// <summary>
        /// The slot for a field is its FieldMetadata.Index; setField pads with empty builders so
        /// any index it is given exists.
        /// </summary>
        protected List<Field.Builder> fieldList = new List<Field.Builder>();

        /// <summary>
        /// While this is null, GetFieldValueAsExcelObject shows guids as their string form instead
        /// of names.
        /// </summary>
        private static INameServiceProvider _nameServiceProvider = null;

        /// <summary>
        /// Each key is the metadata id's fixed-length guid string followed by the field index
        /// digits, so keys for different ids or indexes do not collide.
        /// </summary>
        private static Dictionary<string, string> defaultFieldDisplayNameMap = new Dictionary<string, string>();

        protected Record()
        {
        }

        public virtual Guid GetRecordMetadataId()
        {
            return ABSTRACT_CLASS_TEMP_ID;
        }

        public virtual RecordMetadata GetRecordMetadata()
        {
            return null;
        }

        public virtual Record Create(lanravan.Record r)
        {
            Console.WriteLine("ERROR: Record::Create() should only be called on a subclass.");
            return null;
        }

        public virtual RecordUIDescriptor GetDefaultRUID()
        {
            return null;
        }

        public Field.Builder GetField(FieldMetadata fmd)
        {
            // An index past the end of the list gives null instead of an exception.
            if (fieldList.Count <= fmd.Index)
            {
                return null;
            }

            return fieldList[fmd.Index];
        }

        public void SetField(FieldMetadata fmd, Field.Builder f)
        {
            setField(fmd.Index, f);
        }

        protected void setField(int index, Field.Builder f)
        {
            // Pads with empty builders. With two slots and index 4, slots 2, 3 and 4 are added,
            // then slot 4 is replaced.
            while (fieldList.Count <= index)
            {
                fieldList.Add(Field.CreateBuilder());
            }

            fieldList[index] = f;
        }

        /// <summary>
        /// Needs GetRecordMetadata to return non-null, so it may only be called once the subclass
        /// can supply its metadata. It only adds the fields still missing, so a second call (a
        /// subclass constructor after its base constructor) leaves the list as it is.
        /// </summary>
        protected void initFields()
        {
            RecordMetadata rmd = GetRecordMetadata();
            for (int i = fieldList.Count; i < rmd.FieldMetadataCount; i++)
            {
                //  create all the empty field's for this record instance
                fieldList.Add(Field.CreateBuilder());
            }
        }

        public virtual Guid InstanceId
        {
            // Indexing fieldList by the property id index below assumes initFields has already
            // sized the list to the metadata.
            get {
                RecordMetadata rmd = GetRecordMetadata();
                // Without an instance-id index in the metadata, the object property id field is
                // used, but only if the metadata field at that index matches it by index, name and
                // storage type; otherwise the result is Guid.Empty.
                if (!rmd.HasFieldIndexInstanceId)
                {
                    // here we attempt to default to using the property.id
                    if (ObjectProperty.FMD_PROPERTY_ID.Index < rmd.FieldMetadataCount)
                    {
                        // this record has the id field, now just ensure it's really the Object Property id and we can use it.
                        FieldMetadata fmdForInstanceId = rmd.FieldMetadataList[ObjectProperty.FMD_PROPERTY_ID.Index];
                        if (Record.FieldMetadatasEqual(fmdForInstanceId, ObjectProperty.FMD_PROPERTY_ID))
                        {
                            Field.Builder f = fieldList[ObjectProperty.FMD_PROPERTY_ID.Index];
                            return lanravan.Guid.Convert(f.ValueGuid);
                        }
                    }
                    return Guid.Empty;
                }

                // An instance-id index outside the field list gives Guid.Empty rather than
                // throwing.
                if (rmd.FieldIndexInstanceId < 0 || rmd.FieldIndexInstanceId >= fieldList.Count)
                {
                    return Guid.Empty;
                }

                Field.Builder fieldForInstanceId = fieldList[rmd.FieldIndexInstanceId];
                return lanravan.Guid.Convert(fieldForInstanceId.ValueGuid);
            }

            set {
                RecordMetadata rmd = GetRecordMetadata();
                if (!rmd.HasFieldIndexInstanceId)
                {
                    // here we attempt to default to using the property.id
                    if (ObjectProperty.FMD_PROPERTY_ID.Index < rmd.FieldMetadataCount)
                    {
                        // this record has the id field, now just ensure it's really the Object Property id and we can use it.
                        FieldMetadata fmdForInstanceId = rmd.FieldMetadataList[ObjectProperty.FMD_PROPERTY_ID.Index];
                        if (Record.FieldMetadatasEqual(fmdForInstanceId, ObjectProperty.FMD_PROPERTY_ID))
                        {
                            Field.Builder f = fieldList[ObjectProperty.FMD_PROPERTY_ID.Index];
                            // The builder is changed in place and then stored back in its slot, so
                            // any overrides already on that field are kept.
                            f.ValueGuid = lanravan.Guid.Convert(value);
                            SetField(rmd.GetFieldMetadata(ObjectProperty.FMD_PROPERTY_ID.Index), f);
                        }
                    }
                    return;
                }

                // An out-of-range index leaves the record unchanged without any error.
                if (rmd.FieldIndexInstanceId < 0 || rmd.FieldIndexInstanceId >= fieldList.Count)
                {
                    return;
                }

                Field.Builder fieldForInstanceId = fieldList[rmd.FieldIndexInstanceId];
                fieldForInstanceId.ValueGuid = lanravan.Guid.Convert(value);
                SetField(rmd.GetFieldMetadata(rmd.FieldIndexInstanceId), fieldForInstanceId);
            }
        }

        public virtual void SetCreationInfo(string createdBy, Guid createdById, DateTime createdOn)
        {
            // Each of the three values goes to the field the metadata names, or else to the
            // matching object property field if the metadata field at that index matches it. Each
            // write uses a new builder, which drops any storage-type or units override the old
            // field had.
            RecordMetadata rmd = GetRecordMetadata();
            if (rmd.HasFieldIndexModifiedByUserName)
            {
                int idx = rmd.FieldIndexModifiedByUserName;
                // The upper check stops at the last field, so GetFieldMetadata is only asked for
                // an index it holds.
                if (idx > -1 && idx < rmd.FieldMetadataCount)
                {
                    Field.Builder f = Field.CreateBuilder();
                    f.ValueString = createdBy;
                    SetField(rmd.GetFieldMetadata(rmd.FieldIndexModifiedByUserName), f);
                }
            }
            else
            {
                if (ObjectProperty.FMD_CREATED_BY.Index < rmd.FieldMetadataCount)
                {
                    // here we default to using the property.created_by, must ensure it's really the Object Property fmd and we can use it.
                    FieldMetadata fmd = rmd.FieldMetadataList[ObjectProperty.FMD_CREATED_BY.Index];
                    if (Record.FieldMetadatasEqual(fmd, ObjectProperty.FMD_CREATED_BY))
                    {
                        Field.Builder f = Field.CreateBuilder();
                        f.ValueString = createdBy;
                        SetField(fmd, f);
                    }
                }
            }

            if (rmd.HasFieldIndexModifiedByUserId)
            {
                int idx = rmd.FieldIndexModifiedByUserId;
                // As above, the bounds are checked against the metadata's field count, not the
                // list length; SetField pads the list if needed.
                if (idx > -1 && idx < rmd.FieldMetadataCount)
                {
                    Field.Builder f = Field.CreateBuilder();
                    f.ValueGuid = lanravan.Guid.Convert(createdById);
                    SetField(rmd.GetFieldMetadata(rmd.FieldIndexModifiedByUserId), f);
                }
            }
            else
            {
                if (ObjectProperty.FMD_CREATED_BY_ID.Index < rmd.FieldMetadataCount)
                {
                    // here we default to using the property.created_by_id, must ensure it's really the Object Property fmd and we can use it.
                    FieldMetadata fmd = rmd.FieldMetadataList[ObjectProperty.FMD_CREATED_BY_ID.Index];
                    if (Record.FieldMetadatasEqual(fmd, ObjectProperty.FMD_CREATED_BY_ID))
                    {
                        Field.Builder f = Field.CreateBuilder();
                        f.ValueGuid = lanravan.Guid.Convert(createdById);
                        SetField(fmd, f);
                    }
                }
            }

            if (rmd.HasFieldIndexModifiedTimestamp)
            {
                int idx = rmd.FieldIndexModifiedTimestamp;
                // A negative or too-large timestamp index means the time is not written at all.
                if (idx > -1 && idx < rmd.FieldMetadataCount)
                {
                    Field.Builder f = Field.CreateBuilder();
                    f.ValueTimestamp = lanravan.DateTime.Convert(createdOn);
                    SetField(rmd.GetFieldMetadata(rmd.FieldIndexModifiedTimestamp), f);
                }
            }
            else
            {
                if (ObjectProperty.FMD_CREATED_ON.Index < rmd.FieldMetadataCount)
                {
                    // here we default to using the property.created_on, must ensure it's really the Object Property fmd and we can use it.
                    FieldMetadata fmd = rmd.FieldMetadataList[ObjectProperty.FMD_CREATED_ON.Index];
                    if (Record.FieldMetadatasEqual(fmd, ObjectProperty.FMD_CREATED_ON))
                    {
                        Field.Builder f = Field.CreateBuilder();
                        f.ValueTimestamp = lanravan.DateTime.Convert(createdOn);
                        SetField(fmd, f);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload below with no display units, so only the storage type can be
        /// overridden.
        /// </summary>
        protected void processPossibleFieldLevelOverrides(Field.Builder f, FieldMetadata fmd, FieldMetadata.Types.FieldValueStorageType storageType)
        {
            processPossibleFieldLevelOverrides(f, fmd, storageType, string.Empty);
        }

        protected void processPossibleFieldLevelOverrides(Field.Builder f, FieldMetadata fmd,
            FieldMetadata.Types.FieldValueStorageType storageType, string displayUnits)
        {
            // An override goes on the field only when it differs from the metadata. If the
            // metadata says INT and DOUBLE is asked for, the field gets DOUBLE; if INT is asked
            // for, the field is left as it is, including any override it already had.
            if (fmd.ValueStorageType != storageType)
            {
                f.ValueStorageType = storageType;
            }

            // An empty units string means no units override is wanted.
            if (displayUnits != string.Empty && fmd.ValueDisplayUnits != displayUnits)
            {
                f.ValueDisplayUnits = displayUnits;
            }
        }

        public static RecordMetadata GetRecordMetadata(Guid id)
        {
            // Reads the metadata through the registered prototype, so it works only after that
            // type has been put in the factory.
            if (recordFactoryRepository.ContainsKey(id))
            {
                return recordFactoryRepository[id].GetRecordMetadata();
            }
            else
            {
                Console.WriteLine("ERROR: Record::GetRecordMetadata(" + id.ToString() + ") Failed.");
                Console.WriteLine("       Is it possible the static Init() method was not called for this Record subclass?");
                return null;
            }
        }

        public static bool RecordMetadataIsRegistered(RecordMetadata rmd)
        {
            Guid id = lanravan.Guid.Convert(rmd.Id);
            return recordFactoryRepository.ContainsKey(id);
        }

        public static void RegisterForeignRecordMetadata(RecordMetadata rmd)
        {
            Guid id = lanravan.Guid.Convert(rmd.Id);
            // The first registration for an id wins. Building the ForeignRecord also fills
            // ForeignRecord's own dictionaries and the display-name map.
            if (!recordFactoryRepository.ContainsKey(id))
            {
                Record r = new ForeignRecord(rmd);
                recordFactoryRepository[id] = r;
            }
        }

        public static FieldMetadata GetFieldMetadata(RecordMetadata.Builder rmd, string fieldName)
        {
            // Linear search by exact, case-sensitive name that returns the first match or null.
            for (int i = 0; i < rmd.FieldMetadataCount; i++)
            {
                FieldMetadata fmd = rmd.GetFieldMetadata(i);
                if (fieldName == fmd.FieldName)
                {
                    return fmd;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as the builder overload above, on built metadata.
        /// </summary>
        public static FieldMetadata GetFieldMetadata(RecordMetadata rmd, string fieldName)
        {
            for (int i = 0; i < rmd.FieldMetadataCount; i++)
            {
                FieldMetadata fmd = rmd.GetFieldMetadata(i);
                if (fieldName == fmd.FieldName)
                {
                    return fmd;
                }
            }
            return null;
        }

        public void ToRecord(lanravan.Record.Builder r)
        {
            // add the required 'type id'
            r.TypeId = lanravan.Guid.Convert(GetRecordMetadataId());

            // add all other fields
            foreach (Field.Builder f in fieldList)
            {
                // Fields are appended in slot order. Calling this twice on the same builder adds
                // every field twice.
                r.AddField(f);
            }
        }

        public static Record FromRecord(lanravan.Record r)
        {
            Guid recId = lanravan.Guid.Convert(r.TypeId);

            // does the RecordFactory know how to create this Record?
            if (recordFactoryRepository.ContainsKey(recId) == false)
            {
                // Nope, it doesn't have that type...
                return null;
            }


            // create a record from the factory...
            Record rNew = recordFactoryRepository[recId].Create(r);

            return rNew;
        }

        public static object GetFieldValueObject(Field.Builder f)
        {
            // The first value that is set wins, in this order: guid, string, int, unsigned int,
            // long, float, double, timestamp, bytes. The field's storage type is not consulted,
            // and a field with no value gives null.
            if (f.HasValueGuid)
            {
                return lanravan.Guid.Convert(f.ValueGuid);
            }
            else if (f.HasValueString)
            {
                return f.ValueString;
            }
            else if (f.HasValueInt)
            {
                return f.ValueInt;
            }
            else if (f.HasValueUnsignedInt)
            {
                return f.ValueUnsignedInt;
            }
            else if (f.HasValueLong)
            {
                return f.ValueLong;
            }
            else if (f.HasValueFloat)
            {
                return f.ValueFloat;
            }
            else if (f.HasValueDouble)
            {
                return f.ValueDouble;
            }
            else if (f.HasValueTimestamp)
            {
                return lanravan.DateTime.Convert(f.ValueTimestamp);
            }
            else if (f.HasValueBytes)
            {
                return f.ValueBytes;
            }

            return null;
        }

        public static void SetNameServiceProvider(INameServiceProvider nameServiceProvider)
        {
            _nameServiceProvider = nameServiceProvider;
        }

        public static object GetFieldValueAsExcelObject(Field.Builder f, FieldUIDescriptor fuid)
        {
            // Bytes are shown as a fixed placeholder instead of their content.
            if (f.HasValueBytes)
            {
                return "<bytes>";
            }

            object valueObject = GetFieldValueObject(f);

            if (valueObject is Guid)
            {
                // The name lookup needs the descriptor flag set and true, plus a provider. Only
                // the user and team subtypes are translated; other subtypes fall through to the
                // guid's string form.
                if (fuid.HasUseGuidToNameService && fuid.UseGuidToNameService && _nameServiceProvider != null)
                {
                    switch (fuid.GuidSubtype)
                    {
                        case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID:
                            return _nameServiceProvider.GetUserNameForUserId((Guid)valueObject);                            
                        case FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID:
                            return _nameServiceProvider.GetGroupNameForGroupId((Guid)valueObject);
                    }
                }

                return valueObject.ToString();
            }

            if (valueObject is DateTime)
            {
                DateTime utc = (DateTime)valueObject;
                // Dates before 1900 are raised to 1900-01-01 before being turned into an OLE
                // Automation date number.
                if (utc.Year < 1900)
                {
                    // handle excel c# bug.  excel won't allow less than 1/1/1900
                    utc = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Local);
                }
                return utc.ToOADate();
            }

            return valueObject;
        }
        
        public static Field.Builder CreateFieldFromExcelValue(Object valueObject, FieldMetadata fmd, Field.Builder fieldBeforeEdit)
        {
            // Units and storage-type overrides from the field before the edit are carried over
            // before the value is converted.
            Field.Builder newF = Field.CreateBuilder();

            // overrides?
            if ( fieldBeforeEdit != null )
            {
                if (fieldBeforeEdit.HasValueDisplayUnits)
                {
                    newF.ValueDisplayUnits = fieldBeforeEdit.ValueDisplayUnits;
                }
                if (fieldBeforeEdit.HasValueStorageType)
                {
                    newF.ValueStorageType = fieldBeforeEdit.ValueStorageType;
                }
            }

            // if this is null, we return a null ('empty') F.
            if (valueObject == null)
            {
                // A null value gives a field with only the carried-over overrides and no value,
                // which FieldIsNull reports as null.
                return newF;
            }

            // which storage-type to use?  default from record's metadata, or an
            // override set in the f2 edit user interface prior to calling this method
            FieldMetadata.Types.FieldValueStorageType valueStorageType = fmd.ValueStorageType;
            if (newF.HasValueStorageType)
            {
                valueStorageType = newF.ValueStorageType;
            }

            // Convert throws on text it cannot parse and on numbers out of range, for example
            // 3000000000 for INT. Storage types not listed here, BYTES included, throw
            // NotImplementedException.
            switch (valueStorageType)
            {
                case FieldMetadata.Types.FieldValueStorageType.STRING:
                    // Text is trimmed, so a cell holding " abc " is stored as "abc".
                    newF.ValueString = valueObject.ToString().Trim();
                    break;

                case FieldMetadata.Types.FieldValueStorageType.INT:
                    newF.ValueInt = Convert.ToInt32(valueObject);
                    break;

                case FieldMetadata.Types.FieldValueStorageType.UNSIGNED_INT:
                    newF.ValueUnsignedInt = Convert.ToUInt32(valueObject);
                    break;

                case FieldMetadata.Types.FieldValueStorageType.LONG:
                    newF.ValueLong = Convert.ToInt64(valueObject);
                    break;

                case FieldMetadata.Types.FieldValueStorageType.FLOAT:
                    newF.ValueFloat = Convert.ToSingle(valueObject);
                    break;

                case FieldMetadata.Types.FieldValueStorageType.DOUBLE:
                    newF.ValueDouble = Convert.ToDouble(valueObject);
                    break;

                case FieldMetadata.Types.FieldValueStorageType.GUID:
                    // The guid is parsed from the value's string form and throws if that is not a
                    // valid guid.
                    newF.ValueGuid = lanravan.Guid.Convert(new Guid(valueObject.ToString()));
                    break;

                case FieldMetadata.Types.FieldValueStorageType.TIMESTAMP:
                    DateTime valueUtc;
                    // A double is read as an OLE Automation date, the inverse of ToOADate above,
                    // so a fraction of .5 gives 12:00. Any other type goes through
                    // Convert.ToDateTime.
                    if (valueObject is double)
                    {
                        double doubleAsExcelDateTime = Convert.ToDouble(valueObject);
                        valueUtc = DateTime.FromOADate(doubleAsExcelDateTime);
                    }
                    else
                    {
                        valueUtc = Convert.ToDateTime(valueObject);
                    }
                    newF.ValueTimestamp = lanravan.DateTime.Convert(valueUtc);
                    break;

                default:
                    throw new NotImplementedException();
            }

            return newF;
        }

        public static bool FieldValuesEqual(FieldMetadata fmd, Field.Builder fieldA, Field.Builder fieldB)
        {
            // is any value in the field null?
            bool fieldANull = Record.FieldIsNull(fmd, fieldA);
            bool fieldBNull = Record.FieldIsNull(fmd, fieldB);

            // Each field is tested for null using its own effective storage type. Two null fields
            // are equal; a null field and a non-null one are not.
            if (fieldANull)
            {
                if (fieldBNull)
                {
                    return true;
                }
            }

            if (fieldANull || fieldBNull)
            {
                return false;
            }


            // what is the native storage type for this field value?
            FieldMetadata.Types.FieldValueStorageType fieldValueStorageType = fmd.ValueStorageType;
            // Overrides decide the comparison type. If both fields have one, they must agree. If
            // only one has one, it must equal the metadata type. Otherwise the metadata type is
            // used. Any disagreement returns false before the values are compared.
            if (fieldA.HasValueStorageType || fieldB.HasValueStorageType)
            {
                if (fieldA.HasValueStorageType && fieldB.HasValueStorageType)
                {
                    if (fieldA.ValueStorageType != fieldB.ValueStorageType)
                    {
                        return false;
                    }

                    fieldValueStorageType = fieldA.ValueStorageType;
                }
                else
                {
                    if (fieldA.HasValueStorageType && fieldA.ValueStorageType != fieldValueStorageType)
                    {
                        return false;
                    }
                    if (fieldB.HasValueStorageType && fieldB.ValueStorageType != fieldValueStorageType)
                    {
                        return false;
                    }
                }
            }

            // do the actual value comparision
            switch (fieldValueStorageType)
            {
                case FieldMetadata.Types.FieldValueStorageType.STRING:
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
                    // Bytes are compared with ByteString.Equals. Timestamps above are compared
                    // with the timestamp message's Equals.
                    return fieldA.ValueBytes.Equals(fieldB.ValueBytes);
            }

            // Reached only for a storage type the switch does not handle.
            throw new NotImplementedException();
        }

        public static bool FieldIsNull(FieldMetadata fmd, Field.Builder fb)
        {
            // what is the native storage type for this field value?
            FieldMetadata.Types.FieldValueStorageType fieldValueStorageType = fmd.ValueStorageType;
            // A field's own storage override takes precedence over the metadata type.
            if (fb.HasValueStorageType)
            {
                fieldValueStorageType = fb.ValueStorageType;
            }

            // Null means the value slot for the effective type is unset, even if another slot
            // holds a value. An INT field that has only ValueString set counts as null.
            switch (fieldValueStorageType)
            {
                case FieldMetadata.Types.FieldValueStorageType.STRING:
                    return fb.HasValueString != true;

                case FieldMetadata.Types.FieldValueStorageType.GUID:
                    return fb.HasValueGuid != true;

                case FieldMetadata.Types.FieldValueStorageType.INT:
                    return fb.HasValueInt != true;

                case FieldMetadata.Types.FieldValueStorageType.UNSIGNED_INT:
                    return fb.HasValueUnsignedInt != true;

                case FieldMetadata.Types.FieldValueStorageType.LONG:
                    return fb.HasValueLong != true;

                case FieldMetadata.Types.FieldValueStorageType.DOUBLE:
                    return fb.HasValueDouble != true;

                case FieldMetadata.Types.FieldValueStorageType.FLOAT:
                    return fb.HasValueFloat != true;

                case FieldMetadata.Types.FieldValueStorageType.TIMESTAMP:
                    return fb.HasValueTimestamp != true;

                case FieldMetadata.Types.FieldValueStorageType.BYTES:
                    return fb.HasValueBytes != true;
            }

            throw new NotImplementedException();
        }

        public static bool FieldIsNull(FieldMetadata fmd, Field f)
        {
            // Copies the built field into a builder so the builder overload can decide.
            Field.Builder fb = Field.CreateBuilder(f);

            return FieldIsNull(fmd, fb);
        }

        public static bool FieldMetadatasEqual(FieldMetadata fmdA, FieldMetadata fmdB)
        {
            // Only index, name and storage type are compared; any other metadata settings are
            // ignored. This is the match the object property fallbacks rely on.
            if (fmdA.Index != fmdB.Index)
            {
                return false;
            }

            if ( ! fmdA.FieldName.Equals(fmdB.FieldName) )
            {
                return false;
            }

            if (fmdA.ValueStorageType != fmdB.ValueStorageType)
            {
                return false;
            }

            return true;
        }

        public static bool RecordMetadatasEqual(RecordMetadata rmdA, RecordMetadata rmdB)
        {
            // Fully equal messages match. Failing that, two metadata with the same id count as
            // equal even if their fields differ.
            if (rmdA.Equals(rmdB))
            {
                return true;
            }

            Guid idA = lanravan.Guid.Convert(rmdA.Id);
            Guid idB = lanravan.Guid.Convert(rmdB.Id);
            return idA.Equals(idB);
        }

        public static bool ListContainsRecordMetadata(List<RecordMetadata> list, RecordMetadata rmdToFind)
        {
            // Linear scan that uses RecordMetadatasEqual, so a list entry with the same id counts
            // as a match.
            foreach (RecordMetadata rmd in list)
            {
                if (RecordMetadatasEqual(rmd, rmdToFind))
                {
                    return true;
                }
            }
            return false;
        }

        public static string GetDefaultFieldDisplayName(Guid recordMetadataId, FieldMetadata fmd)
        {
            // Names are looked up in this order: the specific metadata id, then the base id, then
            // the raw field name.
            String key = recordMetadataId.ToString() + fmd.Index;
            if (defaultFieldDisplayNameMap.ContainsKey(key))
            {
                return defaultFieldDisplayNameMap[key];
            }

            // if we have no direct mapping try to handle the inheritance case, where the field was registered for the abstract class only
            key = ABSTRACT_CLASS_TEMP_ID.ToString() + fmd.Index;
            if (defaultFieldDisplayNameMap.ContainsKey(key))
            {
                return defaultFieldDisplayNameMap[key];
            }

            return fmd.FieldName;
        }

        protected static void SetDefaultFieldDisplayName(Guid recordMetadataId, FieldMetadata fmd, String displayName)
        {
            String key = recordMetadataId.ToString() + fmd.Index;
            // Overwrites any earlier name, so the last caller for an id and index wins.
            defaultFieldDisplayNameMap[key] = displayName;
        }

        protected static FieldMetadata setupField(Guid rmdId, int index, String fieldName,
            String fieldDisplayName, FieldMetadata.Types.FieldValueStorageType storageType)
        {
            // Only index, name and storage type are set. The display name is kept in the static
            // map instead of on the metadata.
            FieldMetadata.Builder fmdBuilder = FieldMetadata.CreateBuilder();
            fmdBuilder.Index = index;
            fmdBuilder.FieldName = fieldName;
            fmdBuilder.ValueStorageType = storageType;

            FieldMetadata fmd = fmdBuilder.Build();

            // default this here (expectation is that it's the same 99% of the time)
            SetDefaultFieldDisplayName(rmdId, fmd, fieldDisplayName);
            return fmd;
        }

        protected static FieldUIDescriptor.Builder setupFieldUIDescriptor(Guid rmdId, int col, FieldMetadata fmd)
        {
            FieldUIDescriptor.Builder fuidb = FieldUIDescriptor.CreateBuilder();
            fuidb.Fmd = fmd;
            // The display name comes from the same lookup order as GetDefaultFieldDisplayName. A
            // builder is returned so the caller can still change it before adding it to a
            // descriptor.
            fuidb.FieldDisplayName = GetDefaultFieldDisplayName(rmdId, fmd);
            fuidb.ColumnIndex = col;
            fuidb.ReadOnly = false;
            return fuidb;
        }
    }
}
