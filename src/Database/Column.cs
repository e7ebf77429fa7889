using System.Runtime.InteropServices;
using System.Reflection;

namespace iDBFShow.Database
{
    /// <summary>
    /// Field descriptor with 1-byte packing. The char fields are marshalled as one byte each, so
    /// field order and sizes fix the file layout and must not be reordered.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Column
    {
        //Имя поля, заполненное байтами (ограничение длины в 11 символов)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] name;

        //Тип поля, заполненное байтом (отличает число от строки, к примеру).
        public char tip;

        //Смещение поля в записи, 32-битное число (без учета всего того, что выше в DBF файле).
        //По сути, совпадает с pos
        public int displacement;

        //Занимаемый размер, один байт (ограничение размера в 255 байт).
        public byte sizeBin;

        //У целочисленного типа - количество знаков после запятой, один байт.
        public byte zpt;

        //Битовые флаги, описывающие свойства колонки, один байт.
        //1: Системный
        //2: Может содержать нулевые значения.
        //4: Столбец задублированный
        //8: Массив (небольшой список)
        //11 = 0xD Режим автоинкремента
        public byte flags;

        //Следующее значение автопополнения для автоинкрементных столбцов (размера 3 байта)
        public int nextValue;

        // Шаг автопополнения, один байт
        public byte step;

        //Зарезервировано
        public int reserved3;

        //Позиция колонки в файле данных
        public int pos;
    }
}
