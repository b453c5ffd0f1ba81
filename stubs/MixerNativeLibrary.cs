// Stand-in for MixerNativeLibrary, the outside wrapper of the winmm mixer, which this machine lacks.
// Its microphone lines are the capture endpoints of the CoreAudioApi stand-in, the same hardware as on Windows.
using CoreAudioApi;

namespace MixerNativeLibrary
{
    public static class MicInterface
    {
        public static void MuteOrUnMuteAllMics(bool mute)
        {
            foreach (var device in MMDeviceEnumerator.Devices)
                device.AudioEndpointVolume.Mute = mute;
        }
    }
}
