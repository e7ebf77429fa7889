namespace iDBFShow
{
    /// <summary>
    /// Описание колонки для добавления/изменения структуры: новые значения и прежние (old_)
    /// </summary>
    public struct columnsDescription
    {
        public int index;
        public string name;
        public string type;
        public byte size;
        public byte zpt;
        public string old_Name;
        public string old_Type;
        public byte old_Size;
        public byte old_Zpt;
    }
}
