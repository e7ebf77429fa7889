/*
 * Controls which menu, context-menu and toolbar items of the main form are enabled or visible.
 * InitMenuItems fills a list of tag/AccessType pairs, which is looked up by each drop-down item's
 * Tag. UpdateMenuOpenFile combines that level with the file access mode dbShow reports, while
 * UpdateMenuCloseFile disables the drop-downs and re-enables a fixed set of items. ContexMenuCheck
 * uses the mode alone, and CheckSupportedMenu hides tags dbShow does not list. InitMenuItems must
 * run before any lookup, and dbShow must be set before the open-file and supported-menu checks.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;
using iDBFShow.Helper;
using iDBFShow.Properties;

namespace iDBFShow
{
    public partial class Form1 : Form, iDBFShow.Plugins.IPluginHost 
    {

        /// <summary>
        /// Схема доступа к записям для плагинов
        /// R => только чтение, RW - чтение/запись, NONE - не обращает внимания на этот тип доступа
        /// </summary>

        public enum AccessType
        {
            /// <summary>
            /// R is the enum's zero value, so a default MenuItem, such as the one List.Find returns
            /// when no tag matches, reports R.
            /// </summary>
            R,
            RW,
            NONE
        };

        /// <summary>
        /// Структура для хранения данных об уровне доступа к пеункту меню
        /// </summary>
        public struct MenuItem
        {
            /// <summary>
            /// Value type: a default instance has a null tag and AccessType R.
            /// </summary>
            public MenuItem(string tag_, AccessType accessType_)
            {
                tag = tag_;
                accessType = accessType_;
            }
            public string tag; // название пункта в меню
            public AccessType accessType; // уровень доступа к пункту
        }

        /// <summary>
        /// ContexMenuCheck returns early when this is null, but UpdateMenuOpenFile and
        /// CheckSupportedMenu call it directly and need it set first.
        /// </summary>
        private DBShow dbShow; // объект для работы с dbf-файлом
        /// <summary>
        /// Filled by InitMenuItems; GetAccesFileOnMenuItem throws on a null list if InitMenuItems
        /// has not run.
        /// </summary>
        private List<MenuItem> menuItems; // список уровня доступаы

        /// <summary>
        /// Загрузка массива уровня доступаs
        /// </summary>
        public void InitMenuItems()
        {
            menuItems = new List<MenuItem>(1);
            // UpdateMenuOpenFile leaves NONE tags untouched, so the open item keeps whatever
            // Enabled state it already had.
            menuItems.Add(new MenuItem("open", AccessType.NONE));
            menuItems.Add(new MenuItem("options", AccessType.R));
            menuItems.Add(new MenuItem("import", AccessType.RW));
            // Find stops at the first match, so for a tag listed twice, as import and dublerecord
            // are, only the first entry's level is used.
            menuItems.Add(new MenuItem("import", AccessType.RW));
            menuItems.Add(new MenuItem("saveorder", AccessType.RW));
            menuItems.Add(new MenuItem("splitfile", AccessType.R));
            menuItems.Add(new MenuItem("dublerecord", AccessType.RW));
            menuItems.Add(new MenuItem("fill", AccessType.RW));
            menuItems.Add(new MenuItem("addrecord", AccessType.RW));
            menuItems.Add(new MenuItem("addrows", AccessType.RW));
            menuItems.Add(new MenuItem("zapfile", AccessType.RW));
            menuItems.Add(new MenuItem("recallrecord", AccessType.RW));
            menuItems.Add(new MenuItem("clearfile", AccessType.RW));
            menuItems.Add(new MenuItem("emptyfile", AccessType.RW));
            menuItems.Add(new MenuItem("truncatefile", AccessType.RW));
            menuItems.Add(new MenuItem("deleterecords", AccessType.RW));
            menuItems.Add(new MenuItem("recallrecords", AccessType.RW));
            menuItems.Add(new MenuItem("allrecords", AccessType.RW));
            menuItems.Add(new MenuItem("deleteduplicates", AccessType.RW));
            menuItems.Add(new MenuItem("modify", AccessType.RW));
            menuItems.Add(new MenuItem("crypt", AccessType.RW));
            menuItems.Add(new MenuItem("editheader", AccessType.RW));
            menuItems.Add(new MenuItem("mix", AccessType.RW));
            menuItems.Add(new MenuItem("comparefield", AccessType.RW));
            menuItems.Add(new MenuItem("replace", AccessType.RW));
            menuItems.Add(new MenuItem("dublerecord", AccessType.RW));
        }

        /// <summary>
        /// Получить уровень доступа к пункту меню по tag
        /// </summary>
        /// <param name="name">тэг (id) пункта меню</param>
        /// <returns>[AccessType]</returns>
        public AccessType GetAccesFileOnMenuItem(string name)
        {
            // Find returns default(MenuItem) when no tag matches, so an unlisted tag yields
            // AccessType.R rather than an error, and such an item is enabled on open.
            return menuItems.Find(mi => mi.tag == name).accessType;
        }

        /// <summary>
        /// Методы для проверки доступа
        /// </summary>
        public void CheckMeuItems()
        {
            AccessType type;
            type = GetAccesFileOnMenuItem("import"); // проверяем доступ к пункту меню: Импорт в DBF 
        }

        /// <summary>
        /// Обновление доступности пунктов меню и кнопок панели инструментов
        /// при закрытии файла    
        /// </summary>
        public void UpdateMenuCloseFile()
        {
            // Disables every item directly in each top-level menu's drop-down; deeper submenu
            // items are not visited.
            foreach (ToolStripMenuItem mi in menuStrip1.Items)
            {
				
				if (mi.HasDropDownItems)
                    for (int i = 0; i <= mi.DropDown.Items.Count - 1; i++)
                        mi.DropDown.Items[i].Enabled = false;
            }
            toolStripButtonSaveOrder.Enabled = false;
            toolStripButtonDelete.Enabled = false;
            // These must come after the loop, which disables every drop-down item; the named items
            // below stay usable while no file is open.
            создатьToolStripMenuItem.Enabled = true;
            открытьToolStripMenuItem.Enabled = true;
            выходToolStripMenuItem.Enabled = true;
            сайтToolStripMenuItem.Enabled = true;
            оПрограммеToolStripMenuItem.Enabled = true;
            настройкиToolStripMenuItem1.Enabled = true;
            обновитьПрограммуToolStripMenuItem.Enabled = true;
            списокИзмененийToolStripMenuItem.Enabled = true;
            путьКПрограммеToolStripMenuItem.Enabled = true;
            сообщениеАвторуToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// Обновление доступности пунктов меню и кнопок панели инструментов
        /// при открытии файла    
        /// </summary>
        public void UpdateMenuOpenFile()
        {
            // Only items with a non-empty string Tag are changed; untagged items keep their
            // current state.
            foreach (ToolStripMenuItem mi in menuStrip1.Items)
            {
				if (mi.HasDropDownItems)
                    for (int i = 0; i <= mi.DropDown.Items.Count - 1; i++)
                        if (mi.DropDown.Items[i].Tag != null)
                        {
                            if ((string)mi.DropDown.Items[i].Tag != "")
                            {
                                // RW items follow the file mode: with tag fill, a Read file
                                // disables the item and a ReadWrite file enables it; under any
                                // other mode the item is not changed.
                                if (GetAccesFileOnMenuItem((string)mi.DropDown.Items[i].Tag) == AccessType.RW
                                    && dbShow.GetFileAccesMode() == FileAccessMode.Read)
                                    mi.DropDown.Items[i].Enabled = false;
                                if (GetAccesFileOnMenuItem((string)mi.DropDown.Items[i].Tag) == AccessType.RW
                                    && dbShow.GetFileAccesMode() == FileAccessMode.ReadWrite)
                                    mi.DropDown.Items[i].Enabled = true;
                                // R items, and unknown tags that resolve to R, are enabled
                                // whatever the file mode; NONE items match none of these branches.
                                if (GetAccesFileOnMenuItem((string)mi.DropDown.Items[i].Tag) == AccessType.R)
                                    mi.DropDown.Items[i].Enabled = true;
                            }
                        }
            }
            // Enabled unconditionally after the loop, independent of any tag lookup.
            закрытьToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// ContexMenuCheck enables toolStripVisibleColumns only when this is true.
        /// </summary>
        public bool canVisibleColumns; // есть ли рядом с таблицей список скрываемых колонок (.dbfshowv)
        /// <summary>
        /// Проверка доступа к полям панели инструментов и контекстного меню
        /// </summary>
        public void ContexMenuCheck()
        {
            // Without dbShow nothing is changed, so the items keep their previous states.
            if (dbShow == null) return;
            // Items in this group are enabled whenever dbShow exists, regardless of access mode.
            копироватьToolStripMenuItem.Enabled = true;
            toolStripMenuItem9.Enabled = true;
            toolStripMenuItem8.Enabled = true;
            toolStripMenuItem7.Enabled = true;
            toolStripMenuItem1.Enabled = true;
            toolStripButtonFilter.Enabled = true;
            if (canVisibleColumns) toolStripVisibleColumns.Enabled = true; else toolStripVisibleColumns.Enabled = false;
            убратьФильтрToolStripMenuItem2.Enabled = true;

            // Any mode other than Read counts as writable here, unlike UpdateMenuOpenFile, which
            // enables RW items only for ReadWrite.
            if (dbShow.GetFileAccesMode() != FileAccessMode.Read)
            {
                редактироватьЗаписьToolStripMenuItem.Enabled = true;
                изменитьФорматToolStripMenuItem.Enabled = true;
                новаяКолонкаToolStripMenuItem.Enabled = true;
                удалитьКолонкуToolStripMenuItem.Enabled = true;
                очиститьToolStripMenuItem.Enabled = true;
                вставитьToolStripMenuItem.Enabled = true;
                модификацияToolStripMenuItem.Enabled = true;
                toolStripButtonSaveOrder.Enabled = true;
                toolStripButtonDelete.Enabled = true;

            }
            else
            {
                изменитьФорматToolStripMenuItem.Enabled = false;
                новаяКолонкаToolStripMenuItem.Enabled = false;
                редактироватьЗаписьToolStripMenuItem.Enabled = false;
                удалитьКолонкуToolStripMenuItem.Enabled = false;
                очиститьToolStripMenuItem.Enabled = false;
                вставитьToolStripMenuItem.Enabled = false;
                модификацияToolStripMenuItem.Enabled = false;
                toolStripButtonSaveOrder.Enabled = false;
                toolStripButtonDelete.Enabled = false;
            }
        }
        /// <summary>
        /// Проверка поддерживаемых пунктов меню для плагинов
        /// список поддерживаемых пунктов меню каждый плагин передает в конструкторе DBshow
        /// </summary>
        public void CheckSupportedMenu()
        {
            // An item with a Tag is visible exactly when IndexOf finds that Tag in
            // dbShow.GetSupportedMenu(); untagged items keep their visibility.
            foreach (ToolStripMenuItem mi in menuStrip1.Items)
            {
                if (mi.HasDropDownItems)
                    for (int i = 0; i <= mi.DropDown.Items.Count - 1; i++)
                    {
                        if (mi.DropDown.Items[i].Tag != null)
                        {
                            if (dbShow.GetSupportedMenu().IndexOf((string)mi.DropDown.Items[i].Tag) >= 0)
                                mi.DropDown.Items[i].Visible = true;
                            else mi.DropDown.Items[i].Visible = false;
                        }
                    }
            }
        }
    }
}
