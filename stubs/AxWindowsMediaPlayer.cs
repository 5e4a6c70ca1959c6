// Stand-in for Windows Media Player's ActiveX control (AxWMPLib), which only Windows has.
// It holds just the members mainForm calls: a hidden control that plays the WAV file at URL
// with System.Media.SoundPlayer, over and over while loop mode is on.
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
            settings = new PlayerSettings();
        }

        public AxHost.State OcxState { get; set; }

        public string URL { get; set; }

        public PlayerControls Ctlcontrols { get; private set; }

        public PlayerSettings settings { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PlayerControls
    {
        private readonly AxWindowsMediaPlayer player;
        private SoundPlayer sound;

        public PlayerControls(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public void play()
        {
            stop();
            sound = new SoundPlayer(player.URL);
            if (player.settings.loop)
                sound.PlayLooping();
            else
                sound.Play();
        }

        public void stop()
        {
            if (sound != null)
                sound.Stop();
            sound = null;
        }
    }

    public class PlayerSettings
    {
        internal bool loop;

        public void setMode(string mode, bool value)
        {
            if (mode == "loop")
                loop = value;
        }
    }
}
