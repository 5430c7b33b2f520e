/*
 * Result of a pre-export check: whether it passed and a message. default(PreExportReport) has
 * Passed false and a null Message.
 */
namespace ExportUI.Base
{
    public struct PreExportReport
    {

        public bool Passed;

        public string Message;

        public PreExportReport(bool passed, string message)
        {
            this.Passed = passed;
            this.Message = message;

        }

    }
}
