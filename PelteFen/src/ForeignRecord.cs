/*
 * Wraps a RecordMetadata that arrives at run time as a Record type, so records of that type can be
 * built and read without a hand-written subclass. Each instance keeps only the metadata id. The
 * metadata and its UI descriptor sit in static dictionaries shared by all instances, keyed by that
 * id. The constructor fills those dictionaries first and then sizes the field list and registers
 * default display names. Create turns an incoming lanravan.Record of the same type id into a new
 * instance by copying its fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Google.ProtocolBuffers;
using lanravan;
using Guid = System.Guid;

namespace PelteFen
{
    public class ForeignRecord : Record
    {
        /// <summary>
        /// Static and shared by every ForeignRecord, keyed by metadata id; the first metadata
        /// stored for an id is kept and later ones for the same id are ignored.
        /// </summary>
        private static Dictionary<Guid, RecordMetadata> rmdRepository =
            new Dictionary<Guid, lanravan.RecordMetadata>();

        /// <summary>
        /// Holds either the metadata's own default descriptor or the one GetDefaultRUID builds and
        /// caches.
        /// </summary>
        private static Dictionary<Guid, RecordUIDescriptor> ruidRepository =
            new Dictionary<Guid, RecordUIDescriptor>();
        private Guid rmdId;

        public ForeignRecord(RecordMetadata rmd)
        {
            rmdId = lanravan.Guid.Convert(rmd.Id);

            // Register the metadata and default ruid into the factory repository
            if (rmdRepository.ContainsKey(rmdId) == false)
            {
                // This must happen before initFields, because initFields reaches the metadata
                // through GetRecordMetadata, which reads this dictionary.
                rmdRepository[rmdId] = rmd;
            }

            // same for the ruid
            if (rmd.HasDefaultRuid && ruidRepository.ContainsKey(rmdId) == false)
            {
                ruidRepository[rmdId] = rmd.DefaultRuid;
            }


            // init fields
            initFields();

            // if there was a RUID with this record's metadata, use that...
            if (rmd.HasDefaultRuid)
            {
                RecordUIDescriptor ruid = rmd.DefaultRuid;
                // Each descriptor's display name is stored under its field's index;
                // SetDefaultFieldDisplayName overwrites, so the last registration for an id and
                // index wins.
                for (int f = 0; f < ruid.FieldUiDescriptorCount; f++)
                {
                    FieldUIDescriptor fuid = ruid.GetFieldUiDescriptor(f);
                    FieldMetadata fmd = fuid.Fmd;
                    Record.SetDefaultFieldDisplayName(rmdId, fmd, fuid.FieldDisplayName);
                }
            }
            else
            {
                // here we create the default display names on the fly by walking the metadata field list
                for (int f = 0; f < rmd.FieldMetadataCount; f++)
                {
                    FieldMetadata fmd = rmd.FieldMetadataList[f];
                    Record.SetDefaultFieldDisplayName(rmdId, fmd, fmd.FieldName);
                }
            }
        }

        public override Guid GetRecordMetadataId()
        {
            return rmdId;
        }

        public override RecordMetadata GetRecordMetadata()
        {
            return rmdRepository[rmdId];
        }


        public override RecordUIDescriptor GetDefaultRUID()
        {
            if (ruidRepository.ContainsKey(rmdId))
            {
                return ruidRepository[rmdId];
            }

            // Reached only when no descriptor is cached: one column per field in metadata order,
            // so three fields give columns 0, 1 and 2, each named after its field and editable.
            RecordUIDescriptor.Builder ruidb = RecordUIDescriptor.CreateBuilder();

            int col = 0;

            RecordMetadata rmd = rmdRepository[rmdId];
            for (int i = 0; i < rmd.FieldMetadataCount; i++)
            {
                FieldUIDescriptor.Builder fuidb = FieldUIDescriptor.CreateBuilder();

                fuidb.Fmd = rmd.FieldMetadataList[i];

                fuidb.FieldDisplayName = fuidb.Fmd.FieldName;

                fuidb.ColumnIndex = col++;

                fuidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fuidb);
            }

            RecordUIDescriptor ruid = ruidb.Build();
            // Cached so later calls return this same descriptor instead of building a new one.
            ruidRepository[rmdId] = ruid;
            return ruid;
        }


        public override Record Create(lanravan.Record r)
        {
            RecordMetadata rmd = rmdRepository[rmdId];

            // Built from the stored metadata, so the new record starts with one empty slot per
            // metadata field before the copy.
            ForeignRecord newR = new ForeignRecord(rmd);

            // does the type-id in the record match?
            Guid recId = lanravan.Guid.Convert(r.TypeId);
            // A record of another type is refused with null rather than copied.
            if ( recId != rmdId)
            {
                return null;
            }

            for (int theField = 0; theField < r.FieldCount; theField++)
            {
                Field f = r.GetField(theField);

                // Fields are placed by their position in r, not by FieldMetadata.Index; setField
                // pads the list if r carries more fields than the metadata.
                newR.setField(theField, Field.CreateBuilder(f));             
            }

            return newR;
        }
    }
}
