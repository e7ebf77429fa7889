/*
 * Menu and toolbar handlers of the main window for an open DBF table, held in dbShow, with a
 * second table in dbShow2 used only for field comparison. Each handler collects choices from a
 * modal dialog and then does one of two things. It may call dbShow directly and reload the file
 * through LoadFile(openFileDialog1.FileName). Or it may fill shared settings (ConvertOptions,
 * ReplaceOperation, SimplyFilterRecord, dbShow.mathematicsOperation, collectionColumnsForModify)
 * and start the background worker, in the order ShowPanelWithProgressBar, SetJobName, Run.
 * Creating a table writes the header bytes of a new file itself and then reopens it. Export to
 * Excel writes one xls file per distinct value of the selected column.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using iDBFShow.Forms;
using iDBFShow.Database;
using iDBFShow.Helper;
using iDBFShow.Plugins;
using iDBFShow.Grid;
using XLSExportDemo;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        #region меню
        /// <summary>
        /// пункт меню сохранить как
        /// </summary>
        private void сохранитьКакToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save As needs at least one selected grid cell; with none the handler returns before
            // any dialog appears.
            if (grid.SelectedCells == null) return;
            if (grid.SelectedCells.Count <= 0) return;
            
            saveFileDialog1.DefaultExt = "*.dbf";
            // The four filter entries are in the order plain, Visual FoxPro, dBase III, dBase IV,
            // and FilterIndex counts from 1, so the checks below map 1 to NONE, 2 to VisualFoxPro,
            // 3 to DbaseIII and 4 to DbaseIV; the last two SaveAs arguments are always false and 0
            // here.
            saveFileDialog1.Filter = "DBF файл (*.dbf)|*.dbf|DBF файл VFP(*.dbf)|*.dbf|DBF файл dbase III (*.dbf)|*.dbf|DBF файл dbase IV (*.dbf)|*.dbf";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog1.FilterIndex == 1) dbShow.SaveAs(saveFileDialog1.FileName, TypeDbf.NONE, false, 0);//сохранить просто dbf
                if (saveFileDialog1.FilterIndex == 3) dbShow.SaveAs(saveFileDialog1.FileName, TypeDbf.DbaseIII, false, 0);//сохранить как dBase III 
                if (saveFileDialog1.FilterIndex == 2) dbShow.SaveAs(saveFileDialog1.FileName, TypeDbf.VisualFoxPro, false, 0);//сохранить в vfp
                if (saveFileDialog1.FilterIndex == 4) dbShow.SaveAs(saveFileDialog1.FileName, TypeDbf.DbaseIV, false, 0);//сохранить в dBase IV
            }
        }

        private void конвертироватьКодировкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog object is created before the null check, so with no table open it is
            // built and never shown.
            FormConvertCodePage formConvertCodePage = new FormConvertCodePage();
            if (dbShow == null) return;
            // Code page conversion is not offered for a file opened read-only; the user gets a
            // message and nothing else happens.
            if (dbShow.GetFileAccesMode() == FileAccessMode.Read)
            {
                MessageBox.Show("Файл открыт в режиме: Только чтение");
                return;
            }
            // строка списка с номером кодовой страницы таблицы; нет такой - её текст добавляется в оба списка
            if (formConvertCodePage.cbSelectCodePage.FindString(dbShow.CodePageID + " - ") < 0)
            {
                // The same GetCodePage text goes into both combo boxes, so the table's own code
                // page is present in each list before FindString searches for it on the next line.
                formConvertCodePage.cbActiveCodePage.Items.Add(dbShow.GetCodePage());
                formConvertCodePage.cbSelectCodePage.Items.Add(dbShow.GetCodePage());
            }
            // The search text is the code page number followed by " - ", for example "1251 - ", so
            // only a line starting with that number and separator is selected; if none matches,
            // SelectedIndex is set to -1.
            formConvertCodePage.cbSelectCodePage.SelectedIndex = formConvertCodePage.cbSelectCodePage.FindString(dbShow.CodePageID + " - ");

            // The number is the text before the first '-': for "1251 - text", Substring(0, 5)
            // gives "1251 ", which Convert.ToInt32 accepts because trailing spaces are allowed;
            // text without '-' makes IndexOf return -1 and Substring throw.
            int codePage = Convert.ToInt32(formConvertCodePage.cbSelectCodePage.Text.Substring(0, formConvertCodePage.cbSelectCodePage.Text.IndexOf('-')));//кодовая старница из строки
            // listed counts only the CHAR columns added so far and indexes listFields.Items, which
            // stops matching the column index i once a non-CHAR column has been skipped.
            int listed = 0;
            //заполняем форму колонками CHAR
            for (int i = 0; i <= dbShow.GetCountColumns - 1; i++)
            {
                if (dbShow.GetColumnType(i) == "CHAR")
                {
                    formConvertCodePage.listFields.Items.Add(dbShow.GetColumnName(i));
                    formConvertCodePage.listFields.Items[listed].ForeColor = Design.GetColorByTypeColumn(dbShow.GetColumnType(i));
                    formConvertCodePage.listFields.Items[listed].SubItems.Add(dbShow.GetColumnType(i));
                    // Every listed CHAR column starts checked, so accepting the dialog unchanged
                    // converts all of them.
                    formConvertCodePage.listFields.Items[listed].Checked = true;
                    listed++;
                }
            }
            formConvertCodePage.ShowDialog();
            if (formConvertCodePage.goConvert)
            {
                // Both code pages are parsed as above, from the text before the first '-' of each
                // combo box, after the dialog has closed.
                ConvertOptions.ActiveCodePage = Convert.ToInt32(formConvertCodePage.cbActiveCodePage.Text.Substring(0, formConvertCodePage.cbActiveCodePage.Text.IndexOf('-')));
                ConvertOptions.NewCodePage = Convert.ToInt32(formConvertCodePage.cbSelectCodePage.Text.Substring(0, formConvertCodePage.cbSelectCodePage.Text.IndexOf('-')));
                // если выбраны все записи и все поля
                if (formConvertCodePage.listFields.CheckedItems.Count == formConvertCodePage.listFields.Items.Count && formConvertCodePage.cboxAllRecords.Checked)
                    ConvertOptions.ChangeFileEncode = true;
                else ConvertOptions.ChangeFileEncode = false;

                // The checked columns and a zeroed progress counter are set on dbShow before the
                // job starts; the replace and append handlers reset count_modify_record_now the
                // same way.
                dbShow.collectionColumnsForModify = formConvertCodePage.listFields.CheckedItems;
                dbShow.count_modify_record_now = 0;

                // The progress panel is shown and the job name assigned before Run; every
                // background job in this form follows this order.
                ShowPanelWithProgressBar();//показываем панель для прогресс бара
                worker.SetJobName = NameWorkForBackroundThread.convert;//работа выполняться будет над конвертацией кодировки
                worker.Run();
            }
        }

        /// <summary>
        /// Returns the marshalled bytes of a struct: the array is sized by Marshal.SizeOf, pinned
        /// so its address stays fixed while StructureToPtr writes the struct into it, then unpinned
        /// before it is returned.
        /// </summary>
        public static byte[] StructToBuff<T>(T value) where T : struct
        {
            byte[] arr = new byte[Marshal.SizeOf(value)];
            GCHandle h = GCHandle.Alloc(arr, GCHandleType.Pinned);
            IntPtr ptr = Marshal.UnsafeAddrOfPinnedArrayElement(arr, 0);
            Marshal.StructureToPtr(value, ptr, true);
            h.Free();
            return arr;
        }

        /// <summary>
        /// BitConverter.GetBytes(int) gives four bytes in the machine's byte order; the header
        /// patches below write exactly these four.
        /// </summary>
        private static byte[] IntToByteArray(int n)
        {
            return BitConverter.GetBytes(n);
        }

        /// <summary>
        /// The char overload of BitConverter.GetBytes yields two bytes, not four.
        /// </summary>
        private static byte[] IntToByteArray(char n)
        {
            return BitConverter.GetBytes(n);
        }

        public void CreateDBFFile(Stream fileStreamDB, TypeDbf typeDBF)
        {

        }

        /// <summary>
        /// пункт меню создать
        /// </summary>
        private void создатьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCreate formCreate = new FormCreate();
            formCreate.ShowDialog();
            // Everything below runs only when the create dialog was confirmed; cancelling the save
            // dialog that follows returns without closing the table that is open.
            if (formCreate.goCreateDBF)
            {
                string fieldName;
                string fieldType;
                string fieldSize;
                string fieldDecimals;
                // typeDBF picks the header layout: DbaseIII and DbaseIV both use Header_DBASEIII,
                // VisualFoxPro uses Header, and any other value leaves the 32 zero bytes allocated
                // below as the header.
                TypeDbf typeDBF = formCreate.typeDBF;
                if (dbShow == null) dbShow = new DBShow();
                

                saveFileDialog1.DefaultExt = "*.dbf";
                saveFileDialog1.Filter = "DBF файл (*.dbf)|*.dbf";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //создаем файл
                    Stream fileStreamDB = new FileStream(saveFileDialog1.FileName,
                        FileMode.Create, FileAccess.Write, FileShare.None);
                    //пишем заголовок в файл (32 байта)
                    byte[] arrHeader = new byte[32];
                    byte[] arrColumn;

                    // The date bytes hold day, month and DateTime.Now.Year minus 1900;
                    // Convert.ToByte accepts that difference only while it is at most 255, and
                    // both headers start with a record count of 0.
                    if (typeDBF == TypeDbf.DbaseIII || typeDBF == TypeDbf.DbaseIV)
                        arrHeader = StructToBuff<Header_DBASEIII>(new Header_DBASEIII
                        {
                            recordsCount = 0,
                            byte1 = 0x03,
                            dd = Convert.ToByte(DateTime.Now.Day),
                            mm = Convert.ToByte(DateTime.Now.Month),
                            yy = Convert.ToByte(DateTime.Now.Year - 1900)
                        });
                    else
                    {
                        if (typeDBF == TypeDbf.VisualFoxPro)
                            arrHeader = StructToBuff<Header>(new Header
                            {
                                haveIndex = 0,
                                recordsCount = 0,
                                crypt = 0,
                                dd = Convert.ToByte(DateTime.Now.Day),
                                mm = Convert.ToByte(DateTime.Now.Month),
                                yy = Convert.ToByte(DateTime.Now.Year - 1900),
                                byte1 = 0x30,
                            });
                    }

                    // The header goes out first; the header length and record length, known only
                    // after all columns are written, are patched in at offsets 8 and 10
                    // afterwards.
                    fileStreamDB.Write(arrHeader, 0, arrHeader.Length);//пишем заголовок
                    // lengthHeader starts with the 32 header bytes and grows by 32 for each column
                    // descriptor and by 263 for Visual FoxPro; recordLength is the sum of the
                    // column sizes.
                    int lengthHeader = 32;//длина заголовка
                    int recordLength = 0;//длина записи 

                    //для каждой строчки выше формируем колонку
                    for (int j = 0; j <= formCreate.listView1.Items.Count - 1; j++)//размер файла, формируем dbf файл
                    {
                        //создаем колонку
                        fieldName = formCreate.listView1.Items[j].SubItems[1].Text;
                        // Names longer than 10 characters are cut to their first 10, so
                        // "CUSTOMERNAME" is stored as "CUSTOMERNA", and two long names that share
                        // their first 10 characters become identical.
                        if (fieldName.Length > 10) fieldName = fieldName.Substring(0, 10);//если название больше 10 сумволов то отрезаем
                        fieldType = formCreate.listView1.Items[j].SubItems[2].Text;
                        fieldSize = formCreate.listView1.Items[j].SubItems[3].Text;
                        fieldDecimals = formCreate.listView1.Items[j].SubItems[4].Text;
                        Column column = new Column();
                        column.name = new char[11]; // название колонки
                        // The loop index goes up to 11, but a character is written only while i is
                        // below the name length, which is at most 10 after truncation; unused
                        // positions of the 11-element array stay '\0'.
                        for (int i = 0; i <= 11; i++)
                        {
                            if (i < fieldName.Length)//записываем название колонки
                                column.name[i] = fieldName[i];
                        }
                        
                        //добавление в таблицу новых колонок, размер колонок и название
                        if (fieldType == "CHAR") fieldType = "C";
                        // The dialog's type names are mapped to one-letter codes; text matching
                        // none of them is passed on unchanged, and Convert.ToChar below throws
                        // unless that text is exactly one character.
                        if (fieldType == "LOGICAL") fieldType = "L";
                        if (fieldType == "NUMERIC") fieldType = "N";
                        if (fieldType == "MEMO") fieldType = "M";
                        if (fieldType == "FLOAT") fieldType = "F";
                        if (fieldType == "DATETIME") fieldType = "T";
                        if (fieldType == "INTEGER") fieldType = "I";
                        if (fieldType == "CURRENCY") fieldType = "Y";
                        if (fieldType == "DATE") fieldType = "D";
                        if (fieldType == "DOUBLE") fieldType = "O";

                        // Size and decimals must parse as whole numbers from 0 to 255 for
                        // Convert.ToByte; larger or non-numeric text throws and leaves the file
                        // half written.
                        column.sizeBin = Convert.ToByte(fieldSize);//размер колонки
                        column.zpt = Convert.ToByte(fieldDecimals);//знаки после запятой
                        column.tip = Convert.ToChar(fieldType);//тип колонки
                        lengthHeader += 32;
                        // Each column adds its size to the record length, so columns of size 10
                        // and 5 give 15.
                        recordLength += column.sizeBin;
                        arrColumn = StructToBuff<Column>(column);
                        fileStreamDB.Write(arrColumn, 0, arrColumn.Length);
                    }
                    // The byte 0xD follows the last descriptor and is not added to lengthHeader;
                    // the value later written at offset 8 is lengthHeader + 1.
                    fileStreamDB.WriteByte(0xD);
                    if (typeDBF == TypeDbf.VisualFoxPro)
                    {
                        // For Visual FoxPro, 263 zero bytes follow, and they are counted in
                        // lengthHeader.
                        byte[] buff = new byte[263];
                        fileStreamDB.Write(buff, 0, 263);
                        lengthHeader += 263;
                    }
                    // Example: two columns of sizes 10 and 5 in dBase III give lengthHeader 96, so
                    // 97 is written at offset 8, and recordLength 15, so 16 is written at offset
                    // 10; in Visual FoxPro the same columns give 359 and thus 360 at offset 8.
                    fileStreamDB.Seek(8, SeekOrigin.Begin);
                    fileStreamDB.Write(IntToByteArray(lengthHeader + 1), 0, 4);

                    // The four bytes written at offset 10 cover bytes 10 to 13, landing on the
                    // upper half of the value just written at 8, so this write has to stay second
                    // for the record length to be kept.
                    fileStreamDB.Seek(10, SeekOrigin.Begin);
                    fileStreamDB.Write(IntToByteArray(recordLength + 1), 0, 4);

                    // The stream was opened with FileShare.None, so it must be closed here before
                    // LoadFile opens the same file below.
                    fileStreamDB.Close();
                }
                else return;
                //если файл создан, то загружаем его
                закрытьToolStripMenuItem_Click_1(this, null);
                // After the previous table is closed, a fresh DBShow loads the new file;
                // openFileDialog1.FileName is set because the reload calls elsewhere in this form
                // pass openFileDialog1.FileName to LoadFile.
                dbShow = new DBShow();
                openFileDialog1.FileName = saveFileDialog1.FileName;
                LoadFile(saveFileDialog1.FileName);
                CheckSupportedMenu();
                UpdateMenuOpenFile();
                UpdateStatus();
            }
        }

        /// <summary>
        /// пункт меню закрыть dbf
        /// </summary>
        public void закрытьToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // With no table open, only the grid and status bar are reset; other handlers test
            // dbShow for null to see whether a table is open.
            if (dbShow != null)
            {
                dbShow.CloseDB();
                dbShow = null;//делаем таблицу dbf новой
                UpdateMenuCloseFile();//обновляем меню: закрываем пункты
                grid.ContextMenuStrip = null;
                toolStripButtonFilter.Enabled = false;
                // FileNameArgs is cleared together with the table, so it no longer names the file
                // just closed.
                FileNameArgs = "";
            }
            DeleteColumnsInGrid(); // после закрытия таблицы: события грида её уже не читают
            Text = VERSION;
            // Every status bar label is emptied and the window title goes back to VERSION, whether
            // or not a table was open.
            StatusLabelFileName.Text = StatusLabelCount.Text = StatusLabelCountCol.Text = toolStripFieldType.Text = "";
            StatusLabelCodePage.Text = StatusLabelStateFile.Text = StatusFileType.Text = toolStripSelection.Text = "";
        }

        /// <summary>
        /// Пункт меню группировки по колонке со стролбца грида
        /// </summary>
        private void группировкаToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (grid.SelectedCells == null) return;
            if (grid.SelectedCells.Count <= 0) return;

            // Groups by the grid column of the first selected cell, passing that grid column's
            // Name to dbShow.Group; with no selection nothing happens.
            dbShow.Group(grid.Columns[grid.SelectedCells[0].ColumnIndex].Name);
        }

        /// <summary>
        /// Пункт меню группировки по колонке из кнопки панели инструментов
        /// </summary>
        private void группировкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid.SelectedCells == null) return;
            if (grid.SelectedCells.Count <= 0) return;

            // Same steps as the menu version above, for the toolbar button.
            dbShow.Group(grid.Columns[grid.SelectedCells[0].ColumnIndex].Name);
        }

        private void сравнитьСодержимоеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dbShow == null) return;

            // The comparison form is kept in a field and filled only when first created, so later
            // calls reuse it with the column lists from that first fill.
            if (formCompareField == null)
            {
                formCompareField = new FormCompareField();

                //выводим в форму колонки активной таблицы
                for (int i = 0; i <= dbShow.GetCountColumns - 1; i++)
                {
                    // Every column is added here, so the column index i is also the item index in
                    // listFields.
                    formCompareField.listFields.Items.Add(dbShow.GetColumnName(i));
                    formCompareField.listFields.Items[i].SubItems.Add(dbShow.GetColumnType(i));
                    formCompareField.listFields.Items[i].ForeColor = Design.GetColorByTypeColumn(dbShow.GetColumnType(i));
                    formCompareField.cbCountField.Items.Add(dbShow.GetColumnName(i));
                    formCompareField.cbValueField.Items.Add(dbShow.GetColumnName(i));
                }
            }
            
            // запись заголовка формы сравнения полей
            formCompareField.labelFileName.Text = StatusLabelFileName.Text;
            //показываем форму сравнения полей
            formCompareField.ShowDialog();

            //если нажата кнопка "старт"
            if (formCompareField.goTableCompare)
            {
                //объект первой таблицы уже объявлен, объявляем объект второй таблицы
                dbShow2 = new DBShow();
                // The second table is loaded from the file chosen in the dialog into a new
                // dbShow2, replacing any table held there from an earlier comparison.
                dbShow2.LoadFile(formCompareField.fileName);

                // Each array gets one slot per line of compareList, and all of them are indexed by
                // the same i in the loop below.
                compareField.countFields = formCompareField.compareList.Items.Count;//кол - во сравниваемых полей колонок
                compareField.columnName = new string[formCompareField.compareList.Items.Count];//1 список имен в первой таблице
                compareField.columnNameTable2 = new string[formCompareField.compareList.Items.Count];//2 список имен во второй таблице
                compareField.comparer = new string[formCompareField.compareList.Items.Count];
                compareField.columnPos = new int[formCompareField.compareList.Items.Count];//1 список позиций колонок в первой таблице
                compareField.columnPosTable2 = new int[formCompareField.compareList.Items.Count];//2 список позиций колонок во второй таблице
                compareField.columnType = new string[formCompareField.compareList.Items.Count];//1 список типов колонок первой таблицы
                compareField.columnTypeTable2 = new string[formCompareField.compareList.Items.Count];//2 список типов колонок второй таблицы

                for (int i = 0; i < formCompareField.compareList.Items.Count; i++)
                {
                    // Each compare line is read as a first-table column, a comparer and a
                    // second-table column, separated by spaces: for "PRICE = COST", firstGap is 5,
                    // secondGap is 7, and Substring(6, 2) gives "= ", trimmed to "=".
                    string str = formCompareField.compareList.Items[i].ToString();
                    // A line without any space makes IndexOf return -1, and Substring(0, -1) then
                    // throws.
                    compareField.columnName[i] = str.Substring(0, str.IndexOf(' ')).TrimStart().TrimEnd();
                    compareField.columnNameTable2[i] = str.Substring(str.LastIndexOf(' ') + 1,
                        str.Length - str.LastIndexOf(' ') - 1).TrimStart().TrimEnd();
                    int firstGap = str.IndexOf(' ');
                    int secondGap = str.LastIndexOf(' ');
                    compareField.comparer[i] = str.Substring(firstGap+1, secondGap - firstGap).TrimStart().TrimEnd();

                    //идексируем колонки
                    compareField.columnPos[i] = dbShow.FindColumnPosByName(compareField.columnName[i]);
                    // Positions are looked up in each table separately, so the same name may sit
                    // at different indexes; each type is then read at the position found in its
                    // own table.
                    compareField.columnPosTable2[i] = dbShow2.FindColumnPosByName(compareField.columnNameTable2[i]);

                    //определяем тип колонок
                    compareField.columnType[i] = dbShow.GetColumnType(compareField.columnPos[i]);
                    compareField.columnTypeTable2[i] = dbShow2.GetColumnType(compareField.columnPosTable2[i]);
                }

                // The filter value is cleared before the compare job is started.
                SimplyFilterRecord.value = "";

                ShowPanelWithProgressBar();//показываем панель для прогресс бара
                // The compare job is named before Run, after all compareField arrays are filled.
                worker.SetJobName = NameWorkForBackroundThread.compareField;
                worker.Run();
            }
        }
        #endregion

        #region Вернуть и Отменить действие

        /// <summary>
        /// отменить действие
        /// </summary>
        private void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            // UndoRedo.Undo returns the record to restore, or null when there is none; a record's
            // value is written back into the grid cell at its column and row.
            Undo_record ur = UndoRedo.Undo();
            // typeUndoRedo is Undo only around the cell assignment and goes back to Type right
            // after, so the flag marks that single write as coming from undo.
            typeUndoRedo = UndoRedoEnum.Undo;
            if (ur != null)
                    grid[ur.column, ur.row].Value = ur.value;
            typeUndoRedo = UndoRedoEnum.Type;

            // When UndoRedo.undo turns false, the button and menu item are disabled; nothing in
            // this handler enables them again.
            if (!UndoRedo.undo)
            {
                toolStripButtonUndo.Enabled = false;
                отменаToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// пункт меню Отмена
        /// </summary>
        private void отменаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the toolbar handler, so both follow the same undo steps.
            toolStripButtonUndo_Click(this, null);
        }

        /// <summary>
        /// вернуть действие
        /// </summary>
        private void toolStripButtonRedo_Click(object sender, EventArgs e)
        {
            // Mirror of undo: Redo's record, if any, is written to the grid while typeUndoRedo is
            // Redo.
            Undo_record ur = UndoRedo.Redo();
            typeUndoRedo = UndoRedoEnum.Redo;
            if (ur != null)
                grid[ur.column, ur.row].Value = ur.value;
            typeUndoRedo = UndoRedoEnum.Type;

            // When UndoRedo.redo turns false, the redo button and menu item are disabled.
            if (!UndoRedo.redo)
            {
                toolStripButtonRedo.Enabled = false;
                повторитьToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// пункт меню Повторить
        /// </summary>
        private void повторитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonRedo_Click(this, null);
        }
        #endregion 

        /// <summary>
        /// пункт меню обновить программу
        /// </summary>
        private void обновитьПрограммуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The update runs only when CheckNewVersion reports a newer version; the table is
            // closed first, the result of UpdateNewVersion is ignored, and the form closes in
            // either case.
            if (Helper.Update.CheckNewVersion(""))
            {
                закрытьToolStripMenuItem_Click_1(this, null);
                if (Helper.Update.UpdateNewVersion("")) { }
                Close();
            }
        }

        /// <summary>
        /// пункт меню обновления из кнопки инструментов
        /// </summary>
        private void toolStripButtonUpdate_Click(object sender, EventArgs e)
        {
            // Same steps as the menu item above, started from the toolbar.
            if (Helper.Update.CheckNewVersion(""))
            {
                закрытьToolStripMenuItem_Click_1(this, null);
                if (Helper.Update.UpdateNewVersion("")) { }
                Close();
            }
        }

        /// <summary>
        /// пункт Добавить записи
        /// </summary>
        private void добавитьЗаписиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAddRecords formAddRecord = new FormAddRecords();
            formAddRecord.ShowDialog();
            if (formAddRecord.goGo)
            {
                // AddRow is called value times, so a value of 0 adds no rows and leaves the grid
                // row count unchanged.
                for (int i = 0; i < formAddRecord.value; i++)
                    dbShow.AddRow();
                 
                // The grid grows by the dialog value only when the records were added.
                grid.RowCount += formAddRecord.value ;
            }
        }

        /// <summary>
        /// пункт список изменений
        /// </summary>
        private void списокИзмененийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChanges formChanges = new FormChanges();
            formChanges.ShowDialog();
        }

        /// <summary>
        /// пункт Редактировать заголовок файла таблицы
        /// </summary>
        private void редактироватьЗаголовокФайлаDbfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormModifyHeader formModifyHeader = new FormModifyHeader();
            // The header from GetHeader is edited in the dialog and written back only when
            // goChange is set, after which status and grid are refreshed.
            formModifyHeader.header = dbShow.GetHeader();
            formModifyHeader.ShowDialog();
            if (formModifyHeader.goChange)
            {
                dbShow.SaveHeader(formModifyHeader.header);
                UpdateStatus();
                grid.Refresh();
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// пункт математические операции
        /// </summary>
        private void математическиеОперацииToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mathematical operations are refused for a read-only file before any dialog is built.
            if (dbShow.GetFileAccesMode() == FileAccessMode.Read)
            {
                MessageBox.Show("Файл открыт в режиме: Только чтение");
                return;
            }

            FormMathematic formMathematic = new FormMathematic();
            // A table counts as Visual FoxPro when "Visual" appears anywhere in its version text.
            if (dbShow.GetVersion().IndexOf("Visual") >= 0) 
                formMathematic.visualFox = true;
            
            int listed = 0;
            // Only numeric column types (NUMERIC, FLOAT, DOUBLE, INTEGER, CURRENCY) are listed, and
            // listed indexes the list items, not the table columns.
            for (int i = 0; i <= dbShow.GetCountColumns - 1; i++)
            {
                //числовые
                if (dbShow.GetColumnType(i) == "NUMERIC" || dbShow.GetColumnType(i) == "FLOAT"
                    || dbShow.GetColumnType(i) == "DOUBLE" || dbShow.GetColumnType(i) == "INTEGER" ||
                    dbShow.GetColumnType(i) == "CURRENCY")
                {
                    formMathematic.listFields.Items.Add(dbShow.GetColumnName(i));
                    formMathematic.listFields.Items[listed].SubItems.Add(dbShow.GetColumnType(i));
                    formMathematic.listFields.Items[listed].ForeColor = Design.GetColorByTypeColumn(dbShow.GetColumnType(i));

                    formMathematic.cbNameField.Items.Add(dbShow.GetColumnName(i));
                    listed++;
                }
            }
            // The dialog gets the table's file name before it is shown.
            formMathematic.fileName = dbShow.GetDBFileName();
            formMathematic.ShowDialog();
            if (formMathematic.goMath)//делаем математические операции
            {
                // radioButton1 sends the result to a new column: it is added, the file is reloaded
                // from openFileDialog1.FileName and its name becomes the target; otherwise an
                // existing column picked in cbNameField is the target.
                if (formMathematic.radioButton1.Checked)
                {
                    columnsDescription[] columnsDescription = new columnsDescription[1];
                    columnsDescription[0].name = formMathematic.tNameField.Text;
                    columnsDescription[0].size = Convert.ToByte(formMathematic.nSize.Value);
                    columnsDescription[0].zpt = Convert.ToByte(formMathematic.nPrec.Value);
                    columnsDescription[0].type = formMathematic.cbType.Text;
                    dbShow.AddColumns(columnsDescription);
                    LoadFile(openFileDialog1.FileName);

                    dbShow.mathematicsOperation.nameField = formMathematic.tNameField.Text;//устанавливаем позицию результирующего колонка
                }
                else
                    dbShow.mathematicsOperation.nameField = formMathematic.cbNameField.Text;//устанавливаем позицию результирующего колонка

                // Both arrays get countColumns slots, and the ids are looked up after any reload
                // above, so they refer to the table's current layout.
                dbShow.mathematicsOperation.columnsName = new string[formMathematic.countColumns];
                dbShow.mathematicsOperation.columnsId = new int[formMathematic.countColumns];
                for (int p = 0; p <= formMathematic.countColumns - 1; p++)
                {
                    dbShow.mathematicsOperation.columnsName[p] = formMathematic.columnsName[p];//устанавливаем имена колонок участвующих в математике
                    dbShow.mathematicsOperation.columnsId[p] = dbShow.GetColumnIndexByName(formMathematic.columnsName[p]);
                }
                // The formula text is passed on exactly as typed, together with the column count,
                // before the job starts.
                dbShow.mathematicsOperation.formula = formMathematic.tFormula.Text;//устанавливаем формулу
                dbShow.mathematicsOperation.countColumns = formMathematic.countColumns;//устанавливаем количество колонок участвующих в мат операции
                ShowPanelWithProgressBar();//показываем панель для прогресс бара
                worker.SetJobName = NameWorkForBackroundThread.mathematic;//работа выполняться будет над изменными строчками
                worker.Run();
            }
        }
        
        /// <summary>
        /// пункт редактировать запись
        /// </summary>
        private void редактироватьЗаписьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            prepareEditForm();
        }

        /// <summary>
        /// пункт перемешать записи
        /// </summary>
        private void перемешатьЗаписиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Record mixing needs no dialog; it goes straight to the background worker.
            ShowPanelWithProgressBar();//показываем панель для прогресс бара
            worker.SetJobName = NameWorkForBackroundThread.mix;//работа выполняться будет над перемешиванием строк
            worker.Run();
        }

        /// <summary>
        /// пункт путь к программе общее меню
        /// </summary>
        private void путьКПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Application.ExecutablePath, "Путь к программе");
        }

        /// <summary>
        /// пункт меню сортировать
        /// </summary>
        private void сортировкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sort dialog gets every column, and since all are added, i is also the item
            // index.
            FormSort formSort = new FormSort();
            //в форму сортировки перенос всех возможных полей для сортировки
            for (int i = 0; i <= dbShow.GetCountColumns - 1; i++)
            {
                formSort.listFields.Items.Add(dbShow.GetColumnName(i));
                formSort.listFields.Items[i].ForeColor = Design.GetColorByTypeColumn(dbShow.GetColumnType(i));
            }
            formSort.ShowDialog();

            //если была нажата кнопка Сортировать
            if (formSort.goSort)
            {
                // Field names keep their order from listFieldsSort; the first one is also passed
                // separately, and an empty list makes sortable[0] throw.
                string[] sortable = new string[formSort.listFieldsSort.Items.Count];//массив названий полей для сортировки
                for (int i = 0; i <= formSort.listFieldsSort.Items.Count - 1; i++)
                    sortable[i] = formSort.listFieldsSort.Items[i].Text;

                //изначально сортируем по первой таблице
                SortingColumns.sortingColumns.Clear();
                // SortingColumns.sortingColumns is cleared just before this call.
                dbShow.SortValue(sortable, sortable[0]);

                //после каждой сортировки обновляем таблицу
                grid.Refresh();
            }
        }

        /// <summary>
        /// пункт меню информация о колонке
        /// </summary>
        private void информацияОКолонкеToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// пункт меню найти колонку
        /// </summary>
        private void найтиКолонкуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormFindColumn formFindColumn = new FormFindColumn();
            formFindColumn.ShowDialog();
            if (formFindColumn.goFindColumn)
            {
                // Blank search text is ignored.
                if (formFindColumn.textBox1.Text.Trim() != "")
                {
                    for (int i = 0; i <= grid.ColumnCount - 1; i++)//перебираем колонки на соответствиесна
                    {
                        // Both sides are upper-cased, so "price" finds the column "PRICE"; the
                        // first match ends the search.
                        if (grid.Columns[i].Name.ToUpper() == formFindColumn.textBox1.Text.ToUpper())
                        {
                            grid.FirstDisplayedScrollingColumnIndex = i;//перемещаемся на найденную колонку
                            // When there is a current cell it moves to the same row in the found
                            // column; setting CurrentCell scrolls the grid to show that cell, so
                            // the first visible column is set again afterwards.
                            if (grid.CurrentCell != null) grid.CurrentCell = grid[i, grid.CurrentCell.RowIndex];
                            grid.FirstDisplayedScrollingColumnIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        private void найтиКолонкуToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The second menu item reuses the handler above.
            найтиКолонкуToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// Функция очищает имя колонки от запрещенных символов для экселя и файлового сестемы
        /// </summary>
        public string ReplaceIllegalChar(string name)
        {
            // Every occurrence of ten characters unusable in file names is removed, not replaced:
            // "A/B.C?" becomes "ABC", and a name made only of these characters becomes empty.
            name = name.Replace("\\", "");
            name = name.Replace("/", "");
            name = name.Replace(".", "");
            name = name.Replace(":", "");
            name = name.Replace("<", "");
            name = name.Replace(">", "");
            name = name.Replace("|", "");
            name = name.Replace("*", "");
            name = name.Replace("\"", "");
            name = name.Replace("?", "");

            return name;
        }

        /// <summary>
        /// пункт меню в ехцел
        /// </summary>
        private void вToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Export needs a selected cell, whose column decides how the rows are split into
            // files.
            if (grid.SelectedCells == null) return;
            if (grid.SelectedCells.Count <= 0) return;
            if (MessageBox.Show("В папке " + 
                dbShow.GetDBFileName().Substring(0,dbShow.GetDBFileName().LastIndexOf(Path.DirectorySeparatorChar)) +
                "будут созданы файлы xls с именами значений из выделенной колонки\n Продолжать?","Внимание", MessageBoxButtons.YesNo)==DialogResult.Yes)
            {

                int rowsInFile = 0;
                FileStream fs = null;
                ExcelWriter excel = null;
                string value = "";
                string groupValue = "";
                // groupColumn is the table index of the selected grid column, found through that
                // column's Name.
                int groupColumn = dbShow.GetColumnIndexByName(grid.Columns[grid.SelectedCells[0].ColumnIndex].Name);
                // Sorting ascending puts equal values next to each other, so the loop below opens
                // a new file only when the upper-cased value changes.
                dbShow.SortValue(grid.Columns[grid.SelectedCells[0].ColumnIndex].Name, SortingType.ASC);
                grid.Refresh();
                // The first row's value opens the first file; groupValue holds the upper-cased
                // value while name becomes the file name.
                string name = dbShow.GetValue(0, groupColumn);
                groupValue = name.ToUpper(); // значение, а не имя файла из него
                // A blank value gets the file name "NULL" followed by the current millisecond, a
                // number from 0 to 999.
                if (name.Trim() == "") name = "NULL" + Convert.ToString(DateTime.Now.Millisecond);
                name = ReplaceIllegalChar(name);
                string path = "";
                // path is the table's folder with a trailing separator, or empty when the name has
                // no separator, which leaves the xls file name relative.
                if (dbShow.GetDBFileName().IndexOf(Path.DirectorySeparatorChar) >= 0)
                    path = dbShow.GetDBFileName().Substring(0, dbShow.GetDBFileName().LastIndexOf(Path.DirectorySeparatorChar)) + Path.DirectorySeparatorChar;
                fs = new FileStream(path+ name+ ".xls", FileMode.Create);
                // Each workbook is written with the table's code page id.
                excel = new ExcelWriter(fs, dbShow.CodePageID);
                excel.BeginWrite();
                // Row 0 of every file holds the column names, so data starts at row 1, written at
                // rowsInFile + 1.
                for (int j = 0; j <= dbShow.GetCountColumns - 1; j++)
                    excel.WriteCell(0, j, dbShow.GetColumnName(j));

                for (int i = 0; i <= dbShow.GetCurrentCountRows() - 1; i++)
                {
                    value = dbShow.GetValue(i,groupColumn).ToUpper();
                    // When the value changes, the current file is finished and closed before the
                    // next is created; two values that give the same name after cleanup write the
                    // same path, and FileMode.Create replaces the earlier file.
                    if (groupValue != value)
                    {
                        rowsInFile = 0;
                        excel.EndWrite();
                        fs.Close();
                        name = ReplaceIllegalChar(value);
                        if (name.Trim() == "") name = "NULL" + Convert.ToString(DateTime.Now.Millisecond);
                        fs = new FileStream(path + name + ".xls", FileMode.Create);
                        excel = new ExcelWriter(fs, dbShow.CodePageID);
                        excel.BeginWrite();
                        groupValue = value;
                        for (int j = 0; j <= dbShow.GetCountColumns - 1; j++)
                            excel.WriteCell(0, j, dbShow.GetColumnName(j
                                ));
                    }
                    
                    for (int j = 0; j <= dbShow.GetCountColumns - 1; j++)
                        excel.WriteCell(rowsInFile + 1, j, dbShow.GetValue(i, j));
                    // rowsInFile is reset whenever a new file starts.
                    rowsInFile++;
                }
                // The last open file is finished here once it has received rows or the final value
                // differs from the group.
                if (groupValue != value || rowsInFile != 0)
                {
                    rowsInFile = 0;
                    excel.EndWrite();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// пункт меню переслать на автора
        /// </summary>
        private void сообщениеАвторуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRequest formRequest = new FormRequest();
            // The dialog is given the program's product version before it is shown.
            formRequest.version = Application.ProductVersion;
            formRequest.ShowDialog();
        }

        /// <summary>
        /// глобальный фильтр
        /// </summary>
        private void глобальныйФильтрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGlobalFilter formGlobalFilter = new FormGlobalFilter();
            formGlobalFilter.ShowDialog();
            if (formGlobalFilter.goFind)
            {
                //строка - глобальна = нужно перебирать каждую строку и каждый столбец. а затем сравнивать
                dbShow.filteredRecords = null;
                // The previous filter result is dropped, and all SimplyFilterRecord options are
                // set before Run starts the global filter.
                ShowPanelWithProgressBar();//показываем панель для прогресс бара
                worker.SetJobName = NameWorkForBackroundThread.globalFilter;//работа выполняться будет над глобальным фильтром
                SimplyFilterRecord.value = formGlobalFilter.value;
                SimplyFilterRecord.useStrict = formGlobalFilter.cbUseStrict.Checked;
                SimplyFilterRecord.useLike = formGlobalFilter.useLike.Checked;
                SimplyFilterRecord.ignoreCase = formGlobalFilter.DontUseRegister.Checked;
                worker.Run();
            }
        }

        private void toolStripMenuItem2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press is marked handled, so typed characters go no further for this item.
            e.Handled = true;
        }

        /// <summary>
        /// пункт заменить
        /// </summary>
        private void заменитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormReplace formReplace = new FormReplace();

            // All columns are listed with their types, i doubling as the item index.
            for (int i = 0; i <= dbShow.GetCountColumns - 1; i++)
            {
                formReplace.listFields.Items.Add(dbShow.GetColumnName(i));
                formReplace.listFields.Items[i].SubItems.Add(dbShow.GetColumnType(i));
            }
            formReplace.ShowDialog();
            if (formReplace.goReplace)
            {
                // The chosen columns, the ReplaceOperation options and the zeroed counter are all
                // set before the replace job starts.
                dbShow.collectionColumnsForModify = formReplace.checkedColumns;
                //для определенных полей запускаем функцию замены
                //устанавливаем полова отбора поиска и значения для замены
                ReplaceOperation.findValue = formReplace.findValue;
                ReplaceOperation.ReplaceValue = formReplace.replaceValue;
                ReplaceOperation.useStrict = formReplace.cbUseStrict.Checked;
                ReplaceOperation.useLike = formReplace.useLike.Checked;
                ReplaceOperation.ignoreCase = formReplace.DontUseRegister.Checked;

                dbShow.count_modify_record_now = 0;


                ShowPanelWithProgressBar();//показываем панель для прогресс бара
                worker.SetJobName = NameWorkForBackroundThread.replace;//работа выполняться будет над замененами строк
                worker.Run();
            }
        }
        
        /// <summary>
        /// пункт изменить формат выделенной колонки
        /// </summary>
        private void изменитьФорматToolStripMenuItem_Click(object sender, EventArgs e)
        {
            columnsDescription[] columnsDescription = new columnsDescription[1];
            // activeColumnHeaderClick holds the column name; its index and old type, size and
            // decimals are read from dbShow before the dialog opens.
            columnsDescription[0].index = dbShow.GetColumnIndexByName(activeColumnHeaderClick);
            columnsDescription[0].old_Name = activeColumnHeaderClick;
            columnsDescription[0].old_Type = dbShow.GetColumnType(columnsDescription[0].index);
            columnsDescription[0].old_Size = Convert.ToByte(dbShow.GetColumnSize(columnsDescription[0].index));
            columnsDescription[0].old_Zpt = Convert.ToByte(dbShow.GetColumnZpt(columnsDescription[0].index));
            FormNewField formNewField = new FormNewField();
            formNewField.Text = "Изменить формат...";
            // The dialog gets VisualFoxPro when the version text contains "Visual", and DbaseIII
            // in every other case.
            if (dbShow.GetVersion().IndexOf("Visual") >= 0) formNewField.typeDBF = TypeDbf.VisualFoxPro;
            else formNewField.typeDBF = TypeDbf.DbaseIII;
            //заполняем необходимыми значениями форму нового колонка
            formNewField.tbNameField.Text = columnsDescription[0].old_Name;
            formNewField.cbTypeField.Text = columnsDescription[0].old_Type;
            // The type-change handler is called directly after the type text is set and before
            // size and precision are filled in.
            formNewField.cbTypeField_SelectedIndexChanged(this, null);
            formNewField.nSizeField.Value = Convert.ToInt32(columnsDescription[0].old_Size);
            formNewField.nPrecField.Value = Convert.ToInt32(columnsDescription[0].old_Zpt);
            formNewField.ShowDialog();
            if (formNewField.goAddField)//изменяем формат
            {
                columnsDescription[0].name = formNewField.tbNameField.Text;
                columnsDescription[0].type = formNewField.cbTypeField.Text;
                columnsDescription[0].size = Convert.ToByte(formNewField.nSizeField.Value);
                columnsDescription[0].zpt = Convert.ToByte(formNewField.nPrecField.Value);
                // The new description is applied with ChangeColumns and the file is reloaded so
                // the grid shows the changed layout.
                dbShow.ChangeColumns(columnsDescription, true);
                LoadFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// пункт удалить колонку
        /// </summary>
        private void удалитьКолонкуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Вы действительно хотите удалить колонку " + activeColumnHeaderClick +
                "?\nДанные будут потеряны. Восстановление будет невозможно", "Внимание", MessageBoxButtons.YesNo)==DialogResult.Yes)
            {
                // Only after the user confirms is the column's index found by name, the column
                // deleted and the file reloaded.
                int index = dbShow.GetColumnIndexByName(activeColumnHeaderClick);
                dbShow.DeleteColumn(index);
                LoadFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// пункт перевести кодировку в UTF8
        /// </summary>
        private void uTF8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dbShow.GetFileAccesMode() != FileAccessMode.Read)
                {
                    // 65001 is the UTF-8 code page. It is changed only when the file is not
                    // read-only; a failure is shown and the code page stays as it was.
                    dbShow.SetCodePage(254, 65001);
                }
                // Grid and status are refreshed even when the file is read-only and the code page
                // was not changed.
                grid.Refresh();
                UpdateStatus();
            }
            catch (Exception ex) { MessageBox.Show("Кодировка не изменена\n" + ex.Message); }
        }

        /// <summary>
        /// пункт новая колонка
        /// </summary>
        private void новаяКолонкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormNewField formNewField = new FormNewField();
            formNewField.Text = "Новая колонка...";
            // Only Visual FoxPro is set here; for any other version the dialog keeps its own
            // default type.
            if (dbShow.GetVersion().IndexOf("Visual") >= 0) formNewField.typeDBF = TypeDbf.VisualFoxPro;
            formNewField.ShowDialog();
            if (formNewField.goAddField)
            {
                // A name that GetColumnIndexByName already finds at index 0 or above is rejected
                // before anything is added.
                if (dbShow.GetColumnIndexByName(formNewField.tbNameField.Text) >= 0)
                {
                    MessageBox.Show("Колонка " + formNewField.tbNameField.Text + " уже есть");
                    return;
                }
                columnsDescription[] columnsDescription = new columnsDescription[1];
                columnsDescription[0].name = formNewField.tbNameField.Text;
                columnsDescription[0].type = formNewField.cbTypeField.Text;
                // Convert.ToByte on the dialog values throws when a size or precision is above
                // 255.
                columnsDescription[0].size = Convert.ToByte(formNewField.nSizeField.Value);
                columnsDescription[0].zpt = Convert.ToByte(formNewField.nPrecField.Value);
                dbShow.AddColumns(columnsDescription);
                LoadFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// пункт добавить в другие файлы
        /// </summary>
        private void добавитьВДругиеФайлыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A read-only file ends this handler silently, without the message other handlers
            // show.
            if (dbShow.GetFileAccesMode() == FileAccessMode.Read) return;
            //берем директорию последнего файла
            int pos = dbShow.GetDBFileName().LastIndexOf(Path.DirectorySeparatorChar);
            // The dialog starts in the table's folder only when a separator is found after
            // position 0.
            if (pos > 0) openFileDialog2.InitialDirectory = dbShow.GetDBFileName().Substring(0, pos);

            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog2.FileName == null) return;
                // FileNames holds every file selected in the dialog, and all of them are handed to
                // dbShow before the append job starts.
                dbShow.appendFiles = openFileDialog2.FileNames;
                
                dbShow.count_modify_record_now = 0;

                ShowPanelWithProgressBar();//показываем панель для прогресс бара
                worker.SetJobName = NameWorkForBackroundThread.appendTo;//работа выполняться будет над добавлением записей из других файлов
                worker.Run();                
            }
        }

        private void grid_Scroll(object sender, ScrollEventArgs e)
        {
            // Each vertical scroll shows a message with the new and old scroll values; horizontal
            // scrolling does nothing here.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) MessageBox.Show(String.Concat(e.NewValue, " - ", e.OldValue));
        }
    }
}
