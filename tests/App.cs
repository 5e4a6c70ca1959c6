using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CWContestRunner.Tests
{
    /// <summary>
    /// mainForm as Program builds it, shown, with its private members reached by reflection.
    /// </summary>
    sealed class App : IDisposable
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public readonly mainForm Form = new mainForm();

        public App()
        {
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(mainForm).GetField(field, Members).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(mainForm).GetField(field, Members).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            Type[] types = Array.ConvertAll(args, a => a.GetType());
            return typeof(mainForm).GetMethod(method, Members, null, types, null).Invoke(Form, args);
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        /// <summary>A key as the form's shortcut handling gets it.</summary>
        public void Key(Keys key)
        {
            Message msg = Message.Create(Get<Control>("textBoxCall").Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            object[] args = { msg, key };
            typeof(Form).GetMethod("ProcessCmdKey", Members).Invoke(Form, args);
            Application.DoEvents();
        }

        /// <summary>A typed character, raised on the control; true when the form swallows it.</summary>
        public bool Press(Control box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", Members).Invoke(box, new object[] { e });
            Application.DoEvents();
            return e.Handled;
        }

        public bool Press(string box, char key)
        {
            return Press(Get<Control>(box), key);
        }

        /// <summary>
        /// Types the text into a box and presses Enter there. In a menu's text box Mono turns Enter
        /// into a click on the item.
        /// </summary>
        public void Enter(string box, string text)
        {
            if (box.StartsWith("toolStrip"))
            {
                Get<ToolStripTextBox>(box).Text = text;
                Click(box);
                return;
            }
            Get<Control>(box).Text = text;
            Press(box, '\r');
        }

        public void Click(string menuItem)
        {
            Get<ToolStripItem>(menuItem).PerformClick();
            Application.DoEvents();
        }

        /// <summary>True when the box has the active box's background.</summary>
        public bool Active(string box)
        {
            return Get<Control>(box).BackColor.ToArgb() == System.Drawing.Color.FromArgb(240, 240, 240).ToArgb();
        }

        /// <summary>Waits for the send and receive threads while the UI thread takes their Invokes.</summary>
        public void Wait()
        {
            Stopwatch clock = Stopwatch.StartNew();
            foreach (string name in new[] { "txThread", "rxThread", "txThread", "rxThread" })
            {
                Thread thread;
                while ((thread = Get<Thread>(name)) != null && !thread.Join(5))
                {
                    Application.DoEvents();
                    Assert.True(clock.ElapsedMilliseconds < 30000, "Sound never ended: without a sound card set ALSA_CONFIG_PATH to alsa-null.conf");
                }
            }
            Application.DoEvents();
        }

        /// <summary>CQ, then the station's own callsign sent back.</summary>
        public string Contact()
        {
            Key(Keys.F1);
            Wait();
            string call = Get<string>("rxCall");
            Enter("textBoxCall", call);
            Wait();
            return call;
        }

        public void Dispose()
        {
            Wait();
            Form.Dispose();
        }
    }
}
