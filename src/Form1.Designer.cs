using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace iDBFShow
{
    public partial class Form1 : Form, Plugins.IPluginHost
    {
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.StatusLabelFileName = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabelCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabelCountCol = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripFieldType = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabelCodePage = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabelStateFile = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusFileType = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripSelection = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.создатьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.открытьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.закрытьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.добавитьимпортToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.добавитьВДругиеФайлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.сохранитьКакToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.экспортToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.сравнитьСтруктурыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.сравнитьСодержимоеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.структураФайлаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.сохранитьСортировкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.правкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.отменаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.повторитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.перейтиКЗаписиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.найтиКолонкуToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.зполнитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.добавитьЗаписьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.добавитьЗаписиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.дублироватьЗаписьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.найтиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.найтиДалееToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.заменитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.удалениеЗаписейToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.восстановлениеЗаписейToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.всеЗаписиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.восстановитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.инверрироватьУдалениеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.сжатьФайлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.очиститьФайлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.усечениеФайлаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.разбитьФайлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.вDbfФайлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.вToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.разноеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.фильтрToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.глобальныйФильтрToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.убратьФильтрToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.толькоУдалённыеФайлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.неПоказыватьУдаленныеЗаписиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.показатьВсеЗаписиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.перемешатьЗаписиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.сортировкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.кодировкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripComboBox();
			this.uTF8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.инструментыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.модификацияДанныхToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.шифрованиеДанныхToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.конвертироватьКодировкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.удалитьДубликатыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.связатьТаблицыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.математическиеОперацииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.редактироватьЗаголовокФайлаDbfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.статистикаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.суммаЗначенийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.статистикаToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.группировкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.группировкаПоНесколькимПолямToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.настройкиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.колонкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gfytkmBycnhevtynjdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.поToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.сайтToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.обновитьПрограммуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.списокИзмененийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.путьКПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.сообщениеАвторуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSaveOrder = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonFilter = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonSettings = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSplit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRedo = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripVisibleColumns = new System.Windows.Forms.ToolStripButton();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panelWork = new System.Windows.Forms.Panel();
			this.operationName = new System.Windows.Forms.Label();
			this.procent = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.progress = new System.Windows.Forms.ProgressBar();
			this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.редактироватьЗаписьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sepaToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
			this.копироватьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.вставитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.очиститьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.вклToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.убратьФильтрToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.модификацияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ячейкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.выровнятьПоПравомуКраюToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.удалитьПробелыСлеваToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.удалитьВсепробелыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.вВерхнийРегистрToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.вНижнийРегистрToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.перевернутьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.properCaseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.транслитерацияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.столбцаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.выровнятьПоПравомуКраюToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.удалитьПробелыСлеваToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.удалитьВсеПробелыToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.вВерхнийРегистрToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.вНижнийРегистрToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.перевернутьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.properCaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.транслитерацияToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.суммаЗначенийToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.группировкаToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.contextMenuColumn = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.скрытьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.видимостьКолонокToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.найтиКолонкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.новаяКолонкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.изменитьФорматToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.удалитьКолонкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.button1 = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.отменитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eventLog1 = new System.Diagnostics.EventLog();
			this.grid2 = new iDBFShow.Grid.MyDGV();
			this.grid = new iDBFShow.Grid.MyDGV();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelWork.SuspendLayout();
			this.contextMenuGrid.SuspendLayout();
			this.contextMenuColumn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.button3);
			this.splitContainer1.Panel2.Controls.Add(this.button4);
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.splitContainer2.Panel2.Controls.Add(this.grid2);
			// 
			// button3
			// 
			resources.ApplyResources(this.button3, "button3");
			this.button3.Name = "button3";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			resources.ApplyResources(this.button4, "button4");
			this.button4.Name = "button4";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// statusStrip1
			// 
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabelFileName,
            this.toolStripStatusLabel1,
            this.StatusLabelCount,
            this.toolStripStatusLabel3,
            this.StatusLabelCountCol,
            this.toolStripFieldType,
            this.StatusLabelCodePage,
            this.StatusLabelStateFile,
            this.StatusFileType,
            this.toolStripSelection});
			this.statusStrip1.Name = "statusStrip1";
			// 
			// StatusLabelFileName
			// 
			resources.ApplyResources(this.StatusLabelFileName, "StatusLabelFileName");
			this.StatusLabelFileName.Name = "StatusLabelFileName";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			// 
			// StatusLabelCount
			// 
			resources.ApplyResources(this.StatusLabelCount, "StatusLabelCount");
			this.StatusLabelCount.Name = "StatusLabelCount";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
			// 
			// StatusLabelCountCol
			// 
			resources.ApplyResources(this.StatusLabelCountCol, "StatusLabelCountCol");
			this.StatusLabelCountCol.Name = "StatusLabelCountCol";
			// 
			// toolStripFieldType
			// 
			this.toolStripFieldType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripFieldType.Name = "toolStripFieldType";
			resources.ApplyResources(this.toolStripFieldType, "toolStripFieldType");
			// 
			// StatusLabelCodePage
			// 
			resources.ApplyResources(this.StatusLabelCodePage, "StatusLabelCodePage");
			this.StatusLabelCodePage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.StatusLabelCodePage.Name = "StatusLabelCodePage";
			// 
			// StatusLabelStateFile
			// 
			this.StatusLabelStateFile.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.StatusLabelStateFile.Name = "StatusLabelStateFile";
			resources.ApplyResources(this.StatusLabelStateFile, "StatusLabelStateFile");
			// 
			// StatusFileType
			// 
			this.StatusFileType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.StatusFileType.Name = "StatusFileType";
			resources.ApplyResources(this.StatusFileType, "StatusFileType");
			this.StatusFileType.Spring = true;
			// 
			// toolStripSelection
			// 
			this.toolStripSelection.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
			this.toolStripSelection.Name = "toolStripSelection";
			resources.ApplyResources(this.toolStripSelection, "toolStripSelection");
			// 
			// menuStrip1
			// 
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.правкаToolStripMenuItem,
            this.разноеToolStripMenuItem,
            this.инструментыToolStripMenuItem,
            this.статистикаToolStripMenuItem,
            this.настройкиToolStripMenuItem,
            this.поToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// файлToolStripMenuItem
			// 
			resources.ApplyResources(this.файлToolStripMenuItem, "файлToolStripMenuItem");
			this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.создатьToolStripMenuItem,
            this.открытьToolStripMenuItem,
            this.закрытьToolStripMenuItem,
            this.toolStripSeparator10,
            this.добавитьимпортToolStripMenuItem,
            this.добавитьВДругиеФайлыToolStripMenuItem,
            this.сохранитьКакToolStripMenuItem,
            this.экспортToolStripMenuItem,
            this.сравнитьСтруктурыToolStripMenuItem,
            this.toolStripSeparator11,
            this.сравнитьСодержимоеToolStripMenuItem,
            this.структураФайлаToolStripMenuItem,
            this.сохранитьСортировкуToolStripMenuItem,
            this.toolStripSeparator1,
            this.выходToolStripMenuItem});
			this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
			// 
			// создатьToolStripMenuItem
			// 
			this.создатьToolStripMenuItem.Image = global::iDBFShow.Properties.Resources._new;
			resources.ApplyResources(this.создатьToolStripMenuItem, "создатьToolStripMenuItem");
			this.создатьToolStripMenuItem.Name = "создатьToolStripMenuItem";
			this.создатьToolStripMenuItem.Tag = "create";
			this.создатьToolStripMenuItem.Click += new System.EventHandler(this.создатьToolStripMenuItem_Click);
			// 
			// открытьToolStripMenuItem
			// 
			this.открытьToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.open;
			resources.ApplyResources(this.открытьToolStripMenuItem, "открытьToolStripMenuItem");
			this.открытьToolStripMenuItem.Name = "открытьToolStripMenuItem";
			this.открытьToolStripMenuItem.Tag = "open";
			this.открытьToolStripMenuItem.Click += new System.EventHandler(this.открытьToolStripMenuItem_Click);
			// 
			// закрытьToolStripMenuItem
			// 
            resources.ApplyResources(this.закрытьToolStripMenuItem, "закрытьToolStripMenuItem");
			this.закрытьToolStripMenuItem.Name = "закрытьToolStripMenuItem";
			this.закрытьToolStripMenuItem.Tag = "close";
			this.закрытьToolStripMenuItem.Click += new System.EventHandler(this.закрытьToolStripMenuItem_Click_1);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			this.toolStripSeparator10.Tag = "line";
			// 
			// добавитьимпортToolStripMenuItem
			// 
			resources.ApplyResources(this.добавитьимпортToolStripMenuItem, "добавитьимпортToolStripMenuItem");
			this.добавитьимпортToolStripMenuItem.Name = "добавитьимпортToolStripMenuItem";
			this.добавитьимпортToolStripMenuItem.Tag = "import";
			this.добавитьимпортToolStripMenuItem.Click += new System.EventHandler(this.добавитьимпортToolStripMenuItem_Click);
			// 
			// добавитьВДругиеФайлыToolStripMenuItem
			// 
			resources.ApplyResources(this.добавитьВДругиеФайлыToolStripMenuItem, "добавитьВДругиеФайлыToolStripMenuItem");
			this.добавитьВДругиеФайлыToolStripMenuItem.Name = "добавитьВДругиеФайлыToolStripMenuItem";
			this.добавитьВДругиеФайлыToolStripMenuItem.Tag = "import2";
			this.добавитьВДругиеФайлыToolStripMenuItem.Click += new System.EventHandler(this.добавитьВДругиеФайлыToolStripMenuItem_Click);
			// 
			// сохранитьКакToolStripMenuItem
			// 
			this.сохранитьКакToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.save;
			resources.ApplyResources(this.сохранитьКакToolStripMenuItem, "сохранитьКакToolStripMenuItem");
			this.сохранитьКакToolStripMenuItem.Name = "сохранитьКакToolStripMenuItem";
			this.сохранитьКакToolStripMenuItem.Tag = "saveas";
			this.сохранитьКакToolStripMenuItem.Click += new System.EventHandler(this.сохранитьКакToolStripMenuItem_Click);
			// 
			// экспортToolStripMenuItem
			// 
			this.экспортToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.export;
			resources.ApplyResources(this.экспортToolStripMenuItem, "экспортToolStripMenuItem");
			this.экспортToolStripMenuItem.Name = "экспортToolStripMenuItem";
			this.экспортToolStripMenuItem.Tag = "export";
			this.экспортToolStripMenuItem.Click += new System.EventHandler(this.экспортToolStripMenuItem_Click);
			// 
			// сравнитьСтруктурыToolStripMenuItem
			// 
			resources.ApplyResources(this.сравнитьСтруктурыToolStripMenuItem, "сравнитьСтруктурыToolStripMenuItem");
			this.сравнитьСтруктурыToolStripMenuItem.Name = "сравнитьСтруктурыToolStripMenuItem";
			this.сравнитьСтруктурыToolStripMenuItem.Tag = "comparestruct";
			this.сравнитьСтруктурыToolStripMenuItem.Click += new System.EventHandler(this.сравнитьСтруктурыToolStripMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// сравнитьСодержимоеToolStripMenuItem
			// 
			resources.ApplyResources(this.сравнитьСодержимоеToolStripMenuItem, "сравнитьСодержимоеToolStripMenuItem");
			this.сравнитьСодержимоеToolStripMenuItem.Name = "сравнитьСодержимоеToolStripMenuItem";
			this.сравнитьСодержимоеToolStripMenuItem.Tag = "comparefield";
			this.сравнитьСодержимоеToolStripMenuItem.Click += new System.EventHandler(this.сравнитьСодержимоеToolStripMenuItem_Click);
			// 
			// структураФайлаToolStripMenuItem
			// 
			resources.ApplyResources(this.структураФайлаToolStripMenuItem, "структураФайлаToolStripMenuItem");
			this.структураФайлаToolStripMenuItem.Name = "структураФайлаToolStripMenuItem";
			this.структураФайлаToolStripMenuItem.Tag = "structfile";
			this.структураФайлаToolStripMenuItem.Click += new System.EventHandler(this.структураФайлаToolStripMenuItem_Click);
			// 
			// сохранитьСортировкуToolStripMenuItem
			// 
            resources.ApplyResources(this.сохранитьСортировкуToolStripMenuItem, "сохранитьСортировкуToolStripMenuItem");
			this.сохранитьСортировкуToolStripMenuItem.Name = "сохранитьСортировкуToolStripMenuItem";
			this.сохранитьСортировкуToolStripMenuItem.Tag = "saveorder";
			this.сохранитьСортировкуToolStripMenuItem.Click += new System.EventHandler(this.сохранитьСортировкуToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// выходToolStripMenuItem
			// 
			this.выходToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.exit;
			resources.ApplyResources(this.выходToolStripMenuItem, "выходToolStripMenuItem");
			this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
			this.выходToolStripMenuItem.Tag = "exit";
			this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
			// 
			// правкаToolStripMenuItem
			// 
			resources.ApplyResources(this.правкаToolStripMenuItem, "правкаToolStripMenuItem");
			this.правкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.отменаToolStripMenuItem,
            this.повторитьToolStripMenuItem,
            this.toolStripSeparator15,
            this.перейтиКЗаписиToolStripMenuItem,
            this.найтиКолонкуToolStripMenuItem1,
            this.зполнитьToolStripMenuItem,
            this.toolStripSeparator4,
            this.добавитьЗаписьToolStripMenuItem,
            this.добавитьЗаписиToolStripMenuItem,
            this.дублироватьЗаписьToolStripMenuItem,
            this.toolStripSeparator8,
            this.найтиToolStripMenuItem,
            this.найтиДалееToolStripMenuItem,
            this.заменитьToolStripMenuItem,
            this.toolStripSeparator5,
            this.удалениеЗаписейToolStripMenuItem,
            this.восстановлениеЗаписейToolStripMenuItem,
            this.всеЗаписиToolStripMenuItem,
            this.toolStripSeparator6,
            this.сжатьФайлToolStripMenuItem,
            this.очиститьФайлToolStripMenuItem,
            this.усечениеФайлаToolStripMenuItem,
            this.toolStripSeparator7,
            this.разбитьФайлToolStripMenuItem});
			this.правкаToolStripMenuItem.Name = "правкаToolStripMenuItem";
			// 
			// отменаToolStripMenuItem
			// 
            resources.ApplyResources(this.отменаToolStripMenuItem, "отменаToolStripMenuItem");
			this.отменаToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.undo;
			this.отменаToolStripMenuItem.Name = "отменаToolStripMenuItem";
			this.отменаToolStripMenuItem.Click += new System.EventHandler(this.отменаToolStripMenuItem_Click);
			// 
			// повторитьToolStripMenuItem
			// 
            resources.ApplyResources(this.повторитьToolStripMenuItem, "повторитьToolStripMenuItem");
			this.повторитьToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.redo;
			this.повторитьToolStripMenuItem.Name = "повторитьToolStripMenuItem";
			this.повторитьToolStripMenuItem.Click += new System.EventHandler(this.повторитьToolStripMenuItem_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
			// 
			// перейтиКЗаписиToolStripMenuItem
			// 
			this.перейтиКЗаписиToolStripMenuItem.Image = global::iDBFShow.Properties.Resources._goto;
			resources.ApplyResources(this.перейтиКЗаписиToolStripMenuItem, "перейтиКЗаписиToolStripMenuItem");
			this.перейтиКЗаписиToolStripMenuItem.Name = "перейтиКЗаписиToolStripMenuItem";
			this.перейтиКЗаписиToolStripMenuItem.Tag = "gotorecord";
			this.перейтиКЗаписиToolStripMenuItem.Click += new System.EventHandler(this.перейтиКЗаписиToolStripMenuItem_Click);
			// 
			// найтиКолонкуToolStripMenuItem1
			// 
			this.найтиКолонкуToolStripMenuItem1.Image = global::iDBFShow.Properties.Resources._goto;
			resources.ApplyResources(this.найтиКолонкуToolStripMenuItem1, "найтиКолонкуToolStripMenuItem1");
			this.найтиКолонкуToolStripMenuItem1.Name = "найтиКолонкуToolStripMenuItem1";
			this.найтиКолонкуToolStripMenuItem1.Tag = "findcolumn";
			this.найтиКолонкуToolStripMenuItem1.Click += new System.EventHandler(this.найтиКолонкуToolStripMenuItem1_Click);
			// 
			// зполнитьToolStripMenuItem
			// 
			resources.ApplyResources(this.зполнитьToolStripMenuItem, "зполнитьToolStripMenuItem");
			this.зполнитьToolStripMenuItem.Name = "зполнитьToolStripMenuItem";
			this.зполнитьToolStripMenuItem.Tag = "fill";
			this.зполнитьToolStripMenuItem.Click += new System.EventHandler(this.зполнитьToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			this.toolStripSeparator4.Tag = "line";
			// 
			// добавитьЗаписьToolStripMenuItem
			// 
			resources.ApplyResources(this.добавитьЗаписьToolStripMenuItem, "добавитьЗаписьToolStripMenuItem");
			this.добавитьЗаписьToolStripMenuItem.Name = "добавитьЗаписьToolStripMenuItem";
			this.добавитьЗаписьToolStripMenuItem.Tag = "addrecord";
			this.добавитьЗаписьToolStripMenuItem.Click += new System.EventHandler(this.добавитьЗаписьToolStripMenuItem_Click);
			// 
			// добавитьЗаписиToolStripMenuItem
			// 
            resources.ApplyResources(this.добавитьЗаписиToolStripMenuItem, "добавитьЗаписиToolStripMenuItem");
			this.добавитьЗаписиToolStripMenuItem.Name = "добавитьЗаписиToolStripMenuItem";
			this.добавитьЗаписиToolStripMenuItem.Tag = "addrows";
			this.добавитьЗаписиToolStripMenuItem.Click += new System.EventHandler(this.добавитьЗаписиToolStripMenuItem_Click);
			// 
			// дублироватьЗаписьToolStripMenuItem
			// 
			this.дублироватьЗаписьToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.dubl;
			resources.ApplyResources(this.дублироватьЗаписьToolStripMenuItem, "дублироватьЗаписьToolStripMenuItem");
			this.дублироватьЗаписьToolStripMenuItem.Name = "дублироватьЗаписьToolStripMenuItem";
			this.дублироватьЗаписьToolStripMenuItem.Tag = "dublerecord";
			this.дублироватьЗаписьToolStripMenuItem.Click += new System.EventHandler(this.дублироватьЗаписьToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			this.toolStripSeparator8.Tag = "line";
			// 
			// найтиToolStripMenuItem
			// 
			this.найтиToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.find;
			resources.ApplyResources(this.найтиToolStripMenuItem, "найтиToolStripMenuItem");
			this.найтиToolStripMenuItem.Name = "найтиToolStripMenuItem";
			this.найтиToolStripMenuItem.Tag = "find";
			this.найтиToolStripMenuItem.Click += new System.EventHandler(this.найтиToolStripMenuItem_Click);
			// 
			// найтиДалееToolStripMenuItem
			// 
			resources.ApplyResources(this.найтиДалееToolStripMenuItem, "найтиДалееToolStripMenuItem");
			this.найтиДалееToolStripMenuItem.Name = "найтиДалееToolStripMenuItem";
			this.найтиДалееToolStripMenuItem.Tag = "findnext";
			this.найтиДалееToolStripMenuItem.Click += new System.EventHandler(this.найтиДалееToolStripMenuItem_Click);
			// 
			// заменитьToolStripMenuItem
			// 
			resources.ApplyResources(this.заменитьToolStripMenuItem, "заменитьToolStripMenuItem");
			this.заменитьToolStripMenuItem.Name = "заменитьToolStripMenuItem";
			this.заменитьToolStripMenuItem.Tag = "replace";
			this.заменитьToolStripMenuItem.Click += new System.EventHandler(this.заменитьToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			this.toolStripSeparator5.Tag = "line";
			// 
			// удалениеЗаписейToolStripMenuItem
			// 
			resources.ApplyResources(this.удалениеЗаписейToolStripMenuItem, "удалениеЗаписейToolStripMenuItem");
			this.удалениеЗаписейToolStripMenuItem.Name = "удалениеЗаписейToolStripMenuItem";
			this.удалениеЗаписейToolStripMenuItem.Tag = "deleterecords";
			this.удалениеЗаписейToolStripMenuItem.Click += new System.EventHandler(this.удалениеЗаписейToolStripMenuItem_Click);
			// 
			// восстановлениеЗаписейToolStripMenuItem
			// 
			resources.ApplyResources(this.восстановлениеЗаписейToolStripMenuItem, "восстановлениеЗаписейToolStripMenuItem");
			this.восстановлениеЗаписейToolStripMenuItem.Name = "восстановлениеЗаписейToolStripMenuItem";
			this.восстановлениеЗаписейToolStripMenuItem.Tag = "recallrecords";
			this.восстановлениеЗаписейToolStripMenuItem.Click += new System.EventHandler(this.восстановлениеЗаписейToolStripMenuItem_Click);
			// 
			// всеЗаписиToolStripMenuItem
			// 
			this.всеЗаписиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.удалитьToolStripMenuItem,
            this.восстановитьToolStripMenuItem,
            this.инверрироватьУдалениеToolStripMenuItem});
			resources.ApplyResources(this.всеЗаписиToolStripMenuItem, "всеЗаписиToolStripMenuItem");
			this.всеЗаписиToolStripMenuItem.Name = "всеЗаписиToolStripMenuItem";
			this.всеЗаписиToolStripMenuItem.Tag = "allrecords";
			// 
			// удалитьToolStripMenuItem
			// 
			resources.ApplyResources(this.удалитьToolStripMenuItem, "удалитьToolStripMenuItem");
			this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
			this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.удалитьToolStripMenuItem_Click);
			// 
			// восстановитьToolStripMenuItem
			// 
			resources.ApplyResources(this.восстановитьToolStripMenuItem, "восстановитьToolStripMenuItem");
			this.восстановитьToolStripMenuItem.Name = "восстановитьToolStripMenuItem";
			this.восстановитьToolStripMenuItem.Click += new System.EventHandler(this.восстановитьToolStripMenuItem_Click);
			// 
			// инверрироватьУдалениеToolStripMenuItem
			// 
			resources.ApplyResources(this.инверрироватьУдалениеToolStripMenuItem, "инверрироватьУдалениеToolStripMenuItem");
			this.инверрироватьУдалениеToolStripMenuItem.Name = "инверрироватьУдалениеToolStripMenuItem";
			this.инверрироватьУдалениеToolStripMenuItem.Click += new System.EventHandler(this.инверрироватьУдалениеToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			this.toolStripSeparator6.Tag = "line";
			// 
			// сжатьФайлToolStripMenuItem
			// 
			resources.ApplyResources(this.сжатьФайлToolStripMenuItem, "сжатьФайлToolStripMenuItem");
			this.сжатьФайлToolStripMenuItem.Name = "сжатьФайлToolStripMenuItem";
			this.сжатьФайлToolStripMenuItem.Tag = "zapfile";
			this.сжатьФайлToolStripMenuItem.Click += new System.EventHandler(this.сжатьФайлToolStripMenuItem_Click);
			// 
			// очиститьФайлToolStripMenuItem
			// 
			resources.ApplyResources(this.очиститьФайлToolStripMenuItem, "очиститьФайлToolStripMenuItem");
			this.очиститьФайлToolStripMenuItem.Name = "очиститьФайлToolStripMenuItem";
			this.очиститьФайлToolStripMenuItem.Tag = "clearfile";
			this.очиститьФайлToolStripMenuItem.Click += new System.EventHandler(this.очиститьФайлToolStripMenuItem_Click);
			// 
			// усечениеФайлаToolStripMenuItem
			// 
			resources.ApplyResources(this.усечениеФайлаToolStripMenuItem, "усечениеФайлаToolStripMenuItem");
			this.усечениеФайлаToolStripMenuItem.Name = "усечениеФайлаToolStripMenuItem";
			this.усечениеФайлаToolStripMenuItem.Tag = "truncatefile";
			this.усечениеФайлаToolStripMenuItem.Click += new System.EventHandler(this.усечениеФайлаToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			this.toolStripSeparator7.Tag = "line";
			// 
			// разбитьФайлToolStripMenuItem
			// 
			this.разбитьФайлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.вDbfФайлыToolStripMenuItem,
            this.вToolStripMenuItem});
			resources.ApplyResources(this.разбитьФайлToolStripMenuItem, "разбитьФайлToolStripMenuItem");
			this.разбитьФайлToolStripMenuItem.Name = "разбитьФайлToolStripMenuItem";
			this.разбитьФайлToolStripMenuItem.Tag = "splitfile";
			// 
			// вDbfФайлыToolStripMenuItem
			// 
			resources.ApplyResources(this.вDbfФайлыToolStripMenuItem, "вDbfФайлыToolStripMenuItem");
			this.вDbfФайлыToolStripMenuItem.Name = "вDbfФайлыToolStripMenuItem";
			this.вDbfФайлыToolStripMenuItem.Click += new System.EventHandler(this.разбитьФайлToolStripMenuItem_Click);
			// 
			// вToolStripMenuItem
			// 
			resources.ApplyResources(this.вToolStripMenuItem, "вToolStripMenuItem");
			this.вToolStripMenuItem.Name = "вToolStripMenuItem";
			this.вToolStripMenuItem.Click += new System.EventHandler(this.вToolStripMenuItem_Click);
			// 
			// разноеToolStripMenuItem
			// 
			resources.ApplyResources(this.разноеToolStripMenuItem, "разноеToolStripMenuItem");
			this.разноеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.фильтрToolStripMenuItem,
            this.глобальныйФильтрToolStripMenuItem,
            this.убратьФильтрToolStripMenuItem,
            this.toolStripSeparator3,
            this.толькоУдалённыеФайлыToolStripMenuItem,
            this.неПоказыватьУдаленныеЗаписиToolStripMenuItem,
            this.показатьВсеЗаписиToolStripMenuItem,
            this.toolStripSeparator9,
            this.перемешатьЗаписиToolStripMenuItem,
            this.сортировкаToolStripMenuItem,
            this.toolStripSeparator17,
            this.кодировкаToolStripMenuItem});
			this.разноеToolStripMenuItem.Name = "разноеToolStripMenuItem";
			// 
			// фильтрToolStripMenuItem
			// 
			resources.ApplyResources(this.фильтрToolStripMenuItem, "фильтрToolStripMenuItem");
			this.фильтрToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.filtr;
			this.фильтрToolStripMenuItem.Name = "фильтрToolStripMenuItem";
			this.фильтрToolStripMenuItem.Tag = "filtr";
			this.фильтрToolStripMenuItem.Click += new System.EventHandler(this.фильтрToolStripMenuItem_Click);
			// 
			// глобальныйФильтрToolStripMenuItem
			// 
			resources.ApplyResources(this.глобальныйФильтрToolStripMenuItem, "глобальныйФильтрToolStripMenuItem");
			this.глобальныйФильтрToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.filtr;
			this.глобальныйФильтрToolStripMenuItem.Name = "глобальныйФильтрToolStripMenuItem";
			this.глобальныйФильтрToolStripMenuItem.Tag = "filtr";
			this.глобальныйФильтрToolStripMenuItem.Click += new System.EventHandler(this.глобальныйФильтрToolStripMenuItem_Click);
			// 
			// убратьФильтрToolStripMenuItem
			// 
			resources.ApplyResources(this.убратьФильтрToolStripMenuItem, "убратьФильтрToolStripMenuItem");
			this.убратьФильтрToolStripMenuItem.Name = "убратьФильтрToolStripMenuItem";
			this.убратьФильтрToolStripMenuItem.Tag = "removefiltr";
			this.убратьФильтрToolStripMenuItem.Click += new System.EventHandler(this.убратьФильтрToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Tag = "line";
			// 
			// толькоУдалённыеФайлыToolStripMenuItem
			// 
			resources.ApplyResources(this.толькоУдалённыеФайлыToolStripMenuItem, "толькоУдалённыеФайлыToolStripMenuItem");
			this.толькоУдалённыеФайлыToolStripMenuItem.Name = "толькоУдалённыеФайлыToolStripMenuItem";
			this.толькоУдалённыеФайлыToolStripMenuItem.Tag = "showdeletedrecords";
			this.толькоУдалённыеФайлыToolStripMenuItem.Click += new System.EventHandler(this.толькоУдалённыеФайлыToolStripMenuItem_Click);
			// 
			// неПоказыватьУдаленныеЗаписиToolStripMenuItem
			// 
			resources.ApplyResources(this.неПоказыватьУдаленныеЗаписиToolStripMenuItem, "неПоказыватьУдаленныеЗаписиToolStripMenuItem");
			this.неПоказыватьУдаленныеЗаписиToolStripMenuItem.Name = "неПоказыватьУдаленныеЗаписиToolStripMenuItem";
			this.неПоказыватьУдаленныеЗаписиToolStripMenuItem.Tag = "hidedeletedrecords";
			this.неПоказыватьУдаленныеЗаписиToolStripMenuItem.Click += new System.EventHandler(this.неПоказыватьУдаленныеЗаписиToolStripMenuItem_Click);
			// 
			// показатьВсеЗаписиToolStripMenuItem
			// 
			resources.ApplyResources(this.показатьВсеЗаписиToolStripMenuItem, "показатьВсеЗаписиToolStripMenuItem");
			this.показатьВсеЗаписиToolStripMenuItem.Name = "показатьВсеЗаписиToolStripMenuItem";
			this.показатьВсеЗаписиToolStripMenuItem.Tag = "showallrecords";
			this.показатьВсеЗаписиToolStripMenuItem.Click += new System.EventHandler(this.показатьВсеЗаписиToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			this.toolStripSeparator9.Tag = "line";
			// 
			// перемешатьЗаписиToolStripMenuItem
			// 
			resources.ApplyResources(this.перемешатьЗаписиToolStripMenuItem, "перемешатьЗаписиToolStripMenuItem");
			this.перемешатьЗаписиToolStripMenuItem.Name = "перемешатьЗаписиToolStripMenuItem";
			this.перемешатьЗаписиToolStripMenuItem.Tag = "mix";
			this.перемешатьЗаписиToolStripMenuItem.Click += new System.EventHandler(this.перемешатьЗаписиToolStripMenuItem_Click);
			// 
			// сортировкаToolStripMenuItem
			// 
			this.сортировкаToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.sort;
			resources.ApplyResources(this.сортировкаToolStripMenuItem, "сортировкаToolStripMenuItem");
			this.сортировкаToolStripMenuItem.Name = "сортировкаToolStripMenuItem";
			this.сортировкаToolStripMenuItem.Tag = "sort";
			this.сортировкаToolStripMenuItem.Click += new System.EventHandler(this.сортировкаToolStripMenuItem_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
			// 
			// кодировкаToolStripMenuItem
			// 
			this.кодировкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.uTF8ToolStripMenuItem});
			resources.ApplyResources(this.кодировкаToolStripMenuItem, "кодировкаToolStripMenuItem");
			this.кодировкаToolStripMenuItem.Name = "кодировкаToolStripMenuItem";
			this.кодировкаToolStripMenuItem.Tag = "codepage";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Items.AddRange(new object[] {
            resources.GetString("toolStripMenuItem2.Items"),
            resources.GetString("toolStripMenuItem2.Items1"),
            resources.GetString("toolStripMenuItem2.Items2"),
            resources.GetString("toolStripMenuItem2.Items3"),
            resources.GetString("toolStripMenuItem2.Items4"),
            resources.GetString("toolStripMenuItem2.Items5"),
            resources.GetString("toolStripMenuItem2.Items6"),
            resources.GetString("toolStripMenuItem2.Items7"),
            resources.GetString("toolStripMenuItem2.Items8"),
            resources.GetString("toolStripMenuItem2.Items9"),
            resources.GetString("toolStripMenuItem2.Items10"),
            resources.GetString("toolStripMenuItem2.Items11"),
            resources.GetString("toolStripMenuItem2.Items12"),
            resources.GetString("toolStripMenuItem2.Items13"),
            resources.GetString("toolStripMenuItem2.Items14"),
            resources.GetString("toolStripMenuItem2.Items15"),
            resources.GetString("toolStripMenuItem2.Items16"),
            resources.GetString("toolStripMenuItem2.Items17"),
            resources.GetString("toolStripMenuItem2.Items18"),
            resources.GetString("toolStripMenuItem2.Items19"),
            resources.GetString("toolStripMenuItem2.Items20"),
            resources.GetString("toolStripMenuItem2.Items21"),
            resources.GetString("toolStripMenuItem2.Items22"),
            resources.GetString("toolStripMenuItem2.Items23"),
            resources.GetString("toolStripMenuItem2.Items24"),
            resources.GetString("toolStripMenuItem2.Items25"),
            resources.GetString("toolStripMenuItem2.Items26"),
            resources.GetString("toolStripMenuItem2.Items27"),
            resources.GetString("toolStripMenuItem2.Items28"),
            resources.GetString("toolStripMenuItem2.Items29"),
            resources.GetString("toolStripMenuItem2.Items30"),
            resources.GetString("toolStripMenuItem2.Items31"),
            resources.GetString("toolStripMenuItem2.Items32"),
            resources.GetString("toolStripMenuItem2.Items33"),
            resources.GetString("toolStripMenuItem2.Items34"),
            resources.GetString("toolStripMenuItem2.Items35"),
            resources.GetString("toolStripMenuItem2.Items36"),
            resources.GetString("toolStripMenuItem2.Items37"),
            resources.GetString("toolStripMenuItem2.Items38"),
            resources.GetString("toolStripMenuItem2.Items39"),
            resources.GetString("toolStripMenuItem2.Items40"),
            resources.GetString("toolStripMenuItem2.Items41"),
            resources.GetString("toolStripMenuItem2.Items42"),
            resources.GetString("toolStripMenuItem2.Items43"),
            resources.GetString("toolStripMenuItem2.Items44"),
            resources.GetString("toolStripMenuItem2.Items45"),
            resources.GetString("toolStripMenuItem2.Items46"),
            resources.GetString("toolStripMenuItem2.Items47"),
            resources.GetString("toolStripMenuItem2.Items48"),
            resources.GetString("toolStripMenuItem2.Items49"),
            resources.GetString("toolStripMenuItem2.Items50"),
            resources.GetString("toolStripMenuItem2.Items51"),
            resources.GetString("toolStripMenuItem2.Items52"),
            resources.GetString("toolStripMenuItem2.Items53"),
            resources.GetString("toolStripMenuItem2.Items54")});
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.SelectedIndexChanged += new System.EventHandler(this.toolStripMenuItem2_SelectedIndexChanged);
			this.toolStripMenuItem2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripMenuItem2_KeyPress);
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// uTF8ToolStripMenuItem
			// 
			resources.ApplyResources(this.uTF8ToolStripMenuItem, "uTF8ToolStripMenuItem");
			this.uTF8ToolStripMenuItem.Name = "uTF8ToolStripMenuItem";
			this.uTF8ToolStripMenuItem.Click += new System.EventHandler(this.uTF8ToolStripMenuItem_Click);
			// 
			// инструментыToolStripMenuItem
			// 
			this.инструментыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.модификацияДанныхToolStripMenuItem,
            this.шифрованиеДанныхToolStripMenuItem,
            this.конвертироватьКодировкиToolStripMenuItem,
            this.удалитьДубликатыToolStripMenuItem,
            this.связатьТаблицыToolStripMenuItem,
            this.математическиеОперацииToolStripMenuItem,
            this.редактироватьЗаголовокФайлаDbfToolStripMenuItem});
			resources.ApplyResources(this.инструментыToolStripMenuItem, "инструментыToolStripMenuItem");
			this.инструментыToolStripMenuItem.Name = "инструментыToolStripMenuItem";
			// 
			// модификацияДанныхToolStripMenuItem
			// 
			this.модификацияДанныхToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.modify;
			resources.ApplyResources(this.модификацияДанныхToolStripMenuItem, "модификацияДанныхToolStripMenuItem");
			this.модификацияДанныхToolStripMenuItem.Name = "модификацияДанныхToolStripMenuItem";
			this.модификацияДанныхToolStripMenuItem.Tag = "modify";
			this.модификацияДанныхToolStripMenuItem.Click += new System.EventHandler(this.модификацияДанныхToolStripMenuItem_Click);
			// 
			// шифрованиеДанныхToolStripMenuItem
			// 
			this.шифрованиеДанныхToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.crypt;
			resources.ApplyResources(this.шифрованиеДанныхToolStripMenuItem, "шифрованиеДанныхToolStripMenuItem");
			this.шифрованиеДанныхToolStripMenuItem.Name = "шифрованиеДанныхToolStripMenuItem";
			this.шифрованиеДанныхToolStripMenuItem.Tag = "crypt";
			this.шифрованиеДанныхToolStripMenuItem.Click += new System.EventHandler(this.шифрованиеДанныхToolStripMenuItem_Click);
			// 
			// конвертироватьКодировкиToolStripMenuItem
			// 
			resources.ApplyResources(this.конвертироватьКодировкиToolStripMenuItem, "конвертироватьКодировкиToolStripMenuItem");
			this.конвертироватьКодировкиToolStripMenuItem.Name = "конвертироватьКодировкиToolStripMenuItem";
			this.конвертироватьКодировкиToolStripMenuItem.Tag = "encoding";
			this.конвертироватьКодировкиToolStripMenuItem.Click += new System.EventHandler(this.конвертироватьКодировкиToolStripMenuItem_Click);
			// 
			// удалитьДубликатыToolStripMenuItem
			// 
			resources.ApplyResources(this.удалитьДубликатыToolStripMenuItem, "удалитьДубликатыToolStripMenuItem");
			this.удалитьДубликатыToolStripMenuItem.Name = "удалитьДубликатыToolStripMenuItem";
			this.удалитьДубликатыToolStripMenuItem.Tag = "deleteduplicates";
			this.удалитьДубликатыToolStripMenuItem.Click += new System.EventHandler(this.удалитьДубликатыToolStripMenuItem_Click);
			// 
			// связатьТаблицыToolStripMenuItem
			// 
			this.связатьТаблицыToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.join;
			resources.ApplyResources(this.связатьТаблицыToolStripMenuItem, "связатьТаблицыToolStripMenuItem");
			this.связатьТаблицыToolStripMenuItem.Name = "связатьТаблицыToolStripMenuItem";
			this.связатьТаблицыToolStripMenuItem.Tag = "jointable";
			this.связатьТаблицыToolStripMenuItem.Click += new System.EventHandler(this.связатьТаблицыToolStripMenuItem_Click);
			// 
			// математическиеОперацииToolStripMenuItem
			// 
			this.математическиеОперацииToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.math;
			resources.ApplyResources(this.математическиеОперацииToolStripMenuItem, "математическиеОперацииToolStripMenuItem");
			this.математическиеОперацииToolStripMenuItem.Name = "математическиеОперацииToolStripMenuItem";
			this.математическиеОперацииToolStripMenuItem.Tag = "mathematic";
			this.математическиеОперацииToolStripMenuItem.Click += new System.EventHandler(this.математическиеОперацииToolStripMenuItem_Click);
			// 
			// редактироватьЗаголовокФайлаDbfToolStripMenuItem
			// 
			resources.ApplyResources(this.редактироватьЗаголовокФайлаDbfToolStripMenuItem, "редактироватьЗаголовокФайлаDbfToolStripMenuItem");
			this.редактироватьЗаголовокФайлаDbfToolStripMenuItem.Name = "редактироватьЗаголовокФайлаDbfToolStripMenuItem";
			this.редактироватьЗаголовокФайлаDbfToolStripMenuItem.Tag = "editheader";
			this.редактироватьЗаголовокФайлаDbfToolStripMenuItem.Click += new System.EventHandler(this.редактироватьЗаголовокФайлаDbfToolStripMenuItem_Click);
			// 
			// статистикаToolStripMenuItem
			// 
			resources.ApplyResources(this.статистикаToolStripMenuItem, "статистикаToolStripMenuItem");
			this.статистикаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.суммаЗначенийToolStripMenuItem,
            this.количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem,
            this.количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem,
            this.статистикаToolStripMenuItem1,
            this.группировкаToolStripMenuItem,
            this.группировкаПоНесколькимПолямToolStripMenuItem});
			this.статистикаToolStripMenuItem.Name = "статистикаToolStripMenuItem";
			// 
			// суммаЗначенийToolStripMenuItem
			// 
			this.суммаЗначенийToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.sum;
			resources.ApplyResources(this.суммаЗначенийToolStripMenuItem, "суммаЗначенийToolStripMenuItem");
			this.суммаЗначенийToolStripMenuItem.Name = "суммаЗначенийToolStripMenuItem";
			this.суммаЗначенийToolStripMenuItem.Tag = "summ";
			this.суммаЗначенийToolStripMenuItem.Click += new System.EventHandler(this.суммаЗначенийToolStripMenuItem_Click);
			// 
			// количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem
			// 
			resources.ApplyResources(this.количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem, "количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem");
			this.количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem.Name = "количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem";
			this.количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem.Tag = "countvalue";
			this.количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem.Click += new System.EventHandler(this.количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem_Click);
			// 
			// количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem
			// 
			resources.ApplyResources(this.количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem, "количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem");
			this.количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem.Name = "количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem";
			this.количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem.Tag = "countunique";
			this.количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem.Click += new System.EventHandler(this.количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem_Click);
			// 
			// статистикаToolStripMenuItem1
			// 
			resources.ApplyResources(this.статистикаToolStripMenuItem1, "статистикаToolStripMenuItem1");
			this.статистикаToolStripMenuItem1.Name = "статистикаToolStripMenuItem1";
			this.статистикаToolStripMenuItem1.Tag = "stat";
			this.статистикаToolStripMenuItem1.Click += new System.EventHandler(this.статистикаToolStripMenuItem1_Click);
			// 
			// группировкаToolStripMenuItem
			// 
			this.группировкаToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.group;
			resources.ApplyResources(this.группировкаToolStripMenuItem, "группировкаToolStripMenuItem");
			this.группировкаToolStripMenuItem.Name = "группировкаToolStripMenuItem";
			this.группировкаToolStripMenuItem.Tag = "group";
			this.группировкаToolStripMenuItem.Click += new System.EventHandler(this.группировкаToolStripMenuItem_Click);
			// 
			// группировкаПоНесколькимПолямToolStripMenuItem
			// 
			this.группировкаПоНесколькимПолямToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.group;
			resources.ApplyResources(this.группировкаПоНесколькимПолямToolStripMenuItem, "группировкаПоНесколькимПолямToolStripMenuItem");
			this.группировкаПоНесколькимПолямToolStripMenuItem.Name = "группировкаПоНесколькимПолямToolStripMenuItem";
			this.группировкаПоНесколькимПолямToolStripMenuItem.Tag = "group";
			this.группировкаПоНесколькимПолямToolStripMenuItem.Click += new System.EventHandler(this.группировкаПоНесколькимПолямToolStripMenuItem_Click);
			// 
			// настройкиToolStripMenuItem
			// 
			resources.ApplyResources(this.настройкиToolStripMenuItem, "настройкиToolStripMenuItem");
			this.настройкиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.настройкиToolStripMenuItem1,
            this.колонкиToolStripMenuItem,
            this.gfytkmBycnhevtynjdToolStripMenuItem});
			this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
			// 
			// настройкиToolStripMenuItem1
			// 
			this.настройкиToolStripMenuItem1.Image = global::iDBFShow.Properties.Resources.setup;
			resources.ApplyResources(this.настройкиToolStripMenuItem1, "настройкиToolStripMenuItem1");
			this.настройкиToolStripMenuItem1.Name = "настройкиToolStripMenuItem1";
			this.настройкиToolStripMenuItem1.Click += new System.EventHandler(this.настройкиToolStripMenuItem1_Click);
			// 
			// колонкиToolStripMenuItem
			// 
			resources.ApplyResources(this.колонкиToolStripMenuItem, "колонкиToolStripMenuItem");
			this.колонкиToolStripMenuItem.Name = "колонкиToolStripMenuItem";
			this.колонкиToolStripMenuItem.Tag = "columns";
			this.колонкиToolStripMenuItem.Click += new System.EventHandler(this.колонкиToolStripMenuItem_Click);
			// 
			// gfytkmBycnhevtynjdToolStripMenuItem
			// 
			resources.ApplyResources(this.gfytkmBycnhevtynjdToolStripMenuItem, "gfytkmBycnhevtynjdToolStripMenuItem");
			this.gfytkmBycnhevtynjdToolStripMenuItem.Name = "gfytkmBycnhevtynjdToolStripMenuItem";
			// 
			// поToolStripMenuItem
			// 
			resources.ApplyResources(this.поToolStripMenuItem, "поToolStripMenuItem");
			this.поToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сайтToolStripMenuItem,
            this.toolStripSeparator2,
            this.оПрограммеToolStripMenuItem,
            this.toolStripSeparator16,
            this.обновитьПрограммуToolStripMenuItem,
            this.списокИзмененийToolStripMenuItem,
            this.путьКПрограммеToolStripMenuItem,
            this.сообщениеАвторуToolStripMenuItem});
			this.поToolStripMenuItem.Name = "поToolStripMenuItem";
			// 
			// сайтToolStripMenuItem
			// 
			resources.ApplyResources(this.сайтToolStripMenuItem, "сайтToolStripMenuItem");
			this.сайтToolStripMenuItem.Name = "сайтToolStripMenuItem";
			this.сайтToolStripMenuItem.Click += new System.EventHandler(this.сайтToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// оПрограммеToolStripMenuItem
			// 
			this.оПрограммеToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.about;
			resources.ApplyResources(this.оПрограммеToolStripMenuItem, "оПрограммеToolStripMenuItem");
			this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
			this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
			// 
			// обновитьПрограммуToolStripMenuItem
			// 
			resources.ApplyResources(this.обновитьПрограммуToolStripMenuItem, "обновитьПрограммуToolStripMenuItem");
			this.обновитьПрограммуToolStripMenuItem.Name = "обновитьПрограммуToolStripMenuItem";
			this.обновитьПрограммуToolStripMenuItem.Tag = "";
			this.обновитьПрограммуToolStripMenuItem.Click += new System.EventHandler(this.обновитьПрограммуToolStripMenuItem_Click);
			// 
			// списокИзмененийToolStripMenuItem
			// 
			resources.ApplyResources(this.списокИзмененийToolStripMenuItem, "списокИзмененийToolStripMenuItem");
			this.списокИзмененийToolStripMenuItem.Name = "списокИзмененийToolStripMenuItem";
			this.списокИзмененийToolStripMenuItem.Click += new System.EventHandler(this.списокИзмененийToolStripMenuItem_Click);
			// 
			// путьКПрограммеToolStripMenuItem
			// 
			resources.ApplyResources(this.путьКПрограммеToolStripMenuItem, "путьКПрограммеToolStripMenuItem");
			this.путьКПрограммеToolStripMenuItem.Name = "путьКПрограммеToolStripMenuItem";
			this.путьКПрограммеToolStripMenuItem.Tag = "";
			this.путьКПрограммеToolStripMenuItem.Click += new System.EventHandler(this.путьКПрограммеToolStripMenuItem_Click);
			// 
			// сообщениеАвторуToolStripMenuItem
			// 
			resources.ApplyResources(this.сообщениеАвторуToolStripMenuItem, "сообщениеАвторуToolStripMenuItem");
			this.сообщениеАвторуToolStripMenuItem.Name = "сообщениеАвторуToolStripMenuItem";
			this.сообщениеАвторуToolStripMenuItem.Click += new System.EventHandler(this.сообщениеАвторуToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSaveOrder,
            this.toolStripButtonDelete,
            this.toolStripButtonFilter,
            this.toolStripSeparator14,
            this.toolStripButtonSettings,
            this.toolStripButtonSplit,
            this.toolStripButtonRefresh,
            this.toolStripButtonUndo,
            this.toolStripButtonRedo,
            this.toolStripButtonUpdate,
            this.toolStripSeparator18,
            this.toolStripVisibleColumns});
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButtonOpen
            // 
            resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOpen.Name = "toolStripButtonOpen";
			this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
			// 
			// toolStripButtonSaveOrder
			// 
			resources.ApplyResources(this.toolStripButtonSaveOrder, "toolStripButtonSaveOrder");
			this.toolStripButtonSaveOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSaveOrder.Name = "toolStripButtonSaveOrder";
			this.toolStripButtonSaveOrder.Click += new System.EventHandler(this.toolStripButtonSaveOrder_Click);
			// 
			// toolStripButtonDelete
			// 
			resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
			this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
			// 
			// toolStripButtonFilter
			// 
			resources.ApplyResources(this.toolStripButtonFilter, "toolStripButtonFilter");
			this.toolStripButtonFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonFilter.Name = "toolStripButtonFilter";
			this.toolStripButtonFilter.Click += new System.EventHandler(this.toolStripButtonFilter_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
			// 
			// toolStripButtonSettings
			// 
			resources.ApplyResources(this.toolStripButtonSettings, "toolStripButtonSettings");
			this.toolStripButtonSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSettings.Name = "toolStripButtonSettings";
			this.toolStripButtonSettings.Click += new System.EventHandler(this.toolStripButtonSettings_Click);
			// 
			// toolStripButtonSplit
			// 
			resources.ApplyResources(this.toolStripButtonSplit, "toolStripButtonSplit");
			this.toolStripButtonSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSplit.Name = "toolStripButtonSplit";
			this.toolStripButtonSplit.Click += new System.EventHandler(this.toolStripButtonSplit_Click);
			// 
			// toolStripButtonRefresh
			// 
			resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
			this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
			this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
			// 
			// toolStripButtonUndo
			// 
			resources.ApplyResources(this.toolStripButtonUndo, "toolStripButtonUndo");
			this.toolStripButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUndo.Name = "toolStripButtonUndo";
			this.toolStripButtonUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);
			// 
			// toolStripButtonRedo
			// 
			resources.ApplyResources(this.toolStripButtonRedo, "toolStripButtonRedo");
			this.toolStripButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRedo.Name = "toolStripButtonRedo";
			this.toolStripButtonRedo.Click += new System.EventHandler(this.toolStripButtonRedo_Click);
			// 
			// toolStripButtonUpdate
			// 
			resources.ApplyResources(this.toolStripButtonUpdate, "toolStripButtonUpdate");
			this.toolStripButtonUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUpdate.Name = "toolStripButtonUpdate";
			this.toolStripButtonUpdate.Click += new System.EventHandler(this.toolStripButtonUpdate_Click);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
			// 
			// toolStripVisibleColumns
			// 
			resources.ApplyResources(this.toolStripVisibleColumns, "toolStripVisibleColumns");
			this.toolStripVisibleColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripVisibleColumns.Name = "toolStripVisibleColumns";
			this.toolStripVisibleColumns.Click += new System.EventHandler(this.toolStripVisibleColumns_Click);
			// 
			// openFileDialog1
			// 
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// panelWork
			// 
			resources.ApplyResources(this.panelWork, "panelWork");
			this.panelWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelWork.Controls.Add(this.operationName);
			this.panelWork.Controls.Add(this.procent);
			this.panelWork.Controls.Add(this.button2);
			this.panelWork.Controls.Add(this.label2);
			this.panelWork.Controls.Add(this.progress);
			this.panelWork.Name = "panelWork";
			// 
			// operationName
			// 
			resources.ApplyResources(this.operationName, "operationName");
			this.operationName.Name = "operationName";
			// 
			// procent
			// 
			resources.ApplyResources(this.procent, "procent");
			this.procent.Name = "procent";
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// progress
			// 
			resources.ApplyResources(this.progress, "progress");
			this.progress.Name = "progress";
			this.progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// 
			// contextMenuGrid
			// 
			this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.редактироватьЗаписьToolStripMenuItem,
            this.sepaToolStripMenuItem,
            this.копироватьToolStripMenuItem,
            this.вставитьToolStripMenuItem,
            this.очиститьToolStripMenuItem,
            this.toolStripSeparator13,
            this.toolStripMenuItem1,
            this.убратьФильтрToolStripMenuItem2,
            this.toolStripSeparator12,
            this.модификацияToolStripMenuItem,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9});
			this.contextMenuGrid.Name = "contextMenuGrid";
			resources.ApplyResources(this.contextMenuGrid, "contextMenuGrid");
			// 
			// редактироватьЗаписьToolStripMenuItem
			// 
			this.редактироватьЗаписьToolStripMenuItem.Name = "редактироватьЗаписьToolStripMenuItem";
			resources.ApplyResources(this.редактироватьЗаписьToolStripMenuItem, "редактироватьЗаписьToolStripMenuItem");
			this.редактироватьЗаписьToolStripMenuItem.Click += new System.EventHandler(this.редактироватьЗаписьToolStripMenuItem_Click);
			// 
			// sepaToolStripMenuItem
			// 
			this.sepaToolStripMenuItem.Name = "sepaToolStripMenuItem";
			resources.ApplyResources(this.sepaToolStripMenuItem, "sepaToolStripMenuItem");
			// 
			// копироватьToolStripMenuItem
			// 
			this.копироватьToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.copy;
			this.копироватьToolStripMenuItem.Name = "копироватьToolStripMenuItem";
			resources.ApplyResources(this.копироватьToolStripMenuItem, "копироватьToolStripMenuItem");
			this.копироватьToolStripMenuItem.Click += new System.EventHandler(this.копироватьToolStripMenuItem_Click);
			// 
			// вставитьToolStripMenuItem
			// 
			this.вставитьToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.paste;
			this.вставитьToolStripMenuItem.Name = "вставитьToolStripMenuItem";
			resources.ApplyResources(this.вставитьToolStripMenuItem, "вставитьToolStripMenuItem");
			this.вставитьToolStripMenuItem.Click += new System.EventHandler(this.вставитьToolStripMenuItem_Click);
			// 
			// очиститьToolStripMenuItem
			// 
			this.очиститьToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.clear;
			this.очиститьToolStripMenuItem.Name = "очиститьToolStripMenuItem";
			resources.ApplyResources(this.очиститьToolStripMenuItem, "очиститьToolStripMenuItem");
			this.очиститьToolStripMenuItem.Click += new System.EventHandler(this.очиститьToolStripMenuItem_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.вклToolStripMenuItem});
			this.toolStripMenuItem1.Image = global::iDBFShow.Properties.Resources.filtr;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Click += new System.EventHandler(this.ToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
			// 
			// вклToolStripMenuItem
			// 
			this.вклToolStripMenuItem.Name = "вклToolStripMenuItem";
			resources.ApplyResources(this.вклToolStripMenuItem, "вклToolStripMenuItem");
			this.вклToolStripMenuItem.Click += new System.EventHandler(this.вклToolStripMenuItem_Click);
			// 
			// убратьФильтрToolStripMenuItem2
			// 
			resources.ApplyResources(this.убратьФильтрToolStripMenuItem2, "убратьФильтрToolStripMenuItem2");
			this.убратьФильтрToolStripMenuItem2.Name = "убратьФильтрToolStripMenuItem2";
			this.убратьФильтрToolStripMenuItem2.Click += new System.EventHandler(this.убратьФильтрToolStripMenuItem2_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			// 
			// модификацияToolStripMenuItem
			// 
			this.модификацияToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ячейкиToolStripMenuItem,
            this.столбцаToolStripMenuItem});
			resources.ApplyResources(this.модификацияToolStripMenuItem, "модификацияToolStripMenuItem");
			this.модификацияToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.modify;
			this.модификацияToolStripMenuItem.Name = "модификацияToolStripMenuItem";
			// 
			// ячейкиToolStripMenuItem
			// 
			this.ячейкиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выровнятьПоПравомуКраюToolStripMenuItem,
            this.удалитьПробелыСлеваToolStripMenuItem,
            this.удалитьВсепробелыToolStripMenuItem,
            this.вВерхнийРегистрToolStripMenuItem,
            this.вНижнийРегистрToolStripMenuItem,
            this.перевернутьToolStripMenuItem1,
            this.properCaseToolStripMenuItem1,
            this.транслитерацияToolStripMenuItem});
			this.ячейкиToolStripMenuItem.Name = "ячейкиToolStripMenuItem";
			resources.ApplyResources(this.ячейкиToolStripMenuItem, "ячейкиToolStripMenuItem");
			// 
			// выровнятьПоПравомуКраюToolStripMenuItem
			// 
			this.выровнятьПоПравомуКраюToolStripMenuItem.Name = "выровнятьПоПравомуКраюToolStripMenuItem";
			resources.ApplyResources(this.выровнятьПоПравомуКраюToolStripMenuItem, "выровнятьПоПравомуКраюToolStripMenuItem");
			this.выровнятьПоПравомуКраюToolStripMenuItem.Click += new System.EventHandler(this.выровнятьПоПравомуКраюToolStripMenuItem_Click);
			// 
			// удалитьПробелыСлеваToolStripMenuItem
			// 
			this.удалитьПробелыСлеваToolStripMenuItem.Name = "удалитьПробелыСлеваToolStripMenuItem";
			resources.ApplyResources(this.удалитьПробелыСлеваToolStripMenuItem, "удалитьПробелыСлеваToolStripMenuItem");
			this.удалитьПробелыСлеваToolStripMenuItem.Click += new System.EventHandler(this.удалитьПробелыСлеваToolStripMenuItem_Click);
			// 
			// удалитьВсепробелыToolStripMenuItem
			// 
			this.удалитьВсепробелыToolStripMenuItem.Name = "удалитьВсепробелыToolStripMenuItem";
			resources.ApplyResources(this.удалитьВсепробелыToolStripMenuItem, "удалитьВсепробелыToolStripMenuItem");
			this.удалитьВсепробелыToolStripMenuItem.Click += new System.EventHandler(this.удалитьВсепробелыToolStripMenuItem_Click);
			// 
			// вВерхнийРегистрToolStripMenuItem
			// 
			this.вВерхнийРегистрToolStripMenuItem.Name = "вВерхнийРегистрToolStripMenuItem";
			resources.ApplyResources(this.вВерхнийРегистрToolStripMenuItem, "вВерхнийРегистрToolStripMenuItem");
			this.вВерхнийРегистрToolStripMenuItem.Click += new System.EventHandler(this.вВерхнийРегистрToolStripMenuItem_Click);
			// 
			// вНижнийРегистрToolStripMenuItem
			// 
			this.вНижнийРегистрToolStripMenuItem.Name = "вНижнийРегистрToolStripMenuItem";
			resources.ApplyResources(this.вНижнийРегистрToolStripMenuItem, "вНижнийРегистрToolStripMenuItem");
			this.вНижнийРегистрToolStripMenuItem.Click += new System.EventHandler(this.вНижнийРегистрToolStripMenuItem_Click);
			// 
			// перевернутьToolStripMenuItem1
			// 
			this.перевернутьToolStripMenuItem1.Name = "перевернутьToolStripMenuItem1";
			resources.ApplyResources(this.перевернутьToolStripMenuItem1, "перевернутьToolStripMenuItem1");
			this.перевернутьToolStripMenuItem1.Click += new System.EventHandler(this.перевернутьToolStripMenuItem1_Click);
			// 
			// properCaseToolStripMenuItem1
			// 
			this.properCaseToolStripMenuItem1.Name = "properCaseToolStripMenuItem1";
			resources.ApplyResources(this.properCaseToolStripMenuItem1, "properCaseToolStripMenuItem1");
			this.properCaseToolStripMenuItem1.Click += new System.EventHandler(this.properCaseToolStripMenuItem1_Click);
			// 
			// транслитерацияToolStripMenuItem
			// 
			this.транслитерацияToolStripMenuItem.Name = "транслитерацияToolStripMenuItem";
			resources.ApplyResources(this.транслитерацияToolStripMenuItem, "транслитерацияToolStripMenuItem");
			this.транслитерацияToolStripMenuItem.Click += new System.EventHandler(this.транслитерацияToolStripMenuItem_Click);
			// 
			// столбцаToolStripMenuItem
			// 
			this.столбцаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выровнятьПоПравомуКраюToolStripMenuItem1,
            this.удалитьПробелыСлеваToolStripMenuItem1,
            this.удалитьВсеПробелыToolStripMenuItem1,
            this.вВерхнийРегистрToolStripMenuItem1,
            this.вНижнийРегистрToolStripMenuItem1,
            this.перевернутьToolStripMenuItem,
            this.properCaseToolStripMenuItem,
            this.транслитерацияToolStripMenuItem1});
			this.столбцаToolStripMenuItem.Name = "столбцаToolStripMenuItem";
			resources.ApplyResources(this.столбцаToolStripMenuItem, "столбцаToolStripMenuItem");
			// 
			// выровнятьПоПравомуКраюToolStripMenuItem1
			// 
			this.выровнятьПоПравомуКраюToolStripMenuItem1.Name = "выровнятьПоПравомуКраюToolStripMenuItem1";
			resources.ApplyResources(this.выровнятьПоПравомуКраюToolStripMenuItem1, "выровнятьПоПравомуКраюToolStripMenuItem1");
			this.выровнятьПоПравомуКраюToolStripMenuItem1.Click += new System.EventHandler(this.выровнятьПоПравомуКраюToolStripMenuItem1_Click);
			// 
			// удалитьПробелыСлеваToolStripMenuItem1
			// 
			this.удалитьПробелыСлеваToolStripMenuItem1.Name = "удалитьПробелыСлеваToolStripMenuItem1";
			resources.ApplyResources(this.удалитьПробелыСлеваToolStripMenuItem1, "удалитьПробелыСлеваToolStripMenuItem1");
			this.удалитьПробелыСлеваToolStripMenuItem1.Click += new System.EventHandler(this.удалитьПробелыСлеваToolStripMenuItem1_Click);
			// 
			// удалитьВсеПробелыToolStripMenuItem1
			// 
			this.удалитьВсеПробелыToolStripMenuItem1.Name = "удалитьВсеПробелыToolStripMenuItem1";
			resources.ApplyResources(this.удалитьВсеПробелыToolStripMenuItem1, "удалитьВсеПробелыToolStripMenuItem1");
			this.удалитьВсеПробелыToolStripMenuItem1.Click += new System.EventHandler(this.удалитьВсеПробелыToolStripMenuItem1_Click);
			// 
			// вВерхнийРегистрToolStripMenuItem1
			// 
			this.вВерхнийРегистрToolStripMenuItem1.Name = "вВерхнийРегистрToolStripMenuItem1";
			resources.ApplyResources(this.вВерхнийРегистрToolStripMenuItem1, "вВерхнийРегистрToolStripMenuItem1");
			this.вВерхнийРегистрToolStripMenuItem1.Click += new System.EventHandler(this.вВерхнийРегистрToolStripMenuItem1_Click);
			// 
			// вНижнийРегистрToolStripMenuItem1
			// 
			this.вНижнийРегистрToolStripMenuItem1.Name = "вНижнийРегистрToolStripMenuItem1";
			resources.ApplyResources(this.вНижнийРегистрToolStripMenuItem1, "вНижнийРегистрToolStripMenuItem1");
			this.вНижнийРегистрToolStripMenuItem1.Click += new System.EventHandler(this.вНижнийРегистрToolStripMenuItem1_Click);
			// 
			// перевернутьToolStripMenuItem
			// 
			this.перевернутьToolStripMenuItem.Name = "перевернутьToolStripMenuItem";
			resources.ApplyResources(this.перевернутьToolStripMenuItem, "перевернутьToolStripMenuItem");
			this.перевернутьToolStripMenuItem.Click += new System.EventHandler(this.перевернутьToolStripMenuItem_Click);
			// 
			// properCaseToolStripMenuItem
			// 
			this.properCaseToolStripMenuItem.Name = "properCaseToolStripMenuItem";
			resources.ApplyResources(this.properCaseToolStripMenuItem, "properCaseToolStripMenuItem");
			this.properCaseToolStripMenuItem.Click += new System.EventHandler(this.properCaseToolStripMenuItem_Click);
			// 
			// транслитерацияToolStripMenuItem1
			// 
			this.транслитерацияToolStripMenuItem1.Name = "транслитерацияToolStripMenuItem1";
			resources.ApplyResources(this.транслитерацияToolStripMenuItem1, "транслитерацияToolStripMenuItem1");
			this.транслитерацияToolStripMenuItem1.Click += new System.EventHandler(this.транслитерацияToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Image = global::iDBFShow.Properties.Resources._goto;
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
			this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Image = global::iDBFShow.Properties.Resources.find;
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem,
            this.toolStripMenuItem10,
            this.суммаЗначенийToolStripMenuItem1,
            this.группировкаToolStripMenuItem1});
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
			// 
			// количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem
			// 
			this.количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem.Name = "количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem";
			resources.ApplyResources(this.количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem, "количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem");
			this.количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem.Click += new System.EventHandler(this.количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
			this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
			// 
			// суммаЗначенийToolStripMenuItem1
			// 
			this.суммаЗначенийToolStripMenuItem1.Image = global::iDBFShow.Properties.Resources.sum;
			this.суммаЗначенийToolStripMenuItem1.Name = "суммаЗначенийToolStripMenuItem1";
			resources.ApplyResources(this.суммаЗначенийToolStripMenuItem1, "суммаЗначенийToolStripMenuItem1");
			this.суммаЗначенийToolStripMenuItem1.Click += new System.EventHandler(this.суммаЗначенийToolStripMenuItem1_Click);
			// 
			// группировкаToolStripMenuItem1
			// 
			this.группировкаToolStripMenuItem1.Image = global::iDBFShow.Properties.Resources.group;
			this.группировкаToolStripMenuItem1.Name = "группировкаToolStripMenuItem1";
			resources.ApplyResources(this.группировкаToolStripMenuItem1, "группировкаToolStripMenuItem1");
			this.группировкаToolStripMenuItem1.Click += new System.EventHandler(this.группировкаToolStripMenuItem1_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			this.imageList1.Images.SetKeyName(0, "_calendar.PNG");
			this.imageList1.Images.SetKeyName(1, "_string.PNG");
			this.imageList1.Images.SetKeyName(2, "char.bmp");
			this.imageList1.Images.SetKeyName(3, "up.png");
			this.imageList1.Images.SetKeyName(4, "down.png");
			// 
			// openFileDialog2
			// 
			resources.ApplyResources(this.openFileDialog2, "openFileDialog2");
			this.openFileDialog2.FileName = "*.dbf;";
			this.openFileDialog2.Multiselect = true;
			// 
			// contextMenuColumn
			// 
			this.contextMenuColumn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.скрытьToolStripMenuItem,
            this.видимостьКолонокToolStripMenuItem,
            this.найтиКолонкуToolStripMenuItem,
            this.новаяКолонкаToolStripMenuItem,
            this.изменитьФорматToolStripMenuItem,
            this.удалитьКолонкуToolStripMenuItem});
			this.contextMenuColumn.Name = "contextMenuColumn";
			resources.ApplyResources(this.contextMenuColumn, "contextMenuColumn");
			// 
			// скрытьToolStripMenuItem
			// 
			this.скрытьToolStripMenuItem.Name = "скрытьToolStripMenuItem";
			resources.ApplyResources(this.скрытьToolStripMenuItem, "скрытьToolStripMenuItem");
			this.скрытьToolStripMenuItem.Click += new System.EventHandler(this.скрытьToolStripMenuItem_Click);
			// 
			// видимостьКолонокToolStripMenuItem
			// 
			this.видимостьКолонокToolStripMenuItem.Name = "видимостьКолонокToolStripMenuItem";
			resources.ApplyResources(this.видимостьКолонокToolStripMenuItem, "видимостьКолонокToolStripMenuItem");
			this.видимостьКолонокToolStripMenuItem.Click += new System.EventHandler(this.видимостьКолонокToolStripMenuItem_Click);
			// 
			// найтиКолонкуToolStripMenuItem
			// 
			this.найтиКолонкуToolStripMenuItem.Image = global::iDBFShow.Properties.Resources.find;
			this.найтиКолонкуToolStripMenuItem.Name = "найтиКолонкуToolStripMenuItem";
			resources.ApplyResources(this.найтиКолонкуToolStripMenuItem, "найтиКолонкуToolStripMenuItem");
			this.найтиКолонкуToolStripMenuItem.Click += new System.EventHandler(this.найтиКолонкуToolStripMenuItem_Click);
			// 
			// новаяКолонкаToolStripMenuItem
			// 
			this.новаяКолонкаToolStripMenuItem.Name = "новаяКолонкаToolStripMenuItem";
			resources.ApplyResources(this.новаяКолонкаToolStripMenuItem, "новаяКолонкаToolStripMenuItem");
			this.новаяКолонкаToolStripMenuItem.Click += new System.EventHandler(this.новаяКолонкаToolStripMenuItem_Click);
			// 
			// изменитьФорматToolStripMenuItem
			// 
			this.изменитьФорматToolStripMenuItem.Name = "изменитьФорматToolStripMenuItem";
			resources.ApplyResources(this.изменитьФорматToolStripMenuItem, "изменитьФорматToolStripMenuItem");
			this.изменитьФорматToolStripMenuItem.Click += new System.EventHandler(this.изменитьФорматToolStripMenuItem_Click);
			// 
			// удалитьКолонкуToolStripMenuItem
			// 
			resources.ApplyResources(this.удалитьКолонкуToolStripMenuItem, "удалитьКолонкуToolStripMenuItem");
			this.удалитьКолонкуToolStripMenuItem.Name = "удалитьКолонкуToolStripMenuItem";
			this.удалитьКолонкуToolStripMenuItem.Click += new System.EventHandler(this.удалитьКолонкуToolStripMenuItem_Click);
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// отменитьToolStripMenuItem
			// 
			resources.ApplyResources(this.отменитьToolStripMenuItem, "отменитьToolStripMenuItem");
			this.отменитьToolStripMenuItem.Name = "отменитьToolStripMenuItem";
			// 
			// eventLog1
			// 
			this.eventLog1.SynchronizingObject = this;
			// 
			// grid2
			// 
			resources.ApplyResources(this.grid2, "grid2");
			this.grid2.AllowDrop = true;
			this.grid2.AllowUserToAddRows = false;
			this.grid2.AllowUserToOrderColumns = true;
			this.grid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid2.Name = "grid2";
			this.grid2.VirtualMode = true;
			this.grid2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid2_CellBeginEdit);
			this.grid2.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.grid2_CellValuePushed);
			this.grid2.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid2_ColumnHeaderMouseClick);
			this.grid2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid2_EditingControlShowing);
			this.grid2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grid2_KeyUp);
			// 
			// grid
			// 
			resources.ApplyResources(this.grid, "grid");
			this.grid.AllowDrop = true;
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToOrderColumns = true;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.NullValue = null;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grid.DefaultCellStyle = dataGridViewCellStyle1;
			this.grid.ContextMenuStrip = this.contextMenuGrid;
			this.grid.Name = "grid";
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grid.VirtualMode = true;
			this.grid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid_CellBeginEdit);
			this.grid.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.grid_CellContextMenuStripNeeded);
			this.grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_CellPainting);
			this.grid.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.grid_CellValuePushed);
			this.grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
			this.grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid_EditingControlShowing);
			this.grid.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_RowLeave);
			this.grid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_RowsAdded);
			this.grid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grid_RowsRemoved);
			this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
			this.grid.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_DragDrop);
			this.grid.DragEnter += new System.Windows.Forms.DragEventHandler(this.grid_DragEnter);
			this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
			this.grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grid_KeyUp);
			this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panelWork);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelWork.ResumeLayout(false);
			this.panelWork.PerformLayout();
			this.contextMenuGrid.ResumeLayout(false);
			this.contextMenuColumn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
			this.PerformLayout();

		}
    
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelFileName;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelCount;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelCountCol;
		private System.Windows.Forms.ToolStripStatusLabel toolStripFieldType;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelCodePage;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelStateFile;
		private System.Windows.Forms.ToolStripStatusLabel StatusFileType;
		private System.Windows.Forms.ToolStripStatusLabel toolStripSelection;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem создатьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem открытьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem закрытьToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem добавитьимпортToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem добавитьВДругиеФайлыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem сохранитьКакToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem экспортToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem сравнитьСтруктурыToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem сравнитьСодержимоеToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem структураФайлаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem сохранитьСортировкуToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem правкаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem отменаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem повторитьToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem перейтиКЗаписиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem найтиКолонкуToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem зполнитьToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem добавитьЗаписьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem добавитьЗаписиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem дублироватьЗаписьToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem найтиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem найтиДалееToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem заменитьToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem удалениеЗаписейToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem восстановлениеЗаписейToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem всеЗаписиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem восстановитьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem инверрироватьУдалениеToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem сжатьФайлToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem очиститьФайлToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem усечениеФайлаToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem разбитьФайлToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem вDbfФайлыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem вToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem разноеToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem фильтрToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem глобальныйФильтрToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem убратьФильтрToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem толькоУдалённыеФайлыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem неПоказыватьУдаленныеЗаписиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem показатьВсеЗаписиToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem перемешатьЗаписиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem сортировкаToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripMenuItem кодировкаToolStripMenuItem;
		private System.Windows.Forms.ToolStripComboBox toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem uTF8ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem инструментыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem модификацияДанныхToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem шифрованиеДанныхToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem конвертироватьКодировкиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem удалитьДубликатыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem связатьТаблицыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem математическиеОперацииToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem редактироватьЗаголовокФайлаDbfToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem статистикаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem суммаЗначенийToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem статистикаToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem группировкаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem группировкаПоНесколькимПолямToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem колонкиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gfytkmBycnhevtynjdToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem поToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem сайтToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripMenuItem обновитьПрограммуToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem списокИзмененийToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem путьКПрограммеToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem сообщениеАвторуToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
		private System.Windows.Forms.ToolStripButton toolStripButtonSaveOrder;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		private System.Windows.Forms.ToolStripButton toolStripButtonFilter;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripButton toolStripButtonSettings;
		private System.Windows.Forms.ToolStripButton toolStripButtonSplit;
		private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
		private System.Windows.Forms.ToolStripButton toolStripButtonUndo;
		private System.Windows.Forms.ToolStripButton toolStripButtonRedo;
		private System.Windows.Forms.ToolStripButton toolStripButtonUpdate;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripButton toolStripVisibleColumns;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Panel panelWork;
		private System.Windows.Forms.Label operationName;
		private System.Windows.Forms.Label procent;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ProgressBar progress;
		private System.Windows.Forms.ContextMenuStrip contextMenuGrid;
		private System.Windows.Forms.ToolStripMenuItem редактироватьЗаписьToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator sepaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem копироватьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem вставитьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem очиститьToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem вклToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem убратьФильтрToolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem модификацияToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ячейкиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem выровнятьПоПравомуКраюToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem удалитьПробелыСлеваToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem удалитьВсепробелыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem вВерхнийРегистрToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem вНижнийРегистрToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem перевернутьToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem properCaseToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem транслитерацияToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem столбцаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem выровнятьПоПравомуКраюToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem удалитьПробелыСлеваToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem удалитьВсеПробелыToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem вВерхнийРегистрToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem вНижнийРегистрToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem перевернутьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem properCaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem транслитерацияToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem суммаЗначенийToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem группировкаToolStripMenuItem1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.OpenFileDialog openFileDialog2;
		private System.Windows.Forms.ContextMenuStrip contextMenuColumn;
		private System.Windows.Forms.ToolStripMenuItem скрытьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem видимостьКолонокToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem найтиКолонкуToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem новаяКолонкаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem изменитьФорматToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem удалитьКолонкуToolStripMenuItem;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem отменитьToolStripMenuItem;
		private System.Diagnostics.EventLog eventLog1;
		private iDBFShow.Grid.MyDGV grid2;
		private iDBFShow.Grid.MyDGV grid;
    }
}
