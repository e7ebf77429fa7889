using System.Runtime.InteropServices;
using System.Reflection;

namespace iDBFShow.Database
{
    /// <summary>
    /// Older header form. Five reserved ints pad it to the same 32-byte size as the other headers.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Header_DBASEIII
    {
        public byte byte1 ;
        public byte yy ;
        public byte mm ;
        public byte dd ;
        //Общее количество записей в таблице
        public int recordsCount;
        //Количество полей в начальной области описания для таблиц dBaseIV и dBaseIII
        public short headerSize;
        //Общий размер записи (1 байт для признака удаления + сумма размеров всех полей)
        public short recordSize;
        //Зарезервировано
        int reserved;
        //Зарезервировано
        int reserved2;
        //Зарезервировано
        int reserved3;
        //Зарезервировано
        int reserved4;
        //Зарезервировано
        int reserved5;
    }
}
