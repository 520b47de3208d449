using NAudio.Wave;

namespace DSon.Audio.Engine;

/// <summary>
/// Représentation immuable du format audio annonce par un périphérique loopback.
/// </summary>
public readonly record struct AudioFormatSignature(
    int SampleRate,
    int Channels,
    int BitsPerSample,
    WaveFormatEncoding Encoding)
{
    /// <summary>
    /// Keeps only these four fields, so formats that differ in other WaveFormat details compare
    /// equal.
    /// </summary>
    public static AudioFormatSignature FromWaveFormat(WaveFormat format)
    {
        ArgumentNullException.ThrowIfNull(format);
        return new AudioFormatSignature(
            format.SampleRate,
            format.Channels,
            format.BitsPerSample,
            format.Encoding);
    }

    /// <summary>
    /// Indique si DSon sait rediriger ce flux :
    ///   mono      → retour stéréo
    ///   stéréo    → retour stéréo
    ///   surround  → repli stéréo.
    ///
    /// Les formats surround passent par des matrices de repli appropriées.
    /// </summary>
    public bool IsSupported
        => Channels is 1 or 2 or 6 or 8
           && SampleRate > 0
           && BitsPerSample == 32
           && (Encoding is WaveFormatEncoding.IeeeFloat or WaveFormatEncoding.Extensible);

    /// <summary>
    /// Depends only on Channels, not on IsSupported, so a 6-channel 16-bit format still reads as
    /// 5.1. Any count other than 1, 2, 6 or 8 gives the unknown label.
    /// </summary>
    public string ModeDescription => Channels switch
    {
        1 => "mono vers stéréo",
        2 => "copie stéréo directe",
        6 => "5.1 vers stéréo — Standard Lo/Ro",
        8 => "7.1 vers 5.1 puis stéréo — Standard Lo/Ro",
        _ => "format inconnu"
    };
}
