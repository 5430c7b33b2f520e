/*
 * These are P/Invoke entry points into the native SQLite library for opening connections,
 * preparing, binding, stepping and finalizing statements, reading columns and fetching error text.
 * All of them use the C calling convention and raw IntPtr handles, and nothing here frees
 * anything: each statement from sqlite3_prepare_v2 must go to sqlite3_finalize once, and each
 * connection from sqlite3_open_v2 to sqlite3_close. Bind parameter indexes start at 1 and column
 * indexes at 0.
 */
using System;
using System.Runtime.InteropServices;

namespace System.Data.SQLite
{
    /// <summary>
    /// The sqlite3 C API calls PersistenceManager_SQL makes through raw handles. "sqlite3" is mapped
    /// to the system's libsqlite3 by NorbeTec.dll.config.
    /// </summary>
    internal static class SQLiteNativeMethods
    {
        private const string SQLITE_DLL = "sqlite3";

        /// <summary>
        /// sqlite3_step returns these codes when a result row is ready and when the statement has
        /// run to completion; any other value is an error.
        /// </summary>
        public const int SQLITE_ROW = 100;
        public const int SQLITE_DONE = 101;

        [Flags]
        public enum SQLiteOpenFlagsEnum
        {
            /// <summary>
            /// These are SQLITE_OPEN_READWRITE and SQLITE_OPEN_CREATE; Default opens a database
            /// file for writing and creates it if it does not exist.
            /// </summary>
            ReadWrite = 0x02,
            Create = 0x04,
            Default = ReadWrite | Create,
        }

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_open_v2(byte[] utf8Filename, out IntPtr db, int flags, IntPtr vfs);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_close(IntPtr db);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_busy_timeout(IntPtr db, int ms);

        /// <summary>
        /// pSql points to UTF-8 SQL of nBytes bytes, and ptrRemain receives a pointer to any text
        /// after the first statement, which is left unprepared.
        /// </summary>
        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_prepare_v2(IntPtr db, IntPtr pSql, int nBytes, out IntPtr stmt, out IntPtr ptrRemain);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_bind_text(IntPtr stmt, int index, byte[] value, int nlen, IntPtr pvReserved);

        /// <summary>
        /// The last argument is the destructor. A managed byte[] is valid only for the duration of
        /// the call, so SQLite must be told to copy it (SQLITE_TRANSIENT, -1) before the statement
        /// is stepped.
        /// </summary>
        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_bind_blob(IntPtr stmt, int index, byte[] value, int nSize, IntPtr nTransient);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_bind_int(IntPtr stmt, int index, int value);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_bind_int64(IntPtr stmt, int index, long value);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_bind_double(IntPtr stmt, int index, double value);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_step(IntPtr stmt);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_reset(IntPtr stmt);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_finalize(IntPtr stmt);

        /// <summary>
        /// The returned pointer refers to SQLite's own UTF-8 text and stays valid only until the
        /// next step, reset or finalize on the statement, so it must be converted straight away.
        /// </summary>
        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr sqlite3_column_text(IntPtr stmt, int index);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr sqlite3_column_blob(IntPtr stmt, int index);

        /// <summary>
        /// This gives the byte count of the value that sqlite3_column_blob or sqlite3_column_text
        /// returned; it is needed because blobs carry no terminator.
        /// </summary>
        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_column_bytes(IntPtr stmt, int index);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_column_int(IntPtr stmt, int index);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern long sqlite3_column_int64(IntPtr stmt, int index);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr sqlite3_db_handle(IntPtr stmt);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr sqlite3_errmsg(IntPtr db);

        [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_exec(IntPtr db, byte[] strSql, IntPtr pvCallback, IntPtr pvParam, out IntPtr errMsg);
    }
}
