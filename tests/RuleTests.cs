/*
 * Checks the rules beneath the user jobs by calling mainForm's private members directly through
 * App. morse output is decoded from its WAV bytes into runs of tone and silence and into envelope
 * samples. txExchange and rxExchange are checked against a table per mode, check is driven through
 * wrong and right calls, and rndCall is fed one-row books. State is set with App.Set rather than
 * typed, so each case fixes the exact inputs the compared strings are built from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CWContestRunner.Tests
{
    /// <summary>The rules that the jobs rest on: keying, exchanges, the callsign check, the log.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Skips the 44-byte header that morse writes (12 bytes of RIFF chunk, 24 of fmt chunk, 8
        /// of data header) and reads the remaining bytes as 16-bit samples.
        /// </summary>
        static short[] Samples(byte[] wav)
        {
            short[] samples = new short[(wav.Length - 44) / 2];
            Buffer.BlockCopy(wav, 44, samples, 0, samples.Length * 2);
            return samples;
        }

        /// <summary>
        /// Lengths of the tones (positive) and silences (negative), in samples. A tone's own zero
        /// crossings are single zero samples; three or more in a row are a gap.
        /// </summary>
        static List<int> Runs(short[] samples)
        {
            List<int> runs = new List<int>();
            int start = 0, zeros = 0;
            // Looping up to Length inclusive gives one extra pass with no sample, which flushes a
            // trailing silence such as the gap after the last character.
            for (int i = 0; i <= samples.Length; i++)
            {
                if (i < samples.Length && samples[i] == 0)
                {
                    zeros++;
                    continue;
                }
                // Example: samples 5,0,7,0,0,0,0,9. The lone 0 is reset by the 7; at the 9 zeros
                // is 4, so a tone run of 3 and a silence of -4 are added, and the next run starts
                // at the 9.
                if (zeros >= 3)
                {
                    // A gap at the very start has no tone before it, so only its negative run is
                    // added.
                    if (i - zeros > start)
                        runs.Add(i - zeros - start);
                    runs.Add(-zeros);
                    start = i;
                }
                zeros = 0;
            }
            return runs;
        }

        [Fact]
        public void Morse_ElementsAndGapsLastTheirDotsInA16BitMonoWav()
        {
            using (App app = new App())
            {
                // Calls morse("ET /", 10 ms dot, 600 Hz, amplitude 10000, 2 ms front). Header
                // offset 20 holds format 1 (PCM), 22 the channel count 1, 24 the sample rate, 34
                // the bits per sample, and 40 the data size, which must cover every byte after the
                // 44-byte header.
                byte[] wav = (byte[])app.Call("morse", "ET /", 10, 600, (short)10000, 2);
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
                Assert.Equal(new short[] { 1, 1 }, new[] { BitConverter.ToInt16(wav, 20), BitConverter.ToInt16(wav, 22) });
                int rate = BitConverter.ToInt32(wav, 24);
                Assert.Equal((short)16, BitConverter.ToInt16(wav, 34));
                Assert.Equal(wav.Length - 44, BitConverter.ToInt32(wav, 40));

                // At 22050 Hz a 10 ms dot is 220 samples.
                int dot = rate * 10 / 1000;
                // E, T and a space, then "/" (-..-.): each element and gap in dots.
                int[] dots = { 1, -3, 3, -7, 3, -1, 1, -1, 1, -1, 3, -1, 1, -3 };
                // E gives one dot of tone, then one dot after the element and two after the
                // character, hence -3. The space adds four more dots, so T is followed by -7, and
                // '/' ends like E with -3.
                List<int> runs = Runs(Samples(wav));
                Assert.Equal(dots.Length, runs.Count);
                // The ±2 tolerance covers edge samples that come out as zero, since both the level
                // and the sine are zero at n = 0, and so merge into the neighbouring gap.
                for (int i = 0; i < dots.Length; i++)
                    Assert.InRange(runs[i], dots[i] * dot - 2, dots[i] * dot + 2);
            }
        }

        [Fact]
        public void Morse_EachElementRisesAndFallsOverFrontAtItsTone()
        {
            using (App app = new App())
            {
                // One T is a 3-dot dash at 20 ms, so 3 × 441 = 1323 samples. The 5 ms front is 110
                // samples (110.25 truncated), the same integer division that morse uses.
                short[] samples = Samples((byte[])app.Call("morse", "T", 20, 500, (short)8000, 5));
                int rate = 22050, rise = rate * 5 / 1000, length = 3 * rate * 20 / 1000;
                // The envelope is min(n, length − n)/rise. Sample n may reach 8000·n/rise, and
                // sample length−1−n, one step further from its end, may reach 8000·(n+1)/rise; the
                // +1 covers rounding.
                for (int n = 0; n < rise; n++)
                {
                    Assert.InRange(Math.Abs((int)samples[n]), 0, 8000 * n / rise + 1);
                    Assert.InRange(Math.Abs((int)samples[length - 1 - n]), 0, 8000 * (n + 1) / rise + 1);
                }
                // Between the fronts the level is 1, so peaks come near 8000. At 500 Hz one period
                // is 44.1 samples, so some sample lands close to a crest.
                short[] middle = samples.Skip(rise).Take(length - 2 * rise).ToArray();
                Assert.InRange(middle.Max(), 7900, 8000);
                // Sign changes count half periods: 1103 middle samples at 500 Hz hold about
                // 2·500·1103/22050 = 50 of them, with ±2 for the ends.
                int crossings = Enumerable.Range(1, middle.Length - 1).Count(i => (middle[i - 1] < 0) != (middle[i] < 0));
                Assert.InRange(crossings, 2 * 500 * middle.Length / rate - 2, 2 * 500 * middle.Length / rate + 2);
            }
        }

        /// <summary>
        /// Inputs are fixed so every expected string can be read off. txNum_1 109 is expected as
        /// "1TN", txNum_2_Fix "KO85" is what a ticked box appends, and rxNum_1_Num picks between
        /// the station's serial "T42" and its plain exchange "MA".
        /// </summary>
        [Fact]
        public void Exchange_EachModeSendsWhatItsContestAsks()
        {
            using (App app = new App())
            {
                app.Set("txNum_1", 109);
                app.Set("txNum_2_Fix", "KO85");
                app.Set("rxNum_1_Str", "MA");
                app.Set("rxNum_1_Str_TN", "T42");
                app.Set("rxNum_2_Str", "55N37E");
                var table = new[]
                {
                    new { mode = 1, rxNum = true, ticked = "", tx = "5NN", rx = "5NN" },
                    new { mode = 2, rxNum = true, ticked = "", tx = "5NN 1TN", rx = "5NN T42" },
                    new { mode = 3, rxNum = true, ticked = "", tx = "5NN 1TN", rx = "5NN T42" },
                    new { mode = 4, rxNum = false, ticked = "checkBoxRDA", tx = "5NN KO85", rx = "5NN MA" },
                    new { mode = 5, rxNum = true, ticked = "", tx = "1TN", rx = "T42 55N37E" },
                    new { mode = 5, rxNum = true, ticked = "checkBoxQTH", tx = "1TN KO85", rx = "T42 55N37E" },
                    new { mode = 6, rxNum = true, ticked = "checkBoxLoc", tx = "1TN KO85", rx = "T42 55N37E" },
                    new { mode = 7, rxNum = true, ticked = "", tx = "5NN", rx = "5NN 55N37E" },
                    new { mode = 7, rxNum = true, ticked = "checkBoxLoc", tx = "5NN KO85", rx = "5NN 55N37E" },
                };
                foreach (var row in table)
                {
                    app.Set("mode", row.mode);
                    app.Set("rxNum_1_Num", row.rxNum);
                    // All three boxes are set on each row, so a tick from an earlier row cannot
                    // reach txExchange.
                    foreach (string box in new[] { "checkBoxRDA", "checkBoxQTH", "checkBoxLoc" })
                        app.Get<CheckBox>(box).Checked = box == row.ticked;
                    Assert.Equal(row.tx, app.Call("txExchange"));
                    Assert.Equal(row.rx, app.Call("rxExchange"));
                }
            }
        }

        /// <summary>
        /// A wrong call first sets callErr and has the station repeat its call; sending the same
        /// wrong call again sets qsoErr.
        /// </summary>
        [Fact]
        public void Check_WrongCallIsRepeatedThenFlaggedAndLoggedOnce()
        {
            using (App app = new App())
            {
                ListView log = app.Get<ListView>("listView");
                app.Key(Keys.F1);
                app.Wait();
                app.Enter("textBoxCall", "X");
                app.Wait();
                Assert.True(app.Get<bool>("callErr"));
                Assert.False(app.Get<bool>("qsoErr"));
                app.Press("textBoxCall", '\r');
                app.Wait();
                Assert.True(app.Get<bool>("qsoErr"));

                // With qsoErr set, Enter logs a single row and clears the call box.
                app.Press("textBoxCall", '\r');
                Assert.Single(log.Items);
                Assert.Equal("", app.Text("textBoxCall"));
                string flagged = app.Get<string>("rxCall");
                // A further Enter on the cleared box must add no row and leave qsoErr false. The
                // logged row's call column must equal rxCall as read after the logging Enter.
                app.Press("textBoxCall", '\r');
                app.Wait();
                Assert.Single(log.Items);
                Assert.NotNull(app.Get<System.Threading.Thread>("rxThread"));
                Assert.False(app.Get<bool>("qsoErr"));
                Assert.Equal(flagged, log.Items[0].SubItems[2].Text);
            }
        }

        /// <summary>
        /// In warm-up mode (1), check sets qsoErr on a right call, so the next Enter logs at once
        /// with no exchange; in mode 6, check focuses textBox2 instead.
        /// </summary>
        [Fact]
        public void Check_RightCallCompletesWarmUpAndOpensTheFirstExchangeBox()
        {
            using (App app = new App())
            {
                app.Contact();
                Assert.True(app.Get<bool>("qsoErr"));
                app.Press("textBoxCall", '\r');
                Assert.Single(app.Get<ListView>("listView").Items);

                app.Click("rFCupToolStripMenuItem");
                app.Contact();
                Assert.True(app.Active("textBox2"));
            }
        }

        /// <summary>
        /// For RAEM rows, columns 3, 4 and 6 are checked. A blank textBox2 logs as NIL beside the
        /// station's serial, and a wrong textBox3 entry is logged as typed.
        /// </summary>
        [Fact]
        public void Log_BlankIsNilAndShortSerialsArePadded()
        {
            using (App app = new App())
            {
                ListView log = app.Get<ListView>("listView");
                app.Click("rAEMToolStripMenuItem");
                app.Contact();
                string serial = app.Get<string>("rxNum_1_Str");
                app.Get<Control>("textBox2").Text = "";
                app.Enter("textBox3", app.Get<string>("rxNum_2_Str"));
                app.Contact();
                // Typing 42 for the serial 042 must count as a right copy "+", so short serial
                // entries are padded before they are compared.
                app.Set("rxNum_1_Str", "042");
                app.Get<Control>("textBox2").Text = "42";
                app.Enter("textBox3", "X");

                Assert.Equal(new[] { serial, "NIL", "+" }, new[] { 3, 4, 6 }.Select(i => log.Items[0].SubItems[i].Text));
                Assert.Equal(new[] { "+", "X" }, new[] { 4, 6 }.Select(i => log.Items[1].SubItems[i].Text));
            }
        }

        /// <summary>
        /// A book row is either a bare call or call;exchange, and rndCall splits it at ';'. In mode
        /// 3 the exchange goes to rxNum_1_Str, in modes 5 and 7 to rxNum_2_Str, and a bare call
        /// leaves rxNum_2_Str empty.
        /// </summary>
        [Fact]
        public void StationRows_SplitIntoCallAndExchange()
        {
            using (App app = new App())
            {
                var rows = new[]
                {
                    new { mode = 3, row = "RA3AAA;MA", field = "rxNum_1_Str", exchange = "MA" },
                    new { mode = 5, row = "RA3AAA;55N37E", field = "rxNum_2_Str", exchange = "55N37E" },
                    new { mode = 7, row = "RA3AAA;KO85UR", field = "rxNum_2_Str", exchange = "KO85UR" },
                    new { mode = 3, row = "DL1ABC", field = "rxNum_2_Str", exchange = "" },
                };
                foreach (var r in rows)
                {
                    app.Set("mode", r.mode);
                    // A one-row book makes rndCall's draw certain.
                    app.Set("callBook", new List<string[]> { new[] { r.row } });
                    app.Set("stringFile", 1);
                    app.Call("rndCall");
                    Assert.Equal(r.row.Split(';')[0], app.Get<string>("rxCall"));
                    Assert.Equal(r.exchange, app.Get<string>(r.field));
                }
                // A bare call sends a generated serial, padded to three digits and cut to T and N.
                Assert.True(app.Get<bool>("rxNum_1_Num"));
                string serial = app.Get<string>("rxNum_1_Str");
                Assert.Equal(app.Get<int>("rxNum_1").ToString().PadLeft(3, '0'), serial);
                Assert.Equal(serial.Replace('0', 'T').Replace('9', 'N'), app.Get<string>("rxNum_1_Str_TN"));
            }
        }
    }
}
