/*
 * Outcome of a persistence call: either a success flag with a message, or a successful
 * record-query response.
 */
namespace NorbeTec
{
    public class PersistenceManagerResult
    {
        public PersistenceManagerResult(bool success, string message)
        {
            Success = success;
            Message = message;
            // Left null on this path, so readers must check it before use.
            QueryResponse = null;
        }
        /// <summary>
        /// Always reports success with an empty message.
        /// </summary>
        public PersistenceManagerResult(lanravan.Msg_RecordQueryResponse queryResponse)
        {
            Success = true;

            Message = "";
            QueryResponse = queryResponse;
        }
        public bool Success { get; set; }
        public string Message { get; set; }

        public lanravan.Msg_RecordQueryResponse QueryResponse { get; set; }
    }
}
