using System;
namespace iDBFShow
{
    /// <summary>
    /// Names the job currently handed to the background worker thread.
    /// </summary>
    public enum NameWorkForBackroundThread { none, find, replace, findnext, filter, filterTable2, delete, recall, deleteAll, recallAll, modify, modify_column, only_deleted, hide_deleted, big_filter, stat, deleteDuplicate, deleteDuplicateFuzzy, crypt, findNonExistValue, invertDelete, convert, compareField, mathematic, append, appendTo, mix, exportHTML, exportSQL, exportXLS, exportXLSX, exportDBF, globalFilter }
    
    //тип файла: NONE - нет; DBF; TXT; CSV; MEM;
    public enum FileType { NONE, DBF, TXT, CSV, MEM };

    //Тип параметра dbf файла: None - не выбран; dBaseIII - третий стандарт; dBaseIV - четвертый стандарт; VisualFoxPro - формат WinDBF Creator; 
    public enum TypeDbf { NONE, DbaseIII, DbaseIV, VisualFoxPro }
    public enum FileAccessMode { Read, Write, ReadWrite };
    
    public enum ThreadState { Busy, Free };
    public enum FuzzyAlgoritm { LevenshteinDistance, DiceCoefficient };
    public enum SortingType { ASC, DESC, NONE };
    public enum TYPE_SPLIT { Dbf, Xls };
    //Используется при замене значений в полях ВСЕХ записей, либо при Замене значений в выделенных полях
    public enum FunctionForModify { RightAlign, Upper, Lower, Trim, TrimEnd, TrimStart, RemoveSpaces, Reverse, ProperCase, Convert, Translit, Nothing }
    public enum UndoRedoEnum { Undo, Redo, Type }
    public enum STYLE_MEMO_DISPLAY { Empty, Number, Memo }
    /// <summary>
    /// Text-file encoding. TXT reads KOI8 as KOI8-R (code page 20866).
    /// </summary>
    public enum TXT_CODEPAGE { Win1251, KOI8, UTF8 }
    /// <summary>
    /// NONE leaves the TXT column names unset.
    /// </summary>
    public enum TXT_COLUMN_FORMAT { NoHeader, FirstRowIsHeader, NONE }
}
