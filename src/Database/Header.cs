using System.Runtime.InteropServices;
using System.Reflection;

namespace iDBFShow.Database
{
    /// <summary>
    /// Main DBF file header, read byte for byte with 1-byte packing. Field order and sizes must
    /// match the file exactly, and the private reserved fields keep the later offsets in place.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Header
    {
        /// <summary>
        /// yy, mm and dd hold the date of last update.
        /// </summary>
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
        byte reserved1_0, reserved1_1;
        //В текущий момент времени с таблицей связана незавершенная транзакция
        public byte openTransaction;
        //Если ненулевой, то таблица - зашифрованная
        public byte crypt;
        //Зарезервировано
        int reserved;
        //Зарезервировано
        int reserved2;
        //Зарезервировано
        int reserved3;
        //Если не ноль(1 или 2) то индекс существует
        public byte haveIndex;
        //кодовая страница данных
        public byte codePage;
        //Зарезервировано
        public short reserved5;
    }
}
