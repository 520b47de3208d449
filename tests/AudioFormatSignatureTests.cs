/*
 * Drives AudioFormatSignature.FromWaveFormat with hand-built formats and asserts its support flag
 * and mode text: 48 kHz stereo float is copied directly, 32-bit extensible formats are judged by
 * channel count, 16-bit PCM is refused, and null throws.
 */
using DSon.Audio.Engine;
using NAudio.Wave;
using Xunit;

namespace DSon.Tests;

public class AudioFormatSignatureTests
{
    [Fact]
    public void JugeLeFormatLoopback()
    {
        var signature = AudioFormatSignature.FromWaveFormat(WaveFormat.CreateIeeeFloatWaveFormat(48000, 2));
        Assert.True(signature.IsSupported);
        Assert.Equal("copie stéréo directe", signature.ModeDescription);
    }

    /// <summary>
    /// Each row gives a channel count, the expected support and the mode; 8 channels reach stereo
    /// through 5.1, and 4 channels are refused.
    /// </summary>
    [Theory]
    [InlineData(1, true, "mono vers stéréo")]
    [InlineData(6, true, "5.1 vers stéréo — Standard Lo/Ro")]
    [InlineData(8, true, "7.1 vers 5.1 puis stéréo — Standard Lo/Ro")]
    [InlineData(4, false, "format inconnu")]
    public void ChoisitLeRepliSelonLesCanaux(int channels, bool supported, string mode)
    {
        var signature = AudioFormatSignature.FromWaveFormat(new WaveFormatExtensible(48000, 32, channels));
        Assert.Equal(supported, signature.IsSupported);
        Assert.Equal(mode, signature.ModeDescription);
    }

    [Fact]
    public void RefuseLePcm16Bits()
        => Assert.False(AudioFormatSignature.FromWaveFormat(new WaveFormat(48000, 16, 2)).IsSupported);

    [Fact]
    public void RefuseUnFormatNul()
        => Assert.Throws<ArgumentNullException>(() => AudioFormatSignature.FromWaveFormat(null!));
}
