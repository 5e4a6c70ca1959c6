/*
 * A practice station for contest exchanges: it loads station lists from text files under Data,
 * generates a random calling station with its own speed, tone, volume and exchange, and logs what
 * the operator typed against what was generated. Menu handlers pick a list with loadFile and then
 * call modes, which sets labels, columns and which entry boxes are editable for the contest
 * chosen. rndCall and its helpers fill the shared rx* fields. Enter in the entry boxes goes
 * through _Enter, end_Enter and _endQSO, which copy the typed text into the *_UBN fields and add
 * one log row comparing each value. Level methods set the speed ranges, and the F12 key can reveal
 * the hidden call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace CWContestRunner
{
    public partial class mainForm : Form
    {
        #region Переменные
        // Проверка правильности введённых символов
        string validChar = "\x08" + "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ/";
        // Общий список
        List<string[]> callBook = new List<string[]>();
        // Чтение строки из файла
        int stringFile = 0;
        // Текущая строка из файла
        string[] row;
        // Позывные
        string cq = "WSEM ";
        /// <summary>
        /// The generated station's call. The rndCall helpers fill it, F12 shows it and _endQSO
        /// writes it into the log.
        /// </summary>
        string rxCall;
        /// <summary>
        /// Set by tx after the typed call has been sent character by character.
        /// </summary>
        string txCall;
        // Ноль для дополнения номера
        string _0 = "0";
        // Два нуля для дополнения номера
        string _00 = "00";
        // Скорость и приделы скорости
        int rxWPM;
        /// <summary>
        /// The names stand as given: rndCall passes rxWPM_Max as the inclusive lower bound and
        /// rxWPM_Min as the exclusive upper bound, so 35 and 48 give 35 to 47. The level methods
        /// overwrite both.
        /// </summary>
        int rxWPM_Max = 35;
        int rxWPM_Min = 48;
        // Частота сигнала и приделы
        int rxFreq;
        /// <summary>
        /// rndCall draws random.Next(rxFreq_Min, rxFreq_Max), so the generated tone is 500 to 899.
        /// </summary>
        int rxFreq_Max = 900;
        int rxFreq_Min = 500;
        /// <summary>
        /// Own sending tone. The tone combo sets it, and every level method resets it to 600.
        /// </summary>
        int txFreq = 600;
        // Скорость токановой посылки
        int txWPM = 40;
        // Номер связи при передаче
        int txNum_1 = 1;
        /// <summary>
        /// Padded and T/N forms of the serial numbers. rndCall resets some of them.
        /// </summary>
        string txNum_1_Str;
        string txNum_1_Str_TN;
        string txNum_1_Fix = "";
        int txNum_2 = 1;
        string txNum_2_Str;
        string txNum_2_Str_TN;
        /// <summary>
        /// The fixed part of the own exchange. modes rebuilds it from myRDA, myQTH or myLoc when
        /// those are set.
        /// </summary>
        string txNum_2_Fix = "";
        int txFront = 3;
        // Номер у RX
        int rxNum_1 = 0;
        /// <summary>
        /// True when the first number came from rndNum rather than from the station file. In modes
        /// 3 and 4, _endQSO zero-pads the typed value only in that case.
        /// </summary>
        bool rxNum_1_Num = true;
        string rxNum_1_Str;
        string rxNum_1_Str_TN;
        /// <summary>
        /// What the operator typed for number 1. end_Enter fills it from an entry box, and _endQSO
        /// compares it with rxNum_1_Str.
        /// </summary>
        string rxNum_1_UBN;
        int rxNum_2 = 0;
        string rxNum_2_Str;
        string rxNum_2_Str_TN;
        /// <summary>
        /// What the operator typed for number 2, compared in _endQSO with rxNum_2_Str.
        /// </summary>
        string rxNum_2_UBN;
        /// <summary>
        /// Drawn as 1 to 9 in rndCall for each new station.
        /// </summary>
        int rxFront;
        // Устанановка Mode: 0 - выкл, 1 - разминка,  2 - CQ-M, 3 - R-DX-C, 4 - RDA-C, 5 - RAEM, 6 - RFC, 7 - EU ASIA HF - C
        int mode = 7;
        /// <summary>
        /// The station's volume, drawn between rxVol_Min and rxVol_Max and cast to short. That
        /// cannot overflow because the upper bound is exclusive and at most 32767.
        /// </summary>
        short rxVol;
        short rxVol_Max = 32767;
        /// <summary>
        /// Every level method replaces 327 with 10922, and the constructor calls levMedium, so 327
        /// is never used for a draw.
        /// </summary>
        short rxVol_Min = 327;
        short txVol = 32767;
        // Цвет фона неактивного поля
        int _Rf = 200;
        int _Gf = 210;
        int _Bf = 255;
        // Цвет фона активного поля
        int _Rb = 240;
        int _Gb = 240;
        int _Bb = 240;

        // Локаотры передатчика
        string myCall;
        /// <summary>
        /// These stay null until the matching settings text box is committed with a valid length.
        /// modes only uses them when they are not null.
        /// </summary>
        string myQTH;
        string myLoc;
        string myRDA;
        // Рандомайзер
        Random random = new Random();
        // Назавние файла с шумом
        string noiseLow = "Data/low.wav";
        string noiseHigh = "Data/hig.wav";
        // Фон
        bool noiseOn = false;
        // Уровень игры
        int level = 2;
        // Анализ ошибок
        bool callErr, qsoErr;
        /// <summary>
        /// Flags shared with the exchange-checking code. _Enter clears qsoErr when it ends a QSO.
        /// </summary>
        bool txNum = false;
        
        /// <summary>
        /// Flips on every logged row so that rows alternate between two background colours.
        /// </summary>
        bool colorStr = true;

        // Потоки приёма и передачи
        private Thread rxThread;
        /// <summary>
        /// Holds the worker started by _Enter to send the typed call, so the UI thread is not
        /// blocked while it sends.
        /// </summary>
        private Thread txThread;
        #endregion

        #region Делегаты
        /// <summary>
        /// Used with Invoke so the focus methods can re-run themselves on the UI thread when a
        /// worker thread calls them.
        /// </summary>
        private delegate void dTextBoxCall();
        private delegate void dTextBox2();
        private delegate void dTextBox3();
        #endregion

        #region Конструктор формы
        /// <summary>
        /// Builds the UI and starts in warm-up mode with the Russia list at the medium level. If
        /// any step throws, the form is disposed and the exception is rethrown.
        /// </summary>
        public mainForm()
        {
            try
            {
                InitializeComponent();
                // Under Mono, Enter in a menu's text box clicks the item and never reaches KeyPress.
                toolStripTextBox1.Click += delegate { toolStripTextBox1_KeyPress(toolStripTextBox1, new KeyPressEventArgs('\r')); };
                toolStripTextBox2.Click += delegate { toolStripTextBox2_KeyPress(toolStripTextBox2, new KeyPressEventArgs('\r')); };
                toolStripTextBox3.Click += delegate { toolStripTextBox3_KeyPress(toolStripTextBox3, new KeyPressEventArgs('\r')); };
                toolStripTextBox4.Click += delegate { toolStripTextBox4_KeyPress(toolStripTextBox4, new KeyPressEventArgs('\r')); };
                // Вызвать "Россия РАЗМИНКУ"
                loadFile("Data/Russia");
                // modes(1) does not load a file itself, so the list must be loaded before this
                // call.
                modes(1);
                // The level field already starts at 2, so levMedium makes the speed ranges match
                // it.
                levMedium();
            }
            catch
            {
                // A bare throw keeps the original stack trace after the partly built form is
                // released.
                Dispose();
                throw;
            }
        }
        #endregion

        #region Автосгенерированный код конструктора
        /// <summary>
        /// Disposed in Dispose(bool) only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            textBoxCall = new System.Windows.Forms.TextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            textBox3 = new System.Windows.Forms.TextBox();
            menuStrip = new System.Windows.Forms.MenuStrip();
            f1 = new System.Windows.Forms.ToolStripMenuItem();
            F5 = new System.Windows.Forms.ToolStripMenuItem();
            F10 = new System.Windows.Forms.ToolStripMenuItem();
            up = new System.Windows.Forms.ToolStripMenuItem();
            f12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lblCall = new System.Windows.Forms.Label();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            установкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            уровеньToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            нвичокToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            любительToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            СпортсменToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            позывнойToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            общийВызовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            шумЭфираToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripTextBox3 = new System.Windows.Forms.ToolStripTextBox();
            rDAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripTextBox4 = new System.Windows.Forms.ToolStripTextBox();
            режимToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            разминкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            россияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            европаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            весьМирToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CQmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rDXCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rDACToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            россияToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            весьМирToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            rAEMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rFCupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            eURASIAHFCHAMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listView = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            columnHeader6 = new System.Windows.Forms.ColumnHeader();
            columnHeader7 = new System.Windows.Forms.ColumnHeader();
            btnDebug = new System.Windows.Forms.Button();
            panel = new System.Windows.Forms.Panel();
            lbl_File = new System.Windows.Forms.Label();
            lbl_Lev = new System.Windows.Forms.Label();
            lbl_R = new System.Windows.Forms.Label();
            lblDebug = new System.Windows.Forms.Label();
            lblNum1 = new System.Windows.Forms.Label();
            lblNum2 = new System.Windows.Forms.Label();
            lblHelp = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            checkBoxCall = new System.Windows.Forms.CheckBox();
            checkBoxLoc = new System.Windows.Forms.CheckBox();
            checkBoxQTH = new System.Windows.Forms.CheckBox();
            checkBoxRDA = new System.Windows.Forms.CheckBox();
            comboBoxTone = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            comboBoxNoise = new System.Windows.Forms.ComboBox();
            lblNoise = new System.Windows.Forms.Label();
            menuStrip.SuspendLayout();
            menuStrip1.SuspendLayout();
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(axWindowsMediaPlayer1)).BeginInit();
            SuspendLayout();
            // 
            // textBoxCall
            // 
            textBoxCall.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            textBoxCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textBoxCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            textBoxCall.ForeColor = System.Drawing.Color.Blue;
            textBoxCall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            textBoxCall.Location = new System.Drawing.Point(119, 530);
            textBoxCall.MaxLength = 10;
            textBoxCall.Name = "textBoxCall";
            textBoxCall.Size = new System.Drawing.Size(446, 64);
            textBoxCall.TabIndex = 1;
            textBoxCall.MouseClick += new System.Windows.Forms.MouseEventHandler(textBoxCall_MouseClick);
            textBoxCall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxCall_KeyPress);
            // 
            // textBox2
            // 
            textBox2.BackColor = System.Drawing.Color.FromArgb(220, 255, 255);
            textBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            textBox2.Location = new System.Drawing.Point(570, 530);
            textBox2.MaxLength = 6;
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new System.Drawing.Size(244, 64);
            textBox2.TabIndex = 1;
            textBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(textBox2_MouseClick);
            textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox2_KeyPress);
            // 
            // textBox3
            // 
            textBox3.BackColor = System.Drawing.Color.FromArgb(220, 255, 255);
            textBox3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            textBox3.Location = new System.Drawing.Point(820, 530);
            textBox3.MaxLength = 8;
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.Size = new System.Drawing.Size(296, 64);
            textBox3.TabIndex = 2;
            textBox3.MouseClick += new System.Windows.Forms.MouseEventHandler(textBox3_MouseClick);
            textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox3_KeyPress);
            // 
            // menuStrip
            // 
            menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip.Location = new System.Drawing.Point(9, 654);
            menuStrip.Name = "menuStrip";
            menuStrip.Size = new System.Drawing.Size(247, 28);
            menuStrip.TabIndex = 9;
            menuStrip.Text = "menuStrip1";
            // 
            // f1
            // 
            f1.Name = "f1";
            f1.ShortcutKeys = System.Windows.Forms.Keys.F1;
            f1.Size = new System.Drawing.Size(38, 24);
            f1.Text = "F1";
            f1.Click += new System.EventHandler(f1_Click);
            // 
            // F5
            // 
            F5.Name = "F5";
            F5.ShortcutKeys = System.Windows.Forms.Keys.F5;
            F5.Size = new System.Drawing.Size(38, 24);
            F5.Text = "F5";
            F5.Click += new System.EventHandler(F5_Click);
            // 
            // F10
            // 
            F10.Name = "F10";
            F10.ShortcutKeys = System.Windows.Forms.Keys.F10;
            F10.Size = new System.Drawing.Size(46, 24);
            F10.Text = "F10";
            F10.Click += new System.EventHandler(F10_Click);
            // 
            // up
            // 
            up.Name = "up";
            up.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up;
            up.Size = new System.Drawing.Size(71, 24);
            up.Text = "Ctr+Up";
            up.Click += new System.EventHandler(upToolStripMenuItem_Click);
            // 
            // f12ToolStripMenuItem
            // 
            f12ToolStripMenuItem.Name = "f12ToolStripMenuItem";
            f12ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            f12ToolStripMenuItem.Size = new System.Drawing.Size(46, 24);
            f12ToolStripMenuItem.Text = "F12";
            f12ToolStripMenuItem.Click += new System.EventHandler(f12ToolStripMenuItem_Click);
            // Under Mono the shortcut keys work only for items added after their ShortcutKeys are set.
            menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { f1, F5, F10, up, f12ToolStripMenuItem });
            // 
            // lblCall
            // 
            lblCall.AutoSize = true;
            lblCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblCall.Location = new System.Drawing.Point(123, 617);
            lblCall.Name = "lblCall";
            lblCall.Size = new System.Drawing.Size(131, 29);
            lblCall.TabIndex = 11;
            lblCall.Text = "Позывной";
            lblCall.Visible = false;
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItemFile, установкиToolStripMenuItem, режимToolStripMenuItem, toolStripMenuItem1, справкаToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(1133, 36);
            menuStrip1.TabIndex = 15;
            menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { выходToolStripMenuItem });
            toolStripMenuItemFile.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            toolStripMenuItemFile.Size = new System.Drawing.Size(74, 32);
            toolStripMenuItemFile.Text = "Файл";
            // 
            // выходToolStripMenuItem
            // 
            выходToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            выходToolStripMenuItem.Name = "выходToolStripMenuItem";
            выходToolStripMenuItem.Size = new System.Drawing.Size(155, 32);
            выходToolStripMenuItem.Text = "Выход";
            выходToolStripMenuItem.Click += new System.EventHandler(выходToolStripMenuItem_Click);
            // 
            // установкиToolStripMenuItem
            // 
            установкиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { уровеньToolStripMenuItem, позывнойToolStripMenuItem, общийВызовToolStripMenuItem, шумЭфираToolStripMenuItem, rDAToolStripMenuItem });
            установкиToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            установкиToolStripMenuItem.Name = "установкиToolStripMenuItem";
            установкиToolStripMenuItem.Size = new System.Drawing.Size(121, 32);
            установкиToolStripMenuItem.Text = "Установки";
            // 
            // уровеньToolStripMenuItem
            // 
            уровеньToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            уровеньToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { нвичокToolStripMenuItem, любительToolStripMenuItem, СпортсменToolStripMenuItem });
            уровеньToolStripMenuItem.Name = "уровеньToolStripMenuItem";
            уровеньToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            уровеньToolStripMenuItem.Text = "Уровень";
            // 
            // нвичокToolStripMenuItem
            // 
            нвичокToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            нвичокToolStripMenuItem.ForeColor = System.Drawing.Color.Green;
            нвичокToolStripMenuItem.Name = "нвичокToolStripMenuItem";
            нвичокToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            нвичокToolStripMenuItem.Text = "Новичок";
            нвичокToolStripMenuItem.Click += new System.EventHandler(нвичокToolStripMenuItem_Click);
            // 
            // любительToolStripMenuItem
            // 
            любительToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            любительToolStripMenuItem.Name = "любительToolStripMenuItem";
            любительToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            любительToolStripMenuItem.Text = "Любитель";
            любительToolStripMenuItem.Click += new System.EventHandler(любительToolStripMenuItem_Click);
            // 
            // СпортсменToolStripMenuItem
            // 
            СпортсменToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            СпортсменToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            СпортсменToolStripMenuItem.Name = "СпортсменToolStripMenuItem";
            СпортсменToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            СпортсменToolStripMenuItem.Text = "Спортсмен";
            СпортсменToolStripMenuItem.Click += new System.EventHandler(СпортсменToolStripMenuItem_Click);
            // 
            // позывнойToolStripMenuItem
            // 
            позывнойToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            позывнойToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripTextBox1 });
            позывнойToolStripMenuItem.Name = "позывнойToolStripMenuItem";
            позывнойToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            позывнойToolStripMenuItem.Text = "Позывной";
            // 
            // toolStripTextBox1
            // 
            toolStripTextBox1.BackColor = System.Drawing.SystemColors.Control;
            toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            toolStripTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            toolStripTextBox1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            toolStripTextBox1.MaxLength = 10;
            toolStripTextBox1.Name = "toolStripTextBox1";
            toolStripTextBox1.Size = new System.Drawing.Size(100, 34);
            toolStripTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(toolStripTextBox1_KeyPress);
            // 
            // общийВызовToolStripMenuItem
            // 
            общийВызовToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            общийВызовToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripTextBox2 });
            общийВызовToolStripMenuItem.Name = "общийВызовToolStripMenuItem";
            общийВызовToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            общийВызовToolStripMenuItem.Text = "Координаты";
            // 
            // toolStripTextBox2
            // 
            toolStripTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            toolStripTextBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            toolStripTextBox2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            toolStripTextBox2.MaxLength = 8;
            toolStripTextBox2.Name = "toolStripTextBox2";
            toolStripTextBox2.Size = new System.Drawing.Size(100, 34);
            toolStripTextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(toolStripTextBox2_KeyPress);
            // 
            // шумЭфираToolStripMenuItem
            // 
            шумЭфираToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripTextBox3 });
            шумЭфираToolStripMenuItem.Name = "шумЭфираToolStripMenuItem";
            шумЭфираToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            шумЭфираToolStripMenuItem.Text = "QTH-Локатор";
            // 
            // toolStripTextBox3
            // 
            toolStripTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            toolStripTextBox3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            toolStripTextBox3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            toolStripTextBox3.MaxLength = 6;
            toolStripTextBox3.Name = "toolStripTextBox3";
            toolStripTextBox3.Size = new System.Drawing.Size(100, 34);
            toolStripTextBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(toolStripTextBox3_KeyPress);
            // 
            // rDAToolStripMenuItem
            // 
            rDAToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            rDAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripTextBox4 });
            rDAToolStripMenuItem.Name = "rDAToolStripMenuItem";
            rDAToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            rDAToolStripMenuItem.Text = "RDA";
            // 
            // toolStripTextBox4
            // 
            toolStripTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            toolStripTextBox4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            toolStripTextBox4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            toolStripTextBox4.MaxLength = 5;
            toolStripTextBox4.Name = "toolStripTextBox4";
            toolStripTextBox4.Size = new System.Drawing.Size(100, 34);
            toolStripTextBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(toolStripTextBox4_KeyPress);
            // 
            // режимToolStripMenuItem
            // 
            режимToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { разминкаToolStripMenuItem, CQmToolStripMenuItem, rDXCToolStripMenuItem, rDACToolStripMenuItem, rAEMToolStripMenuItem, rFCupToolStripMenuItem, eURASIAHFCHAMPToolStripMenuItem });
            режимToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            режимToolStripMenuItem.Name = "режимToolStripMenuItem";
            режимToolStripMenuItem.Size = new System.Drawing.Size(88, 32);
            режимToolStripMenuItem.Text = "Режим";
            // 
            // разминкаToolStripMenuItem
            // 
            разминкаToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            разминкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { россияToolStripMenuItem, европаToolStripMenuItem, весьМирToolStripMenuItem });
            разминкаToolStripMenuItem.Name = "разминкаToolStripMenuItem";
            разминкаToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            разминкаToolStripMenuItem.Text = "Разминка";
            // 
            // россияToolStripMenuItem
            // 
            россияToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            россияToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            россияToolStripMenuItem.Name = "россияToolStripMenuItem";
            россияToolStripMenuItem.Size = new System.Drawing.Size(181, 32);
            россияToolStripMenuItem.Text = "Россия";
            россияToolStripMenuItem.Click += new System.EventHandler(россияToolStripMenuItem_Click);
            // 
            // европаToolStripMenuItem
            // 
            европаToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            европаToolStripMenuItem.Name = "европаToolStripMenuItem";
            европаToolStripMenuItem.Size = new System.Drawing.Size(181, 32);
            европаToolStripMenuItem.Text = "Европа";
            европаToolStripMenuItem.Click += new System.EventHandler(европаToolStripMenuItem_Click);
            // 
            // весьМирToolStripMenuItem
            // 
            весьМирToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            весьМирToolStripMenuItem.Name = "весьМирToolStripMenuItem";
            весьМирToolStripMenuItem.Size = new System.Drawing.Size(181, 32);
            весьМирToolStripMenuItem.Text = "Весь мир";
            весьМирToolStripMenuItem.Click += new System.EventHandler(весьМирToolStripMenuItem_Click);
            // 
            // CQmToolStripMenuItem
            // 
            CQmToolStripMenuItem.Name = "CQmToolStripMenuItem";
            CQmToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            CQmToolStripMenuItem.Text = "CQ - M";
            CQmToolStripMenuItem.Click += new System.EventHandler(CQmToolStripMenuItem_Click);
            // 
            // rDXCToolStripMenuItem
            // 
            rDXCToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            rDXCToolStripMenuItem.Name = "rDXCToolStripMenuItem";
            rDXCToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            rDXCToolStripMenuItem.Text = "R-DX-C";
            rDXCToolStripMenuItem.Click += new System.EventHandler(rDXCToolStripMenuItem_Click);
            // 
            // rDACToolStripMenuItem
            // 
            rDACToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { россияToolStripMenuItem1, весьМирToolStripMenuItem1 });
            rDACToolStripMenuItem.Name = "rDACToolStripMenuItem";
            rDACToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            rDACToolStripMenuItem.Text = "RDA-C";
            // 
            // россияToolStripMenuItem1
            // 
            россияToolStripMenuItem1.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            россияToolStripMenuItem1.ForeColor = System.Drawing.Color.Red;
            россияToolStripMenuItem1.Name = "россияToolStripMenuItem1";
            россияToolStripMenuItem1.Size = new System.Drawing.Size(224, 32);
            россияToolStripMenuItem1.Text = "Россия";
            россияToolStripMenuItem1.Click += new System.EventHandler(россияToolStripMenuItem1_Click);
            // 
            // весьМирToolStripMenuItem1
            // 
            весьМирToolStripMenuItem1.Name = "весьМирToolStripMenuItem1";
            весьМирToolStripMenuItem1.Size = new System.Drawing.Size(224, 32);
            весьМирToolStripMenuItem1.Text = "Весь Мир";
            весьМирToolStripMenuItem1.Click += new System.EventHandler(весьМирToolStripMenuItem1_Click);
            // 
            // rAEMToolStripMenuItem
            // 
            rAEMToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            rAEMToolStripMenuItem.Name = "rAEMToolStripMenuItem";
            rAEMToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            rAEMToolStripMenuItem.Text = "RAEM";
            rAEMToolStripMenuItem.Click += new System.EventHandler(rAEMToolStripMenuItem_Click);
            // 
            // rFCupToolStripMenuItem
            // 
            rFCupToolStripMenuItem.Name = "rFCupToolStripMenuItem";
            rFCupToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            rFCupToolStripMenuItem.Text = "Кубок РФ";
            rFCupToolStripMenuItem.Click += new System.EventHandler(rFCupToolStripMenuItem_Click);
            // 
            // eURASIAHFCHAMPToolStripMenuItem
            // 
            eURASIAHFCHAMPToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            eURASIAHFCHAMPToolStripMenuItem.Name = "eURASIAHFCHAMPToolStripMenuItem";
            eURASIAHFCHAMPToolStripMenuItem.Size = new System.Drawing.Size(224, 32);
            eURASIAHFCHAMPToolStripMenuItem.Text = "EurAasia HF";
            eURASIAHFCHAMPToolStripMenuItem.Click += new System.EventHandler(eURASIAHFCHAMPToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(35, 32);
            toolStripMenuItem1.Text = "?";
            toolStripMenuItem1.Click += new System.EventHandler(toolStripMenuItem1_Click);
            // 
            // справкаToolStripMenuItem
            // 
            справкаToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            справкаToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            справкаToolStripMenuItem.Size = new System.Drawing.Size(103, 32);
            справкаToolStripMenuItem.Text = "Справка";
            справкаToolStripMenuItem.Visible = false;
            // 
            // listView
            // 
            listView.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6, columnHeader7 });
            listView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            listView.GridLines = true;
            listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listView.HideSelection = false;
            listView.Location = new System.Drawing.Point(-1, 63);
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.Size = new System.Drawing.Size(828, 395);
            listView.TabIndex = 16;
            listView.TabStop = false;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Num";
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Time";
            columnHeader2.Width = 86;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Call";
            columnHeader3.Width = 126;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "Num1";
            columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            columnHeader4.Width = 67;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "UBN";
            columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            columnHeader6.Tag = "";
            columnHeader6.Text = "Num2";
            columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            columnHeader6.Width = 96;
            // 
            // columnHeader7
            // 
            columnHeader7.Text = "UBN";
            columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            columnHeader7.Width = 95;
            // 
            // btnDebug
            // 
            btnDebug.AutoSize = true;
            btnDebug.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnDebug.Location = new System.Drawing.Point(386, 643);
            btnDebug.Name = "btnDebug";
            btnDebug.Size = new System.Drawing.Size(121, 39);
            btnDebug.TabIndex = 17;
            btnDebug.Text = "Отладка";
            btnDebug.UseVisualStyleBackColor = true;
            btnDebug.Visible = false;
            btnDebug.Click += new System.EventHandler(button1_Click);
            // 
            // panel
            // 
            panel.BackColor = System.Drawing.Color.FromArgb(200, 210, 255);
            panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel.Controls.Add(lbl_File);
            panel.Controls.Add(lbl_Lev);
            panel.Controls.Add(lbl_R);
            panel.Controls.Add(listView);
            panel.Location = new System.Drawing.Point(288, 63);
            panel.Name = "panel";
            panel.Size = new System.Drawing.Size(828, 425);
            panel.TabIndex = 18;
            // 
            // lbl_File
            // 
            lbl_File.AutoSize = true;
            lbl_File.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lbl_File.ForeColor = System.Drawing.Color.Red;
            lbl_File.Location = new System.Drawing.Point(587, 15);
            lbl_File.Name = "lbl_File";
            lbl_File.Size = new System.Drawing.Size(101, 32);
            lbl_File.TabIndex = 19;
            lbl_File.Text = "Россия";
            // 
            // lbl_Lev
            // 
            lbl_Lev.AutoSize = true;
            lbl_Lev.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lbl_Lev.ForeColor = System.Drawing.Color.Blue;
            lbl_Lev.Location = new System.Drawing.Point(316, 16);
            lbl_Lev.Name = "lbl_Lev";
            lbl_Lev.Size = new System.Drawing.Size(144, 32);
            lbl_Lev.TabIndex = 18;
            lbl_Lev.Text = "Любитель";
            // 
            // lbl_R
            // 
            lbl_R.AutoSize = true;
            lbl_R.Font = new System.Drawing.Font("Times New Roman", 19.8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 204);
            lbl_R.ForeColor = System.Drawing.Color.Blue;
            lbl_R.Location = new System.Drawing.Point(10, 10);
            lbl_R.Name = "lbl_R";
            lbl_R.Size = new System.Drawing.Size(161, 37);
            lbl_R.TabIndex = 17;
            lbl_R.Text = "Разминка";
            // 
            // lblDebug
            // 
            lblDebug.AutoSize = true;
            lblDebug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDebug.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblDebug.Location = new System.Drawing.Point(536, 648);
            lblDebug.Name = "lblDebug";
            lblDebug.Size = new System.Drawing.Size(181, 31);
            lblDebug.TabIndex = 19;
            lblDebug.Text = "Окно Отладки";
            lblDebug.Visible = false;
            // 
            // lblNum1
            // 
            lblNum1.AutoSize = true;
            lblNum1.BackColor = System.Drawing.Color.FromArgb(171, 192, 220);
            lblNum1.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblNum1.Location = new System.Drawing.Point(578, 496);
            lblNum1.Name = "lblNum1";
            lblNum1.Size = new System.Drawing.Size(181, 32);
            lblNum1.TabIndex = 21;
            lblNum1.Text = "Номер Связи";
            // 
            // lblNum2
            // 
            lblNum2.AutoSize = true;
            lblNum2.BackColor = System.Drawing.Color.FromArgb(171, 192, 220);
            lblNum2.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblNum2.Location = new System.Drawing.Point(816, 496);
            lblNum2.Name = "lblNum2";
            lblNum2.Size = new System.Drawing.Size(181, 32);
            lblNum2.TabIndex = 22;
            lblNum2.Text = "Номер Связи";
            // 
            // lblHelp
            // 
            lblHelp.AutoSize = true;
            lblHelp.BackColor = System.Drawing.Color.FromArgb(171, 192, 220);
            lblHelp.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblHelp.ForeColor = System.Drawing.Color.Green;
            lblHelp.Location = new System.Drawing.Point(123, 496);
            lblHelp.Name = "lblHelp";
            lblHelp.Size = new System.Drawing.Size(61, 32);
            lblHelp.TabIndex = 23;
            lblHelp.Text = "F12";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Location = new System.Drawing.Point(49, 529);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(60, 35);
            label1.TabIndex = 24;
            label1.Text = "CQ";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label2.Location = new System.Drawing.Point(51, 565);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(61, 32);
            label2.TabIndex = 25;
            label2.Text = "  F1";
            // 
            // checkBoxCall
            // 
            checkBoxCall.AutoSize = true;
            checkBoxCall.Cursor = System.Windows.Forms.Cursors.Hand;
            checkBoxCall.Enabled = false;
            checkBoxCall.Font = new System.Drawing.Font("Times New Roman", 19.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            checkBoxCall.ForeColor = System.Drawing.Color.Blue;
            checkBoxCall.Location = new System.Drawing.Point(15, 55);
            checkBoxCall.Name = "checkBoxCall";
            checkBoxCall.Size = new System.Drawing.Size(194, 41);
            checkBoxCall.TabIndex = 27;
            checkBoxCall.Text = "Позывной";
            checkBoxCall.UseVisualStyleBackColor = true;
            checkBoxCall.CheckedChanged += new System.EventHandler(checkBoxCall_CheckedChanged);
            // 
            // checkBoxLoc
            // 
            checkBoxLoc.AutoSize = true;
            checkBoxLoc.Cursor = System.Windows.Forms.Cursors.Hand;
            checkBoxLoc.Enabled = false;
            checkBoxLoc.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            checkBoxLoc.Location = new System.Drawing.Point(15, 202);
            checkBoxLoc.Name = "checkBoxLoc";
            checkBoxLoc.Size = new System.Drawing.Size(198, 37);
            checkBoxLoc.TabIndex = 28;
            checkBoxLoc.Text = "QTH-Локатор";
            checkBoxLoc.UseVisualStyleBackColor = true;
            checkBoxLoc.CheckedChanged += new System.EventHandler(checkBoxLoc_CheckedChanged);
            // 
            // checkBoxQTH
            // 
            checkBoxQTH.AutoSize = true;
            checkBoxQTH.Cursor = System.Windows.Forms.Cursors.Hand;
            checkBoxQTH.Enabled = false;
            checkBoxQTH.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            checkBoxQTH.Location = new System.Drawing.Point(15, 163);
            checkBoxQTH.Name = "checkBoxQTH";
            checkBoxQTH.Size = new System.Drawing.Size(183, 37);
            checkBoxQTH.TabIndex = 29;
            checkBoxQTH.Text = "Координаты";
            checkBoxQTH.UseVisualStyleBackColor = true;
            checkBoxQTH.CheckedChanged += new System.EventHandler(checkBoxQTH_CheckedChanged);
            // 
            // checkBoxRDA
            // 
            checkBoxRDA.AutoSize = true;
            checkBoxRDA.Cursor = System.Windows.Forms.Cursors.Hand;
            checkBoxRDA.Enabled = false;
            checkBoxRDA.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            checkBoxRDA.Location = new System.Drawing.Point(15, 241);
            checkBoxRDA.Name = "checkBoxRDA";
            checkBoxRDA.Size = new System.Drawing.Size(95, 37);
            checkBoxRDA.TabIndex = 30;
            checkBoxRDA.Text = "RDA";
            checkBoxRDA.UseVisualStyleBackColor = true;
            checkBoxRDA.CheckedChanged += new System.EventHandler(checkBoxRDA_CheckedChanged);
            // 
            // comboBoxTone
            // 
            comboBoxTone.BackColor = System.Drawing.Color.White;
            comboBoxTone.Cursor = System.Windows.Forms.Cursors.Hand;
            comboBoxTone.FlatStyle = System.Windows.Forms.FlatStyle.System;
            comboBoxTone.Font = new System.Drawing.Font("Times New Roman", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            comboBoxTone.ForeColor = System.Drawing.Color.Blue;
            comboBoxTone.FormattingEnabled = true;
            comboBoxTone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            comboBoxTone.Items.AddRange(new object[] { "400", "450", "500", "550", "600", "650", "700", "750", "800", "850", "900", "950" });
            comboBoxTone.Location = new System.Drawing.Point(99, 412);
            comboBoxTone.MaxDropDownItems = 3;
            comboBoxTone.Name = "comboBoxTone";
            comboBoxTone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            comboBoxTone.Size = new System.Drawing.Size(65, 33);
            comboBoxTone.TabIndex = 0;
            comboBoxTone.TabStop = false;
            comboBoxTone.Text = "600";
            comboBoxTone.SelectedIndexChanged += new System.EventHandler(cbTone_SelectedIndexChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label3.Location = new System.Drawing.Point(29, 411);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(66, 33);
            label3.TabIndex = 32;
            label3.Text = "Тон:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Times New Roman", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label4.Location = new System.Drawing.Point(169, 416);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(45, 27);
            label4.TabIndex = 33;
            label4.Text = "Hz.";
            // 
            // axWindowsMediaPlayer1
            // 
            axWindowsMediaPlayer1.Enabled = true;
            axWindowsMediaPlayer1.Location = new System.Drawing.Point(1034, 654);
            axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            axWindowsMediaPlayer1.Size = new System.Drawing.Size(75, 23);
            axWindowsMediaPlayer1.TabIndex = 34;
            axWindowsMediaPlayer1.Visible = false;
            // 
            // comboBoxNoise
            // 
            comboBoxNoise.Cursor = System.Windows.Forms.Cursors.Hand;
            comboBoxNoise.Font = new System.Drawing.Font("Times New Roman", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            comboBoxNoise.ForeColor = System.Drawing.Color.Red;
            comboBoxNoise.FormattingEnabled = true;
            comboBoxNoise.ImeMode = System.Windows.Forms.ImeMode.Disable;
            comboBoxNoise.Items.AddRange(new object[] { "Выкл.", "ВЧ", "НЧ" });
            comboBoxNoise.Location = new System.Drawing.Point(98, 363);
            comboBoxNoise.MaxDropDownItems = 3;
            comboBoxNoise.Name = "comboBoxNoise";
            comboBoxNoise.Size = new System.Drawing.Size(93, 33);
            comboBoxNoise.TabIndex = 35;
            comboBoxNoise.TabStop = false;
            comboBoxNoise.Text = "Выкл.";
            comboBoxNoise.SelectedIndexChanged += new System.EventHandler(cbNoise_SelectedIndexChanged);
            // 
            // lblNoise
            // 
            lblNoise.AutoSize = true;
            lblNoise.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblNoise.Location = new System.Drawing.Point(7, 363);
            lblNoise.Name = "lblNoise";
            lblNoise.Size = new System.Drawing.Size(88, 33);
            lblNoise.TabIndex = 36;
            lblNoise.Text = "Эфир:";
            // 
            // mainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(171, 192, 220);
            ClientSize = new System.Drawing.Size(1133, 691);
            Controls.Add(lblNoise);
            Controls.Add(comboBoxNoise);
            Controls.Add(axWindowsMediaPlayer1);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(comboBoxTone);
            Controls.Add(checkBoxRDA);
            Controls.Add(checkBoxQTH);
            Controls.Add(checkBoxLoc);
            Controls.Add(checkBoxCall);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(lblHelp);
            Controls.Add(lblNum2);
            Controls.Add(lblNum1);
            Controls.Add(lblDebug);
            Controls.Add(panel);
            Controls.Add(btnDebug);
            Controls.Add(lblCall);
            Controls.Add(textBox3);
            Controls.Add(textBox2);
            Controls.Add(textBoxCall);
            Controls.Add(menuStrip);
            Controls.Add(menuStrip1);
            Cursor = System.Windows.Forms.Cursors.Default;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MainMenuStrip = menuStrip;
            MaximizeBox = false;
            Name = "mainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = " CW Contest Prelude   v. 1.00b";
            Activated += new System.EventHandler(mainForm_Activated);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(mainForm_FormClosed);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(axWindowsMediaPlayer1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxCall;
        /// <summary>
        /// Second exchange box. Most modes leave it read-only with "599". Modes 5 and 6 make it
        /// editable for the received serial.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        /// <summary>
        /// Third exchange box for the received number, region, grid or locator. modes makes it
        /// editable in every mode except warm-up.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        /// <summary>
        /// Holds the function-key items F1, F5, F10, Ctrl+Up and F12, and is the form's
        /// MainMenuStrip, so the shortcuts fire from anywhere in the form.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem f1;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.ToolStripMenuItem F5;
        private System.Windows.Forms.ToolStripMenuItem F10;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem установкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem режимToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem разминкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem россияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem европаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem весьМирToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem уровеньToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem нвичокToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem любительToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem СпортсменToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem позывнойToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem общийВызовToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem шумЭфираToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CQmToolStripMenuItem;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnDebug;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label lbl_R;
        private System.Windows.Forms.Label lbl_File;
        private System.Windows.Forms.Label lbl_Lev;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Label lblDebug;
        private System.Windows.Forms.ToolStripMenuItem rDXCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rDACToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rAEMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rFCupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eURASIAHFCHAMPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem up;
        private System.Windows.Forms.Label lblNum1;
        private System.Windows.Forms.Label lblNum2;
        private System.Windows.Forms.ToolStripMenuItem f12ToolStripMenuItem;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem россияToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem весьМирToolStripMenuItem1;
        private System.Windows.Forms.CheckBox checkBoxCall;
        private System.Windows.Forms.CheckBox checkBoxLoc;
        private System.Windows.Forms.CheckBox checkBoxQTH;
        private System.Windows.Forms.CheckBox checkBoxRDA;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox3;
        private System.Windows.Forms.ToolStripMenuItem rDAToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox4;
        private System.Windows.Forms.ComboBox comboBoxTone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden player used only to loop the background noise file.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.ComboBox comboBoxNoise;
        private System.Windows.Forms.Label lblNoise;
        private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem;

        #endregion

        #region Установки станции
        /// <summary>
        /// Ticking any station checkbox sends focus back to the call box so typing can continue.
        /// The four handlers do the same.
        /// </summary>
        private void checkBoxCall_CheckedChanged(object sender, EventArgs e)
        {
            textBoxCall.Focus();
        }

        private void checkBoxQTH_CheckedChanged(object sender, EventArgs e)
        {
            textBoxCall.Focus();
        }

        private void checkBoxLoc_CheckedChanged(object sender, EventArgs e)
        {
            textBoxCall.Focus();
        }

        private void checkBoxRDA_CheckedChanged(object sender, EventArgs e)
        {
            textBoxCall.Focus();
        }

        /// <summary>
        /// Enter commits the typed call: an empty box clears myCall and disables the checkbox, and
        /// any other text becomes myCall and the checkbox label. Other keys are filtered:
        /// char_valid returns true for characters outside validChar, and setting Handled drops
        /// them, so "-" is swallowed while "a" gets through.
        /// </summary>
        private void toolStripTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (toolStripTextBox1.Text == "")
                {
                    checkBoxCall.Text = "Позывной";
                    checkBoxCall.Enabled = false;
                    myCall = null;
                }
                else
                {
                    checkBoxCall.Text = toolStripTextBox1.Text;
                    myCall = toolStripTextBox1.Text;
                    checkBoxCall.Enabled = true;
                }
                e.Handled = true;
            }
            else
            {
                e.Handled = char_valid(0, validChar.Length, e.KeyChar);
            }
        }

        private void toolStripTextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Coordinates are accepted at 6 to 8 characters, and MaxLength is 8. For example,
                // 5 characters reset the checkbox and set myQTH to null.
                if (toolStripTextBox2.Text.Length <= 8 && toolStripTextBox2.Text.Length >= 6)
                {
                    checkBoxQTH.Text = toolStripTextBox2.Text;
                    myQTH = toolStripTextBox2.Text;
                    checkBoxQTH.Enabled = true;
                }
                else
                {
                    checkBoxQTH.Text = "Координаты";
                    checkBoxQTH.Enabled = false;
                    myQTH = null;
                }
                e.Handled = true;
            }
            else
            {
                e.Handled = char_valid(0, validChar.Length, e.KeyChar);
            }
        }

        private void toolStripTextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // MaxLength is 6, so only a full 6-character locator is accepted. modes(6) later
                // takes its first four characters and modes(7) the whole string.
                if (toolStripTextBox3.Text.Length < 6)
                {
                    checkBoxLoc.Text = "QTH - Локатор";
                    checkBoxLoc.Enabled = false;
                    myLoc = null;
                }
                else
                {
                    checkBoxLoc.Text = toolStripTextBox3.Text;
                    myLoc = toolStripTextBox3.Text;
                    checkBoxLoc.Enabled = true;
                }
                e.Handled = true;
            }
            else
            {
                e.Handled = char_valid(0, validChar.Length, e.KeyChar);
            }
        }

        private void toolStripTextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // At least 4 characters are required, and MaxLength is 5. That guarantees the
                // Substring(0, 2) in modes(3) has enough characters.
                if (toolStripTextBox4.Text.Length < 4)
                {
                    checkBoxRDA.Text = "RDA";
                    checkBoxRDA.Enabled = false;
                    myRDA = null;
                }
                else
                {
                    checkBoxRDA.Text = toolStripTextBox4.Text;
                    myRDA = toolStripTextBox4.Text;
                    checkBoxRDA.Enabled = true;
                }
                e.Handled = true;
            }
            else
            {
                e.Handled = char_valid(0, validChar.Length, e.KeyChar);
            }
        }
        #endregion

        #region Поля ввода
        /// <summary>
        /// Clicks on read-only exchange boxes are ignored, so the coloured highlight stays on an
        /// editable field.
        /// </summary>
        private void textBoxCall_MouseClick(object sender, MouseEventArgs e)
        {
            textBoxCall_Focus();
        }

        private void textBox2_MouseClick(object sender, MouseEventArgs e)
        {
            if (!textBox2.ReadOnly)
                textBox2_Focus();
        }

        private void textBox3_MouseClick(object sender, MouseEventArgs e)
        {
            if (!textBox3.ReadOnly)
                textBox3_Focus();
        }
        #endregion

        #region Шум эфира
        /// <summary>
        /// Stops any noise first. Index 0 returns early and leaves noiseOn false, so airNoise does
        /// nothing. Indexes 1 and 2 load the high or low file and set noiseOn so playback can
        /// resume.
        /// </summary>
        private void cbNoise_SelectedIndexChanged(object sender, EventArgs e)
        {
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            switch (comboBoxNoise.SelectedIndex)
            {
                case 0:
                    axWindowsMediaPlayer1.Ctlcontrols.stop();
                    comboBoxNoise.ForeColor = Color.Red;
                    textBoxCall.Focus();
                    noiseOn = false;
                    return;
                case 1:
                    loadAirFile(noiseHigh);
                    comboBoxNoise.ForeColor = Color.Green;
                    noiseOn = true;
                    break;
                case 2:
                    loadAirFile(noiseLow);
                    comboBoxNoise.ForeColor = Color.Blue;
                    noiseOn = true;
                    break;
            }
            textBoxCall.Focus();
            axWindowsMediaPlayer1.settings.setMode("loop", true);
        }

        private void cbTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are strings such as "650", so this gives the tone in Hz as an int.
            txFreq = Convert.ToInt32(comboBoxTone.SelectedItem);
            textBoxCall.Focus();
        }

        private void loadAirFile(string noiseFile)
        {
            axWindowsMediaPlayer1.URL = noiseFile;
            axWindowsMediaPlayer1.settings.setMode("loop", true);
        }

        /// <summary>
        /// Pauses noise around sending and resumes it, but only when a noise file is selected.
        /// </summary>
        private void airNoise(bool air)
        {
            if (!noiseOn)
                return;
            if (air)
                axWindowsMediaPlayer1.Ctlcontrols.play();
            else
                axWindowsMediaPlayer1.Ctlcontrols.stop();
        }
        #endregion

        #region Обработка клавиш
        /// <summary>
        /// Space jumps to the next editable field, Enter sends the call or calls CQ through _Enter,
        /// and other keys are filtered through char_valid.
        /// </summary>
        private void textBoxCall_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                _space(1);
                e.Handled = true;
            }
            else if (e.KeyChar == '\r')
            {
                _Enter(1);
                e.Handled = true;
            }
            else
            {
                e.Handled = char_valid(0, validChar.Length, e.KeyChar);
            }
        }

        /// <summary>
        /// This box does not filter characters. Space goes to the next editable field, and Enter
        /// moves to the third box.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                _space(2);
                e.Handled = true;
            }
            else if (e.KeyChar == '\r')
            {
                textBox3_Focus();
                e.Handled = true;
            }
        }

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                _space(3);
                e.Handled = true;
            }
            else if (e.KeyChar == '\r')
            {
                // Enter on an empty third box calls _F10 instead of ending the QSO.
                if (textBox3.Text == "")
                    _F10();
                else
                    _Enter(3);
                e.Handled = true;
            }
        }

        // Возвращает true, если символ не входит в список допустимых
        private bool char_valid(int start, int stop, char symb)
        {
            // Upper-casing first lets lowercase letters through. The text boxes use
            // CharacterCasing.Upper, so they display them in capitals.
            symb = char.ToUpper(symb);
            // validChar holds backspace, ten digits, 26 letters and '/'. Callers pass
            // (0, validChar.Length) to test the whole set, so backspace stays allowed for editing.
            for (int i = start; i < stop; i++)
            {
                if (symb == validChar[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Falls through read-only boxes by recursion. For example, in warm-up both exchange boxes
        /// are read-only, so space from the call box goes 1 → 2 → 3 and lands back in the call box.
        /// </summary>
        private void _space(int s)
        {
            switch (s)
            {
                case 1:
                    if (!textBox2.ReadOnly)
                        textBox2_Focus();
                    else
                        _space(2);
                    break;
                case 2:
                    if (!textBox3.ReadOnly)
                        textBox3_Focus();
                    else
                        _space(3);
                    break;
                case 3:
                    textBoxCall_Focus();
                    break;
            }
        }

        private void _Enter(int num_TextBoxs)
        {
            // Noise is stopped before any sending or logging.
            airNoise(false);
            if (num_TextBoxs == 1)
            {
                // A pending qsoErr turns this Enter into ending the QSO: the flag is cleared, the
                // typed values are captured and one log row is written. An empty call box means
                // CQ, and any other call is sent on txThread.
                if (qsoErr)
                {
                    qsoErr = false;
                    textBoxCall_Focus();
                    end_Enter();
                    _endQSO();
                }
                else if (textBoxCall.Text.Length == 0)
                {
                    CQ();
                }
                else
                {
                    txThread = new Thread(new ThreadStart(tx));
                    txThread.Start();
                }
            }
            else if (num_TextBoxs == 3)
            {
                // Ending a QSO with an empty call box also clears a pending error state.
                if (textBoxCall.Text == "")
                    qsoErr = false;
                end_Enter();
                _endQSO();
            }
        }

        /// <summary>
        /// Copies the typed exchange into the *_UBN fields before clearing the boxes, so it must
        /// run before _endQSO, which reads them. Mode 5 leaves the call box as it is, and mode 1
        /// captures nothing.
        /// </summary>
        private void end_Enter()
        {
            switch (mode)
            {
                case 1:
                    textBoxCall.Text = "";
                    break;
                case 2:
                case 3:
                case 4:
                    rxNum_1_UBN = textBox3.Text;
                    textBox3.Text = "";
                    textBoxCall.Text = "";
                    break;
                case 5:
                    rxNum_1_UBN = textBox2.Text;
                    rxNum_2_UBN = textBox3.Text;
                    textBox3.Text = "";
                    break;
                case 6:
                    rxNum_1_UBN = textBox2.Text;
                    rxNum_2_UBN = textBox3.Text;
                    textBox3.Text = "";
                    textBoxCall.Text = "";
                    break;
                case 7:
                    rxNum_2_UBN = textBox3.Text;
                    textBox3.Text = "";
                    textBoxCall.Text = "";
                    break;
            }
        }
        #endregion

        #region Передача и приём
        /// <summary>
        /// Runs on txThread. It hands each index of the call text to txSymbol, then records the
        /// sent call and calls check.
        /// </summary>
        private void tx()
        {
            for (int i = 0; i < textBoxCall.Text.Length; i++)
                txSymbol(i);
            txCall = textBoxCall.Text;
            check();
        }

        /// <summary>
        /// Starts cq_Call on its own thread and keeps it in rxThread.
        /// </summary>
        private void rx()
        {
            rxThread = new Thread(new ThreadStart(cq_Call));
            rxThread.Start();
        }
        #endregion

        #region Фокус полей ввода
        private void textBoxCall_Focus()
        {
            // Any control of this form would do for the thread check. Invoke re-enters the same
            // method on the UI thread, which then recolours the fields and sets focus.
            if (textBox3.InvokeRequired)
            {
                Invoke(new dTextBoxCall(textBoxCall_Focus));
            }
            else
            {
                lblHelp.Text = "F12";
                // The active field gets the _Rb colour and the others the _Rf colour. The other
                // two focus methods follow the same pattern.
                textBoxCall.BackColor = Color.FromArgb(_Rb, _Gb, _Bb);
                textBox2.BackColor = Color.FromArgb(_Rf, _Gf, _Bf);
                textBox3.BackColor = Color.FromArgb(_Rf, _Gf, _Bf);
                textBoxCall.Focus();
            }
        }

        private void textBox2_Focus()
        {
            if (textBox3.InvokeRequired)
            {
                Invoke(new dTextBox2(textBox2_Focus));
            }
            else
            {
                textBoxCall.BackColor = Color.FromArgb(_Rf, _Gf, _Bf);
                textBox2.BackColor = Color.FromArgb(_Rb, _Gb, _Bb);
                textBox3.BackColor = Color.FromArgb(_Rf, _Gf, _Bf);
                textBox2.Focus();
            }
        }

        private void textBox3_Focus()
        {
            if (textBox3.InvokeRequired)
            {
                Invoke(new dTextBox3(textBox3_Focus));
            }
            else
            {
                textBoxCall.BackColor = Color.FromArgb(_Rf, _Gf, _Bf);
                textBox2.BackColor = Color.FromArgb(_Rf, _Gf, _Bf);
                textBox3.BackColor = Color.FromArgb(_Rb, _Gb, _Bb);
                textBox3.Focus();
            }
        }
        #endregion

        #region Журнал связей
        /// <summary>
        /// Adds one log row from the captured fields and advances txNum_1. Hour and minute are
        /// padded to two digits, so 9:05 becomes "09 : 05", and the serial to three, so 7 becomes
        /// "007" and 42 becomes "042".
        /// </summary>
        private void _endQSO()
        {
            DateTime now = DateTime.Now;
            string hour = now.Hour.ToString();
            string minute = now.Minute.ToString();
            if (hour.Length == 1)
                hour = _0 + hour;
            if (minute.Length == 1)
                minute = _0 + minute;

            string num = Convert.ToString(txNum_1);
            if (num.Length == 1)
                num = _00 + num;
            else if (num.Length == 2)
                num = _0 + num;

            // An empty captured value is logged as "NIL", so an unanswered field is visible in the
            // row.
            if (rxNum_1_UBN == "")
                rxNum_1_UBN = "NIL";
            if (rxNum_2_UBN == "")
                rxNum_2_UBN = "NIL";

            ListViewItem item = listView.Items.Add(num);
            item.SubItems.Add(hour + " : " + minute);
            item.SubItems.Add(rxCall);

            switch (mode)
            {
                case 1:
                    item.SubItems.Add("599");
                    item.SubItems.Add("599");
                    break;
                case 2:
                case 3:
                case 4:
                    // Padding the typed number makes "7" compare equal to a generated "007".
                    // Region or RDA text read from the file (rxNum_1_Num false in modes 3 and 4)
                    // is compared unpadded.
                    if (mode == 2 || rxNum_1_Num)
                    {
                        if (rxNum_1_UBN.Length == 1)
                            rxNum_1_UBN = _00 + rxNum_1_UBN;
                        if (rxNum_1_UBN.Length == 2)
                            rxNum_1_UBN = _0 + rxNum_1_UBN;
                    }
                    item.SubItems.Add("599");
                    item.SubItems.Add(rxNum_1_Str);
                    // A "+" marks a match. On a mismatch the typed text itself is shown.
                    item.SubItems.Add(rxNum_1_UBN != rxNum_1_Str ? rxNum_1_UBN : "+");
                    break;
                case 5:
                case 6:
                    item.SubItems.Add(rxNum_1_Str);
                    if (rxNum_1_UBN.Length == 1)
                        rxNum_1_UBN = _00 + rxNum_1_UBN;
                    if (rxNum_1_UBN.Length == 2)
                        rxNum_1_UBN = _0 + rxNum_1_UBN;
                    item.SubItems.Add(rxNum_1_UBN != rxNum_1_Str ? rxNum_1_UBN : "+");
                    item.SubItems.Add(rxNum_2_Str);
                    item.SubItems.Add(rxNum_2_UBN != rxNum_2_Str ? rxNum_2_UBN : "+");
                    break;
                case 7:
                    item.SubItems.Add("599");
                    item.SubItems.Add(rxNum_2_Str);
                    item.SubItems.Add(rxNum_2_UBN != rxNum_2_Str ? rxNum_2_UBN : "+");
                    break;
            }

            // Alternates the two row colours using colorStr.
            if (!colorStr)
            {
                colorStr = true;
                item.BackColor = Color.FromArgb(240, 240, 240);
            }
            else
            {
                colorStr = false;
                item.BackColor = Color.FromArgb(200, 210, 255);
            }
            // The serial increases only after a row is written, so the first QSO after modes is
            // logged as 001.
            txNum_1++;
            item.EnsureVisible();
        }
        #endregion

        #region Генерация номеров и позывных
        // Замена 0 на T и 9 на N
        private string num_09(string _09)
        {
            // Returns the number with each '0' replaced by 'T' and each '9' by 'N', so "109"
            // becomes "1TN". An empty input returns null, because result starts as null.
            string result = null;
            for (int i = 0; i < _09.Length; i++)
            {
                string symbol = Convert.ToString(_09[i]);
                if (symbol == "0")
                    result += "T";
                else if (symbol == "9")
                    result += "N";
                else
                    result += symbol;
            }
            return result;
        }

        /// <summary>
        /// Pads to three digits before substituting, so 5 becomes "005" and then "TT5", and 1234
        /// stays four digits.
        /// </summary>
        private string num_09(int num)
        {
            string str = Convert.ToString(num);
            if (str.Length == 1)
                str = _00 + str;
            if (str.Length == 2)
                str = _0 + str;
            return num_09(str);
        }

        /// <summary>
        /// Picks a random row and splits row[0] at the first ';'. "CALL;XY" gives call "CALL" and
        /// exchange "XY", with rxNum_1_Num false. A row without ';' gets a padded random serial and
        /// its T/N form, with rxNum_1_Num true.
        /// </summary>
        private void rdxcNum()
        {
            textBox3.Text = "";
            rxCall = "";
            rxNum_1_Str_TN = "";
            rxNum_1_Str = "";
            row = callBook[random.Next(stringFile)];
            string line = row[0];
            int i = 0;
            while (i < line.Length && line[i] != ';')
            {
                rxCall += Convert.ToString(line[i]);
                i++;
            }
            if (i == line.Length)
            {
                rxNum_1 = rndNum();
                rxNum_1_Num = true;
                rxNum_1_Str = Convert.ToString(rxNum_1);
                if (rxNum_1_Str.Length == 1)
                    rxNum_1_Str = _00 + rxNum_1_Str;
                if (rxNum_1_Str.Length == 2)
                    rxNum_1_Str = _0 + rxNum_1_Str;
                rxNum_1_Str_TN = num_09(rxNum_1_Str);
            }
            else
            {
                for (i++; i < line.Length; i++)
                    rxNum_1_Str += Convert.ToString(line[i]);
                rxNum_1_Num = false;
            }
        }

        /// <summary>
        /// Same split as rdxcNum, but the exchange goes to rxNum_2_Str. A row without ';' leaves it
        /// empty.
        /// </summary>
        private void genRST_Num2_Str()
        {
            textBox3.Text = "";
            rxCall = "";
            rxNum_2_Str = "";
            row = callBook[random.Next(stringFile)];
            string line = row[0];
            int i = 0;
            while (i < line.Length && line[i] != ';')
            {
                rxCall += Convert.ToString(line[i]);
                i++;
            }
            for (i++; i < line.Length; i++)
                rxNum_2_Str += Convert.ToString(line[i]);
        }

        /// <summary>
        /// Takes the call and second exchange from the file split at ';', and makes the first
        /// exchange a random serial padded to three digits with its T/N form.
        /// </summary>
        private void gen_Num1_Str2()
        {
            textBox2.Text = "";
            textBox3.Text = "";
            rxCall = "";
            rxNum_1_Str_TN = "";
            rxNum_1_Str = "";
            rxNum_2_Str = "";
            rxNum_2_Str_TN = "";
            row = callBook[random.Next(stringFile)];
            string line = row[0];
            int i = 0;
            while (i < line.Length && line[i] != ';')
            {
                rxCall += Convert.ToString(line[i]);
                i++;
            }
            for (i++; i < line.Length; i++)
                rxNum_2_Str += Convert.ToString(line[i]);

            rxNum_1 = rndNum();
            rxNum_1_Str = Convert.ToString(rxNum_1);
            if (rxNum_1_Str.Length == 1)
                rxNum_1_Str = _00 + rxNum_1_Str;
            if (rxNum_1_Str.Length == 2)
                rxNum_1_Str = _0 + rxNum_1_Str;
            rxNum_1_Str_TN = num_09(rxNum_1_Str);
        }

        private int rndNum()
        {
            // The upper bound is exclusive, so the range is 1 to 1999. Only values below 100 need
            // padding.
            return random.Next(1, 2000);
        }

        /// <summary>
        /// Resets every per-QSO string so stale values cannot reach the log, draws the station's
        /// timing, speed, tone and volume from the current level's ranges, then fills call and
        /// exchange according to mode.
        /// </summary>
        private void rndCall()
        {
            rxCall = null;
            textBoxCall.Text = "";
            txNum_1_Str_TN = "";
            txNum_2_Str = "";
            txNum_2_Str_TN = "";
            rxNum_1_Str = "";
            rxNum_1_Str_TN = "";
            rxNum_1_UBN = "";
            rxNum_2_Str = "";
            rxNum_2_Str_TN = "";
            rxNum_2_UBN = "";
            lblHelp.Text = "F12";
            rxFront = random.Next(1, 10);
            // With the Medium values 35 and 48, this yields 35 to 47.
            rxWPM = random.Next(rxWPM_Max, rxWPM_Min);
            rxFreq = random.Next(rxFreq_Min, rxFreq_Max);
            rxVol = (short)random.Next(rxVol_Min, rxVol_Max);
            lblCall.Text = rxCall;
            switch (mode)
            {
                case 1:
                    // In warm-up the whole first token is the call, and nothing is split at ';'.
                    textBoxCall_Focus();
                    row = callBook[random.Next(stringFile)];
                    rxCall = row[0];
                    break;
                case 2:
                    row = callBook[random.Next(stringFile)];
                    rxCall = row[0];
                    // CQ-M pairs a whole-token call with a random serial padded to three digits.
                    rxNum_1 = rndNum();
                    rxNum_1_Str = Convert.ToString(rxNum_1);
                    if (rxNum_1_Str.Length == 1)
                        rxNum_1_Str = _00 + rxNum_1_Str;
                    if (rxNum_1_Str.Length == 2)
                        rxNum_1_Str = _0 + rxNum_1_Str;
                    rxNum_1_Str_TN = num_09(rxNum_1_Str);
                    break;
                case 3:
                case 4:
                    rdxcNum();
                    break;
                case 5:
                case 6:
                    gen_Num1_Str2();
                    break;
                case 7:
                    genRST_Num2_Str();
                    break;
            }
            lblCall.Text = rxCall;
        }

        /// <summary>
        /// Clears the list and count before checking the file, so a missing file leaves an empty
        /// list and shows the path in a message box. Each line is split on whitespace.
        /// </summary>
        private void loadFile(string name)
        {
            stringFile = 0;
            callBook.Clear();
            if (!File.Exists(name))
            {
                MessageBox.Show(name, "Файл не найден!!!");
                return;
            }
            foreach (string line in File.ReadLines(name))
            {
                callBook.Add(line.Split(new char[0]));
                stringFile++;
            }
        }
        #endregion

        #region Режимы
        /// <summary>
        /// Resets the log, the serial, the exchange boxes and the fixed own exchange, then sets
        /// labels, column headers and editable boxes for mode m. Only modes 2 and 3 load their own
        /// station file. The other modes use whatever the caller loaded.
        /// </summary>
        private void modes(int m)
        {
            rxCall = null;
            txNum_1 = 1;
            listView.Items.Clear();
            textBox2.Text = "";
            textBox3.Text = "";
            txNum_2_Fix = "";
            textBox2.ReadOnly = true;
            textBox3.ReadOnly = true;
            switch (m)
            {
                case 1:
                    mode = 1;
                    lblNum1.Text = "RST";
                    lblNum2.Text = "";
                    textBox2.Text = "599";
                    textBox3.Text = "";
                    lbl_File.Visible = true;
                    lbl_R.Text = "Разминка";
                    columnHeader4.Text = "RST";
                    columnHeader5.Text = "RST";
                    columnHeader6.Text = "";
                    columnHeader7.Text = "";
                    break;
                case 2:
                    mode = 2;
                    loadFile("Data/All");
                    // CQ-M loads the full list and sets its own prefix, so its menu handler only
                    // calls modes.
                    cq = "TEST ";
                    lblNum1.Text = "RST";
                    lblNum2.Text = "Номер Связи";
                    textBox2.Text = "599";
                    textBox3.ReadOnly = false;
                    lbl_File.Visible = false;
                    lbl_R.Text = "CQ - M";
                    columnHeader4.Text = "RST";
                    columnHeader5.Text = "Num";
                    columnHeader6.Text = "UBN";
                    columnHeader7.Text = "";
                    break;
                case 3:
                    loadFile("Data/rdxc");
                    cq = "TEST ";
                    if (myRDA != null)
                        txNum_2_Fix += myRDA.Substring(0, 2);
                    lblNum1.Text = "RST";
                    lblNum2.Text = "Номер Связи/Область";
                    mode = 3;
                    textBox2.Text = "599";
                    textBox3.ReadOnly = false;
                    lbl_File.Visible = false;
                    lbl_R.Text = "R-DX-C";
                    columnHeader4.Text = "RST";
                    columnHeader5.Text = "Num";
                    columnHeader6.Text = "UBN";
                    columnHeader7.Text = "";
                    break;
                case 4:
                    if (myRDA != null)
                        txNum_2_Fix = myRDA;
                    cq = "TEST ";
                    lblNum1.Text = "RST";
                    lblNum2.Text = "Номер Связи / RDA";
                    mode = 4;
                    textBox2.Text = "599";
                    textBox3.ReadOnly = false;
                    lbl_File.Visible = true;
                    lbl_R.Text = "RDA-C";
                    columnHeader4.Text = "RST";
                    columnHeader5.Text = "Num";
                    columnHeader6.Text = "UBN";
                    columnHeader7.Text = "";
                    break;
                case 5:
                    if (myQTH != null)
                        txNum_2_Fix = myQTH;
                    lblNum1.Text = "Номер Связи";
                    lblNum2.Text = "Координаты";
                    mode = 5;
                    textBox2.Text = "";
                    textBox3.Text = "";
                    textBox2.ReadOnly = false;
                    textBox3.ReadOnly = false;
                    lbl_File.Visible = false;
                    lbl_R.Text = "RAEM";
                    columnHeader4.Text = "Num";
                    columnHeader5.Text = "UBN";
                    columnHeader6.Text = "QTH";
                    columnHeader7.Text = "UBN";
                    break;
                case 6:
                    if (myLoc != null)
                        txNum_2_Fix += myLoc.Substring(0, 4);
                    lblNum1.Text = "Номер Связи";
                    lblNum2.Text = "QTH-Loc (4 знака)";
                    mode = 6;
                    textBox2.Text = "";
                    textBox3.Text = "";
                    textBox2.ReadOnly = false;
                    textBox3.ReadOnly = false;
                    lbl_File.Visible = false;
                    lbl_R.Text = "Кубок РФ";
                    columnHeader4.Text = "Num";
                    columnHeader5.Text = "UBN";
                    columnHeader6.Text = "LOC";
                    columnHeader7.Text = "UBN";
                    break;
                case 7:
                    if (myLoc != null)
                        txNum_2_Fix = myLoc;
                    lblNum1.Text = "RST";
                    lblNum2.Text = "QTH-Loc (6 знаков)";
                    mode = 7;
                    textBox2.Text = "599";
                    textBox3.Text = "";
                    textBox2.ReadOnly = true;
                    textBox3.ReadOnly = false;
                    lbl_File.Visible = false;
                    lbl_R.Text = "EurAsia HF";
                    columnHeader4.Text = "RST";
                    columnHeader5.Text = "LOC";
                    columnHeader6.Text = "UBN";
                    columnHeader7.Text = "";
                    break;
            }
            // Focus is set before the call box is cleared.
            textBoxCall_Focus();
            textBoxCall.Text = "";
        }
        #endregion

        #region Горячие клавиши
        private void f1_Click(object sender, EventArgs e)
        {
            CQ();
        }

        private void F5_Click(object sender, EventArgs e)
        {
            _F5();
        }

        private void F10_Click(object sender, EventArgs e)
        {
            _F10();
        }

        /// <summary>
        /// Shows the generated call in lblHelp. The label is visible only at the Novice level.
        /// </summary>
        private void f12ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lblHelp.Text = rxCall;
        }

        /// <summary>
        /// level steps 1 → 2 → 3 → 1. Each press moves on and applies the settings of the new level.
        /// </summary>
        private void upToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (level)
            {
                case 1:
                    level++;
                    levMedium();
                    break;
                case 2:
                    level++;
                    levMaster();
                    break;
                case 3:
                    // From 3 it returns to 1 so the cycle repeats.
                    level -= 2;
                    levEasy();
                    break;
            }
        }
        #endregion

        #region Уровни
        /// <summary>
        /// Novice speeds come from random.Next(60, 90), so 60 to 89, with txWPM 70. Like the other
        /// level methods, it also resets txFreq to 600 and the volume floor to 10922, about a third
        /// of 32767. It does not change level; callers do.
        /// </summary>
        private void levEasy()
        {
            lblHelp.Visible = true;
            lbl_Lev.ForeColor = Color.Green;
            lbl_Lev.Text = "Новичок";
            rxWPM_Max = 60;
            rxWPM_Min = 90;
            txWPM = 70;
            rxFreq_Max = 900;
            rxFreq_Min = 500;
            txFreq = 600;
            rxVol_Max = 32767;
            rxVol_Min = 10922;
        }

        private void levMedium()
        {
            lblHelp.Visible = false;
            lbl_Lev.ForeColor = Color.Blue;
            lbl_Lev.Text = "Любитель";
            rxWPM_Max = 35;
            rxWPM_Min = 48;
            txWPM = 40;
            rxFreq_Max = 900;
            rxFreq_Min = 500;
            txFreq = 600;
            rxVol_Max = 32767;
            rxVol_Min = 10922;
        }

        /// <summary>
        /// Sportsman speeds are 25 to 44, with txWPM 35.
        /// </summary>
        private void levMaster()
        {
            lblHelp.Visible = false;
            lbl_Lev.ForeColor = Color.Red;
            lbl_Lev.Text = "Спортсмен";
            rxWPM_Max = 25;
            rxWPM_Min = 45;
            txWPM = 35;
            rxFreq_Max = 900;
            rxFreq_Min = 500;
            txFreq = 600;
            rxVol_Max = 32767;
            rxVol_Min = 10922;
        }

        /// <summary>
        /// Sets level as well, so Ctrl+Up continues the cycle from the level chosen here.
        /// </summary>
        private void нвичокToolStripMenuItem_Click(object sender, EventArgs e)
        {
            levEasy();
            level = 1;
        }

        private void любительToolStripMenuItem_Click(object sender, EventArgs e)
        {
            levMedium();
            level = 2;
        }

        private void СпортсменToolStripMenuItem_Click(object sender, EventArgs e)
        {
            levMaster();
            level = 3;
        }
        #endregion

        #region Меню режимов
        /// <summary>
        /// Warm-up handlers set the prefix and load the list before modes(1), because that mode
        /// relies on the caller's file.
        /// </summary>
        private void россияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lbl_File.ForeColor = Color.Red;
            lbl_File.Text = "Россия";
            cq = "WSEM ";
            loadFile("Data/Russia");
            modes(1);
        }

        private void европаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lbl_File.ForeColor = Color.Blue;
            lbl_File.Text = "Европа";
            cq = "CQ ";
            loadFile("Data/Europe");
            modes(1);
        }

        private void весьМирToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lbl_File.ForeColor = Color.Black;
            lbl_File.Text = "Весь Мир";
            cq = "CQ ";
            loadFile("Data/All");
            modes(1);
        }

        private void CQmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            modes(2);
        }

        private void rDXCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            modes(3);
        }

        /// <summary>
        /// modes(4) does not load a file, so the Russia or worldwide RDA list is loaded first.
        /// </summary>
        private void россияToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            loadFile("Data/rdacru");
            lbl_File.ForeColor = Color.Red;
            lbl_File.Text = "Россия";
            modes(4);
        }

        private void весьМирToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            loadFile("Data/rdacall");
            lbl_File.ForeColor = Color.Black;
            lbl_File.Text = "Весь Мир";
            modes(4);
        }

        /// <summary>
        /// The prefix is set here because modes(5) to modes(7) leave cq unchanged.
        /// </summary>
        private void rAEMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadFile("Data/raem");
            cq = "TEST ";
            modes(5);
        }

        private void rFCupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadFile("Data/rfc");
            cq = "WSEM ";
            modes(6);
        }

        private void eURASIAHFCHAMPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadFile("Data/euasc");
            cq = "TEST ";
            modes(7);
        }
        #endregion

        #region Форма
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Saves mode before the modal about dialog and restores it afterwards.
            int savedMode = mode;
            new abtForm().ShowDialog();
            mode = savedMode;
        }

        private void mainForm_Activated(object sender, EventArgs e)
        {
            // Focuses each combo box in turn and ends on the call box, so typing goes there
            // whenever the form is activated.
            comboBoxTone.Focus();
            comboBoxNoise.Focus();
            textBoxCall.Focus();
        }

        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stops the noise player before the application exits.
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            Application.Exit();
        }

        private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            axWindowsMediaPlayer1.Ctlcontrols.stop();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
