using System.IO;
using System.Runtime.InteropServices;

namespace iDBFShow.Database.CDX
{
    /// <summary>
    /// Compound index header, read with 1-byte packing so the field offsets match the file bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CDXHeader
    {
        //Указатель к корневому блоку узла.
        public int pointerRoot;
        //Указатель к голове свободных блоков.
        public int pointerFree;
        //Зарезервировано.
        public int reserved;
        //Количество ключа байт.
        public short lengthKey;
        //10H оптимизированный маркер
        //40H: логический флаг вычисления
        //20H другие операторы кроме И - отключены
        //01H Уникальный
        public byte options;
        //Segnature byte. Всегда 1.
        public byte signature;
    }

    /// <summary>
    /// restOfKey is marshalled in place as the rest of the 511-byte node read after N, A and C, so
    /// this layout is filled from raw bytes the way the header is.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ExteriorNodeRecord
    {
        //Корояя байтов, 255 или меньше
        public byte N;
        //Количество байтов, не относящихся к предыдущей записи.Используется для сжатия одинаковых записей. 255 или меньше
        public byte A;
        //Количество следущих байтов не относящиеся к последующей записе. Используется для сжатия одинаковых записей. 255 или меньше
        public byte C;
        //1 байт - Содержит номер записи
        //Последующие байты содержат байты, не относящиеся к последующей записи
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 508)]
        public byte[] restOfKey;
    }

    /// <summary>
    /// Reads the index header, then the node at pointerRoot, restores the stream position
    /// afterwards and closes the file.
    /// </summary>
    class CDX
    {
        //Загрузка Заголовка - первоначальная информация
        byte[] header;
        //Загрузка Внутренного узла
        byte[] internalNode;
        //Загрузка Внешнего записи
        byte[] externalNode;

        FileStream fileStream;
        CDXHeader cdxHeader;
        ExteriorNodeRecord exterirorNodeRecord;

        public void load(string filename)
        {
            using (fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                cdxHeader = new CDXHeader();
                exterirorNodeRecord = new ExteriorNodeRecord();
                // 1023 bytes are read, enough to cover the CDXHeader fields at the start.
                header = new byte[1023];
                externalNode = new byte[511];

                long currentPosition = fileStream.Position;

                fileStream.Read(header, 0, 1023);
                // The buffer is pinned so that Marshal can read the struct straight from its address.
                GCHandle handle = GCHandle.Alloc(header, GCHandleType.Pinned);
                cdxHeader = (CDXHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(CDXHeader));
                handle.Free();


                fileStream.Seek(cdxHeader.pointerRoot, SeekOrigin.Begin);
                fileStream.Read(externalNode, 0, 511);
                handle = GCHandle.Alloc(externalNode, GCHandleType.Pinned);
                exterirorNodeRecord = (ExteriorNodeRecord)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(ExteriorNodeRecord));
                handle.Free();

                fileStream.Position = currentPosition;
            }
        }
    }
}
