namespace iDBFShow
{
    /// <summary>
    /// One filter condition. When have2value is set, colValue2 is the second value of the pair.
    /// </summary>
    public struct FilterOneRecord
    {
        //Название колонки
        public string colName;
        //Условие (=,<>,>=,<=,>,<)
        public string uslovie;
        //Значение, с которым необходимо сравнивать
        public string colValue;
        //Вторая возможность, значение, сравнивать между первым значением и вторым
        public bool have2value;
        public string colValue2;
        //Позиция колонки, которая в таблице
        public int positionColumn;
        //Тип колонки
        public string typeColumn;
    }
   
}
