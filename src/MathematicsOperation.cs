/*
 * Names a target field, its formula text and the columns it reads, as parallel index and name
 * arrays.
 */
namespace iDBFShow
{
    public struct MathematicsOperation
    {
        public string nameField;
        public string formula;
        public int countColumns;
        public int[] columnsId;
        public string[] columnsName;
    }
}
