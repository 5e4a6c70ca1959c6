using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Threading;

namespace CWContestRunner
{
    public partial class mainForm
    {
        #region Телеграф
        // Частота дискретизации
        const int sampleRate = 22050;

        // Международная азбука Морзе: точка "." и тире "-"
        static readonly Dictionary<char, string> morseCode = new Dictionary<char, string>
        {
            { 'A', ".-" }, { 'B', "-..." }, { 'C', "-.-." }, { 'D', "-.." }, { 'E', "." },
            { 'F', "..-." }, { 'G', "--." }, { 'H', "...." }, { 'I', ".." }, { 'J', ".---" },
            { 'K', "-.-" }, { 'L', ".-.." }, { 'M', "--" }, { 'N', "-." }, { 'O', "---" },
            { 'P', ".--." }, { 'Q', "--.-" }, { 'R', ".-." }, { 'S', "..." }, { 'T', "-" },
            { 'U', "..-" }, { 'V', "...-" }, { 'W', ".--" }, { 'X', "-..-" }, { 'Y', "-.--" },
            { 'Z', "--.." }, { '0', "-----" }, { '1', ".----" }, { '2', "..---" }, { '3', "...--" },
            { '4', "....-" }, { '5', "....." }, { '6', "-...." }, { '7', "--..." }, { '8', "---.." },
            { '9', "----." }, { '/', "-..-." }, { '?', "..--.." }
        };

        /// <summary>
        /// The next station is drawn here on the UI thread. Our CQ is keyed on txThread, and then
        /// the station answers on rxThread.
        /// </summary>
        private void CQ()
        {
            callErr = false;
            qsoErr = false;
            rndCall();
            textBoxCall_Focus();
            airNoise(true);
            string text = cq;
            if (checkBoxCall.Checked)
                text += myCall;
            txThread = new Thread(delegate ()
            {
                txKey(text);
                rx();
            });
            txThread.Start();
        }

        private void cq_Call()
        {
            rxKey(rxCall);
        }

        private void txSymbol(int i)
        {
            txKey(Convert.ToString(textBoxCall.Text[i]));
        }

        /// <summary>
        /// Runs on txThread after our callsign was keyed. A right call brings both exchanges; the
        /// first wrong one a repeat of the station's call, the second flags the contact.
        /// </summary>
        private void check()
        {
            if (txCall == rxCall)
            {
                callErr = false;
                txKey(txExchange());
                rxKey(rxExchange());
                switch (mode)
                {
                    // Разминка: без контрольного номера, следующий Enter записывает связь
                    case 1:
                        qsoErr = true;
                        break;
                    case 5:
                    case 6:
                        textBox2_Focus();
                        break;
                    default:
                        textBox3_Focus();
                        break;
                }
            }
            else if (!callErr)
            {
                callErr = true;
                cq_Call();
            }
            else
            {
                qsoErr = true;
            }
        }

        private void _F5()
        {
            rx();
        }

        private void _F10()
        {
            rxThread = new Thread(delegate ()
            {
                rxKey(rxExchange());
            });
            rxThread.Start();
        }

        // Наш контрольный номер: серийный номер с T вместо 0 и N вместо 9
        private string txExchange()
        {
            string num = num_09(txNum_1);
            switch (mode)
            {
                case 2:
                    return "5NN " + num;
                case 3:
                case 4:
                    return "5NN " + (checkBoxRDA.Checked ? txNum_2_Fix : num);
                case 5:
                    return checkBoxQTH.Checked ? num + " " + txNum_2_Fix : num;
                case 6:
                    return checkBoxLoc.Checked ? num + " " + txNum_2_Fix : num;
                case 7:
                    return checkBoxLoc.Checked ? "5NN " + txNum_2_Fix : "5NN";
                default:
                    return "5NN";
            }
        }

        // Контрольный номер корреспондента
        private string rxExchange()
        {
            switch (mode)
            {
                case 2:
                    return "5NN " + rxNum_1_Str_TN;
                case 3:
                case 4:
                    return "5NN " + (rxNum_1_Num ? rxNum_1_Str_TN : rxNum_1_Str);
                case 5:
                case 6:
                    return rxNum_1_Str_TN + " " + rxNum_2_Str;
                case 7:
                    return "5NN " + rxNum_2_Str;
                default:
                    return "5NN";
            }
        }

        private void txKey(string text)
        {
            key(text, txWPM, txFreq, txVol, txFront);
        }

        private void rxKey(string text)
        {
            key(text, rxWPM, rxFreq, rxVol, rxFront);
        }

        /// <summary>
        /// The calling thread waits while the text sounds.
        /// </summary>
        private void key(string text, int wpm, int freq, short vol, int front)
        {
            using (MemoryStream wav = new MemoryStream(morse(text, wpm, freq, vol, front)))
            using (SoundPlayer player = new SoundPlayer(wav))
                player.PlaySync();
        }

        /// <summary>
        /// Builds a 16-bit mono PCM WAV of the text. wpm is the length of a dot in ms and a dash
        /// lasts three dots. One dot of silence follows each element, three end each character and
        /// seven a word. Each element rises and falls linearly over front ms.
        /// </summary>
        private byte[] morse(string text, int wpm, int freq, short vol, int front)
        {
            int dot = sampleRate * wpm / 1000;
            int rise = Math.Max(1, sampleRate * front / 1000);
            List<short> samples = new List<short>();
            string code;
            foreach (char symbol in text ?? "")
            {
                if (symbol == ' ')
                    samples.AddRange(new short[4 * dot]);
                if (!morseCode.TryGetValue(symbol, out code))
                    continue;
                foreach (char element in code)
                {
                    int length = element == '-' ? 3 * dot : dot;
                    for (int n = 0; n < length; n++)
                    {
                        double level = Math.Min(1.0, Math.Min(n, length - n) / (double)rise);
                        samples.Add((short)(vol * level * Math.Sin(2 * Math.PI * freq * n / sampleRate)));
                    }
                    samples.AddRange(new short[dot]);
                }
                samples.AddRange(new short[2 * dot]);
            }

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write("RIFF".ToCharArray());
            writer.Write(36 + 2 * samples.Count);
            writer.Write("WAVEfmt ".ToCharArray());
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(sampleRate);
            writer.Write(2 * sampleRate);
            writer.Write((short)2);
            writer.Write((short)16);
            writer.Write("data".ToCharArray());
            writer.Write(2 * samples.Count);
            foreach (short sample in samples)
                writer.Write(sample);
            return stream.ToArray();
        }
        #endregion
    }
}
