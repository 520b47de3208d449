/*
 * At startup, shows in Statut the mode AudioFormatSignature picks for the loopback device's
 * format, or a refusal.
 */
using System.Windows;
using DSon.Audio.Engine;
using NAudio.Wave;

namespace DSon
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Disposed when the constructor returns; only its format is read.
            using var capture = new WasapiLoopbackCapture();
            var signature = AudioFormatSignature.FromWaveFormat(capture.WaveFormat);
            Statut.Text = signature.IsSupported
                ? signature.ModeDescription
                : "Format non pris en charge par DSon.";
        }
    }
}
