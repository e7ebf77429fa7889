using System.Linq;
using System.Collections.Generic;
using iDBFShow.Database;
using iDBFShow.Database.DBF;

namespace iDBFShow
{
    public partial class DBShow
    {
        //копия таблицы в файл fileName, NONE - того же вида; flag и value не используются
        public void SaveAs(string fileName, TypeDbf type, bool flag, int value)
        {
            DBF d = (DBF)db;
            d.Rewrite(fileName, type == TypeDbf.NONE ? d.typeDbf : type, d.columns, Enumerable.Range(0, d.countColumns).ToArray());
        }

        //новые поля в конце таблицы, пустые
        public void AddColumns(columnsDescription[] columns)
        {
            DBF d = (DBF)db;
            List<Column> c = new List<Column>(d.columns);
            List<int> src = Enumerable.Range(0, d.countColumns).ToList();
            foreach (columnsDescription x in columns)
            {
                c.Add(NewColumn(d, x.name, DBF.TypeChar(x.type), x.size, x.zpt));
                src.Add(-1);
            }
            d.Rewrite(currentFileName, d.typeDbf, c.ToArray(), src.ToArray());
        }

        //новые имя, тип, размер полей; convert - перевести значения в новый тип, иначе поле пустое
        public void ChangeColumns(columnsDescription[] columns, bool convert)
        {
            DBF d = (DBF)db;
            Column[] c = (Column[])d.columns.Clone();
            int[] src = Enumerable.Range(0, d.countColumns).ToArray();
            foreach (columnsDescription x in columns)
            {
                char t = DBF.TypeChar(x.type);
                // тип не менялся - буква прежняя (DOUBLE бывает B и O)
                c[x.index] = NewColumn(d, x.name, t == DBF.TypeChar(x.old_Type) ? c[x.index].tip : t, x.size, x.zpt);
                if (!convert) src[x.index] = -1;
            }
            d.Rewrite(currentFileName, d.typeDbf, c, src);
        }

        public void DeleteColumn(int index)
        {
            DBF d = (DBF)db;
            List<Column> c = new List<Column>(d.columns);
            List<int> src = Enumerable.Range(0, d.countColumns).ToList();
            c.RemoveAt(index);
            src.RemoveAt(index);
            d.Rewrite(currentFileName, d.typeDbf, c.ToArray(), src.ToArray());
        }

        //описание поля (имя режет Create), у типов постоянной длины размер по типу
        static Column NewColumn(DBF d, string name, char tip, int size, int zpt)
        {
            int[] l = DBF.Limits(tip, d.typeDbf == TypeDbf.VisualFoxPro);
            Column c = new Column();
            c.name = name.ToCharArray();
            c.tip = tip;
            c.sizeBin = (byte)(l[0] == l[1] ? l[0] : size);
            c.zpt = (byte)zpt;
            return c;
        }
    }
}
