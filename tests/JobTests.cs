/*
 * Drives mainForm through its menus, shortcut keys and text boxes by way of App, one fact per
 * user-visible job, and checks state read back by reflection. Each test builds a fresh, shown form
 * in a using block, so disposal waits out any keying threads before the next test starts, and
 * tests never run in parallel. Most inputs are followed by Wait, so assertions read state only
 * after the send and receive threads have ended. Expected books are read from the Data files next
 * to the test run, and level, mode and noise choices are made through their menu items or combo
 * boxes as a user would make them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CWContestRunner.Tests
{
    /// <summary>One test a job of JOBS.md, through mainForm as the program builds it.</summary>
    public class JobTests
    {
        /// <summary>
        /// On a fresh form the test expects warm-up mode 1, the Russia book and the amateur level.
        /// The first field of each book row must equal the file's lines, in the same order.
        /// </summary>
        [Fact]
        public void Start_OpensWarmUpWithRussiaBookAtAmateurLevel()
        {
            using (App app = new App())
            {
                Assert.Equal("Разминка", app.Text("lbl_R"));
                Assert.Equal("Россия", app.Text("lbl_File"));
                Assert.Equal("Любитель", app.Text("lbl_Lev"));
                Assert.Equal(1, app.Get<int>("mode"));
                Assert.Equal(File.ReadAllLines("Data/Russia"), app.Get<List<string[]>>("callBook").Select(row => row[0]));
            }
        }

        /// <summary>
        /// F1 must draw rxCall from the loaded book and set the station's dot length and pitch
        /// before any wait. At the amateur level rxWPM lies in 35 to 47 ms per dot and rxFreq in
        /// 500 to 899 Hz.
        /// </summary>
        [Fact]
        public void CQ_DrawsStationFromBookAndItAnswers()
        {
            using (App app = new App())
            {
                app.Key(Keys.F1);
                Assert.Contains(app.Get<string>("rxCall"), File.ReadAllLines("Data/Russia"));
                Assert.InRange(app.Get<int>("rxWPM"), 35, 47);
                Assert.InRange(app.Get<int>("rxFreq"), 500, 899);
                // Wait joins txThread and rxThread twice over, so both the CQ and the station's
                // answer have finished before rxThread is read.
                app.Wait();
                Thread answer = app.Get<Thread>("rxThread");
                Assert.NotNull(answer);

                // Enter on the still-empty call box must start a new receive thread, which NotSame
                // checks against the answer's thread object.
                app.Press("textBoxCall", '\r');
                app.Wait();
                Assert.NotSame(answer, app.Get<Thread>("rxThread"));
            }
        }

        /// <summary>
        /// In CQ-M mode (2) a matching call takes the default branch of check: both exchanges are
        /// keyed and textBox3 is focused, which Active detects by its background colour.
        /// </summary>
        [Fact]
        public void SendCall_RightCallBringsExchangeAndExchangeBox()
        {
            using (App app = new App())
            {
                app.Click("CQmToolStripMenuItem");
                string call = app.Contact();
                Assert.Equal(call, app.Get<string>("txCall"));
                Assert.False(app.Get<bool>("callErr"));
                Assert.True(app.Active("textBox3"));
            }
        }

        /// <summary>
        /// Two CQ-M contacts are made. The first has its serial copied right. The second gets a
        /// value that always differs from the sent one, since "2" is typed when "001" was sent and
        /// "1" otherwise.
        /// </summary>
        [Fact]
        public void Log_AddsNumberedRowsMarkingRightAndWrongCopies()
        {
            using (App app = new App())
            {
                app.Click("CQmToolStripMenuItem");
                string call = app.Contact();
                app.Enter("textBox3", app.Get<string>("rxNum_1_Str"));
                app.Contact();
                string sent = app.Get<string>("rxNum_1_Str");
                app.Enter("textBox3", sent == "001" ? "2" : "1");

                // Columns as checked: 0 our serial, 2 the call, 3 the report, 4 the station's
                // serial, and 5 either "+" for a right copy or the typed serial padded to three
                // digits. A wrong copy also gives the row a different background.
                ListView log = app.Get<ListView>("listView");
                Assert.Equal(2, log.Items.Count);
                Assert.Equal(new[] { "001", call, "599", "+" }, new[] { 0, 2, 3, 5 }.Select(i => log.Items[0].SubItems[i].Text));
                Assert.Equal(new[] { "002", sent, sent == "001" ? "002" : "001" }, new[] { 0, 4, 5 }.Select(i => log.Items[1].SubItems[i].Text));
                Assert.NotEqual(log.Items[0].BackColor, log.Items[1].BackColor);
                // txNum_1 starts at 1 and goes up once per logged row, so two rows leave 3.
                Assert.Equal(3, app.Get<int>("txNum_1"));
            }
        }

        /// <summary>
        /// After a logged contact, F1 must put the active background back on the call box and take
        /// it off textBox3.
        /// </summary>
        [Fact]
        public void CQ_AfterLoggedContactPutsCursorInCallsignBox()
        {
            using (App app = new App())
            {
                app.Click("CQmToolStripMenuItem");
                app.Contact();
                app.Enter("textBox3", "1");
                app.Key(Keys.F1);
                Assert.True(app.Active("textBoxCall"));
                Assert.False(app.Active("textBox3"));
            }
        }

        /// <summary>
        /// F5, F10 and Enter on an empty textBox3 must each replace rxThread with a new thread, so
        /// the station keys again, and none of them may add a log row. F10 keys rxExchange only,
        /// while F5 goes through rx.
        /// </summary>
        [Fact]
        public void Repeat_F5F10AndEmptyExchangeEnterKeyTheStationAgain()
        {
            using (App app = new App())
            {
                app.Click("CQmToolStripMenuItem");
                app.Contact();
                foreach (Action repeat in new Action[] { () => app.Key(Keys.F5), () => app.Key(Keys.F10), () => app.Press("textBox3", '\r') })
                {
                    Thread before = app.Get<Thread>("rxThread");
                    repeat();
                    Assert.NotSame(before, app.Get<Thread>("rxThread"));
                    // Each repeat's keying is waited out, so the next repeat is compared against a
                    // thread that has already finished.
                    app.Wait();
                }
                Assert.Empty(app.Get<ListView>("listView").Items);
            }
        }

        /// <summary>
        /// At the level picked by нвичокToolStripMenuItem, F12 right after F1 must show rxCall on
        /// lblHelp. No Wait is needed, because CQ draws rxCall on the UI thread before it starts
        /// txThread.
        /// </summary>
        [Fact]
        public void Hint_F12ShowsTheCallOnANoviceLabel()
        {
            using (App app = new App())
            {
                app.Click("нвичокToolStripMenuItem");
                app.Key(Keys.F1);
                app.Key(Keys.F12);
                Assert.Equal(app.Get<string>("rxCall"), app.Text("lblHelp"));
                Assert.True(app.Get<Label>("lblHelp").Visible);
            }
        }

        /// <summary>
        /// This level sets rxWPM_Max 60, rxWPM_Min 90 and txWPM 70, and the drawn rxWPM must then
        /// fall in 60 to 89. Since these numbers are dot lengths in ms, higher means slower keying.
        /// </summary>
        [Fact]
        public void Levels_MenuAndCtrlUpSetSpeeds()
        {
            using (App app = new App())
            {
                app.Click("нвичокToolStripMenuItem");
                Assert.Equal(new[] { 60, 90, 70 }, new[] { "rxWPM_Max", "rxWPM_Min", "txWPM" }.Select(app.Get<int>));
                app.Key(Keys.F1);
                Assert.InRange(app.Get<int>("rxWPM"), 60, 89);

                // From the amateur level, Ctrl+Up steps through the levels and wraps around. Our
                // dot length becomes 35, then 70, then 40, so the third press returns to the
                // amateur level.
                app.Click("любительToolStripMenuItem");
                Assert.Equal("Любитель", app.Text("lbl_Lev"));
                string[] cycle = { "Спортсмен", "Новичок", "Любитель" };
                int[] speeds = { 35, 70, 40 };
                for (int i = 0; i < 3; i++)
                {
                    app.Key(Keys.Control | Keys.Up);
                    Assert.Equal(cycle[i], app.Text("lbl_Lev"));
                    Assert.Equal(speeds[i], app.Get<int>("txWPM"));
                }
            }
        }

        /// <summary>
        /// Each menu item must set mode, the title label, the fifth column's header and the book,
        /// and it must restart the log.
        /// </summary>
        [Fact]
        public void Modes_EachLoadsItsBookAndRestartsTheLog()
        {
            var modes = new[]
            {
                new { item = "европаToolStripMenuItem", mode = 1, file = "Europe", title = "Разминка", column = "RST" },
                new { item = "весьМирToolStripMenuItem", mode = 1, file = "All", title = "Разминка", column = "RST" },
                new { item = "россияToolStripMenuItem", mode = 1, file = "Russia", title = "Разминка", column = "RST" },
                new { item = "CQmToolStripMenuItem", mode = 2, file = "All", title = "CQ - M", column = "Num" },
                new { item = "rDXCToolStripMenuItem", mode = 3, file = "rdxc", title = "R-DX-C", column = "Num" },
                new { item = "россияToolStripMenuItem1", mode = 4, file = "rdacru", title = "RDA-C", column = "Num" },
                new { item = "весьМирToolStripMenuItem1", mode = 4, file = "rdacall", title = "RDA-C", column = "Num" },
                new { item = "rAEMToolStripMenuItem", mode = 5, file = "raem", title = "RAEM", column = "UBN" },
                new { item = "rFCupToolStripMenuItem", mode = 6, file = "rfc", title = "Кубок РФ", column = "UBN" },
                new { item = "eURASIAHFCHAMPToolStripMenuItem", mode = 7, file = "euasc", title = "EurAsia HF", column = "LOC" },
            };
            using (App app = new App())
            {
                foreach (var m in modes)
                {
                    // A dummy row and txNum_1 set to 9 before each click make the clearing and the
                    // reset to 1 visible on every pass. This holds even when the item picks the
                    // mode already in use, as the third warm-up item does at startup.
                    app.Get<ListView>("listView").Items.Add("009");
                    app.Set("txNum_1", 9);
                    app.Click(m.item);
                    Assert.Equal(m.mode, app.Get<int>("mode"));
                    Assert.Equal(m.title, app.Text("lbl_R"));
                    Assert.Equal(m.column, app.Get<ColumnHeader>("columnHeader5").Text);
                    Assert.Equal(File.ReadAllLines("Data/" + m.file), app.Get<List<string[]>>("callBook").Select(row => row[0]));
                    Assert.Empty(app.Get<ListView>("listView").Items);
                    Assert.Equal(1, app.Get<int>("txNum_1"));
                }
            }
        }

        /// <summary>
        /// Each settings box commits on Enter. An accepted value enables its checkbox, becomes the
        /// checkbox text and fills the field; a rejected one disables the checkbox and sets the
        /// field to null. Values tried: call empty or R3A, QTH and locator 5 or 6 characters, RDA 3
        /// or 4.
        /// </summary>
        [Fact]
        public void Settings_EnterCommitsRightLengthsAndTicksGoIntoExchange()
        {
            using (App app = new App())
            {
                var settings = new[]
                {
                    new { box = "toolStripTextBox1", check = "checkBoxCall", field = "myCall", wrong = "", right = "R3A" },
                    new { box = "toolStripTextBox2", check = "checkBoxQTH", field = "myQTH", wrong = "55N37", right = "55N37E" },
                    new { box = "toolStripTextBox3", check = "checkBoxLoc", field = "myLoc", wrong = "KO85U", right = "KO85UR" },
                    new { box = "toolStripTextBox4", check = "checkBoxRDA", field = "myRDA", wrong = "MA0", right = "MA01" },
                };
                foreach (var s in settings)
                {
                    app.Enter(s.box, s.right);
                    Assert.True(app.Get<CheckBox>(s.check).Enabled);
                    Assert.Equal(s.right, app.Text(s.check));
                    Assert.Equal(s.right, app.Get<string>(s.field));
                    app.Enter(s.box, s.wrong);
                    Assert.False(app.Get<CheckBox>(s.check).Enabled);
                    Assert.Null(app.Get<string>(s.field));
                }

                // With MA01 committed, mode 4 chosen and checkBoxRDA ticked, txExchange takes its
                // txNum_2_Fix branch, so committing the RDA must also reach txNum_2_Fix.
                app.Enter("toolStripTextBox4", "MA01");
                app.Click("россияToolStripMenuItem1");
                app.Get<CheckBox>("checkBoxRDA").Checked = true;
                Assert.Equal("5NN MA01", app.Call("txExchange"));
            }
        }

        /// <summary>
        /// Of "a7/\b-.", the letter, digit, slash and backspace pass, while '-' and '.' are
        /// swallowed. This holds both in the call box and in the menu's call box, whose keys go to
        /// its inner TextBox.
        /// </summary>
        [Fact]
        public void Typing_OnlyCallCharactersPassAndSpaceMovesOn()
        {
            using (App app = new App())
            {
                foreach (string box in new[] { "textBoxCall", "toolStripTextBox1" })
                {
                    Control control = box == "textBoxCall" ? app.Get<Control>(box) : app.Get<ToolStripTextBox>(box).TextBox;
                    Assert.Equal(new[] { false, false, false, false, true, true },
                        "a7/\b-.".Select(c => app.Press(control, c)));
                }

                // Space moves on instead of typing. In RAEM mode (5) it cycles from the call box
                // to textBox2, textBox3 and back; in CQ-M mode (2) it jumps straight to textBox3,
                // the same box check focuses for that mode.
                app.Click("rAEMToolStripMenuItem");
                Assert.True(app.Press("textBoxCall", ' '));
                Assert.True(app.Active("textBox2"));
                app.Press("textBox2", ' ');
                Assert.True(app.Active("textBox3"));
                app.Press("textBox3", ' ');
                Assert.True(app.Active("textBoxCall"));

                app.Click("CQmToolStripMenuItem");
                app.Press("textBoxCall", ' ');
                Assert.True(app.Active("textBox3"));
            }
        }

        /// <summary>
        /// Noise entry 2 must load Data/low.wav with loop on. F1 must start playback, sending a
        /// call with Enter must stop it, and with entry 0 F1 starts nothing.
        /// </summary>
        [Fact]
        public void Noise_LoadsALoopThatPlaysWhileListeningAndEnterStops()
        {
            using (App app = new App())
            {
                AxWMPLib.AxWindowsMediaPlayer player = app.Get<AxWMPLib.AxWindowsMediaPlayer>("axWindowsMediaPlayer1");
                // sound is the player controls' private SoundPlayer; it is null while nothing
                // plays, because stop clears it.
                Func<object> sound = () => App.Field(player.Ctlcontrols, "sound");

                app.Get<ComboBox>("comboBoxNoise").SelectedIndex = 2;
                Assert.Equal("Data/low.wav", player.URL);
                Assert.True((bool)App.Field(player.settings, "loop"));
                app.Key(Keys.F1);
                Assert.NotNull(sound());
                app.Wait();
                app.Enter("textBoxCall", "R3A");
                Assert.Null(sound());
                // Waiting lets the keying of the sent call end before the noise entry is changed.
                app.Wait();

                app.Get<ComboBox>("comboBoxNoise").SelectedIndex = 0;
                app.Key(Keys.F1);
                Assert.Null(sound());
            }
        }

        /// <summary>
        /// Picking "850" in comboBoxTone must set our pitch txFreq at once.
        /// </summary>
        [Fact]
        public void Tone_SetsOurPitch()
        {
            using (App app = new App())
            {
                app.Get<ComboBox>("comboBoxTone").SelectedItem = "850";
                Assert.Equal(850, app.Get<int>("txFreq"));
            }
        }

        /// <summary>
        /// The dialog is modal, so Click returns only after it closes. A timer on the UI thread
        /// ticks inside the modal loop, finds the dialog, keeps its controls' texts and presses its
        /// accept button.
        /// </summary>
        [Fact]
        public void About_OpensTheDialogAndOKClosesIt()
        {
            using (App app = new App())
            {
                string shown = null;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    Form about = Application.OpenForms.OfType<abtForm>().FirstOrDefault();
                    // Ticks that come before the dialog has opened are skipped, and the timer
                    // keeps running.
                    if (about == null)
                        return;
                    timer.Stop();
                    shown = string.Join(" ", about.Controls.Cast<Control>().Select(c => c.Text));
                    ((Button)about.AcceptButton).PerformClick();
                };
                timer.Start();
                app.Click("toolStripMenuItem1");
                timer.Dispose();
                Assert.Contains("CW Contest Prelude", shown);
                Assert.Empty(Application.OpenForms.OfType<abtForm>());
            }
        }

        /// <summary>
        /// The exit item must leave the form hidden; Dispose still waits on the threads afterwards.
        /// </summary>
        [Fact]
        public void Exit_ClosesTheProgram()
        {
            using (App app = new App())
            {
                app.Click("выходToolStripMenuItem");
                Assert.False(app.Form.Visible);
            }
        }
    }
}
