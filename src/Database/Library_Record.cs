/*
 * Declares the parsed and on-disk shapes of MEM variables, plus memo enums. MEMRecord is the
 * packed 32-byte variable header (11+1+4+1+1+13+1 bytes, chars marshalled as single bytes) that
 * the MEM reader fills from raw bytes. MEMColumn is the parsed form, with the decoded value and
 * the offset of its value bytes.
 */
using System.Runtime.InteropServices;
using System.Reflection;

namespace iDBFShow.Database
{
    public struct MEMColumn
    {
        public string name;
        public char tip;
        public byte sizeBin;
        public byte zpt;
        /// <summary>
        /// File offset just past the 32-byte header, where the value bytes begin; GetValue and
        /// SetValue seek here.
        /// </summary>
        public long pos;
        public string value;
        /// <summary>
        /// Filled only for array variables, one entry per element in file order.
        /// </summary>
        public System.Collections.Generic.List<MEMColumn> array;
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MEMRecord
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] name;
        public char tip;
        public int reserved;
        public byte sizeBin;
        public byte zpt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] reserved2;
        public byte plus;
    }
}

namespace iDBFShow
{
    internal enum MemoType
    {
        None,
        MEMO,
        MEMO10,
        DBT
    }
    internal enum MemoFileState
    {
        MEMO_GOOD,
        MEMO_CORRUPTED,
        MEMO_FILE_NOT_EXIST
    }
    public enum MemoDataType
    {
        Picture,
        Text
    }
}
