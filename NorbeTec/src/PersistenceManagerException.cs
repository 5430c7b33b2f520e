/*
 * Exception type whose only constructor passes a message through to Exception.
 */
using System;

namespace NorbeTec
{
    public class PersistenceManagerException : Exception
    {
        public PersistenceManagerException(string message) : base(message)
        {
        }
    }
}
