/*
 * Cell alignment codes 0 to 4 for spreadsheet export.
 */
namespace XLSExportDemo
{
    public enum Alignment
    {
        General = 0,
        Left = 1,
        Centered = 2,
        Right = 3,
        Filled = 4
    }
}
