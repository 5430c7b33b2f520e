/*
 * Wraps a record whose type has no dedicated subclass. It is built from metadata the caller
 * supplies, and the static NewInstance fills it from a protobuf record by copying each field to
 * the same position.
 */
using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty { 
    public class AnonymousRecord : Record { 
        public AnonymousRecord(RecordMetadata rmd) : base(rmd) {
            initFields();
        }
        
        internal override Record NewInstance(RecordMetadata rmd) {
            return new AnonymousRecord(rmd);
        }
        
        public static AnonymousRecord NewInstance(lanravan.RecordMetadata rmd, lanravan.Record r_pb) {
            AnonymousRecord ar = new AnonymousRecord(rmd);
            for (int i = 0; i < r_pb.FieldCount; ++i) {
                Field f_pb = r_pb.GetField(i);
                ar.setField(i, Field.CreateBuilder(f_pb));
            }

            return ar;
        }
        
    }
}
