/*
 * Drives WindowsMicMute against the in-memory endpoint list. Each test rebuilds the list through
 * Endpoints, calls MuteMic and then UnMuteMic, and checks every endpoint's mute flag after each
 * call. One test expects a single endpoint to change; the other expects all of them to change.
 */
using System.Linq;
using CoreAudioApi;
using Xunit;

namespace WindowsMicrophoneMuteLibrary.Tests
{
    // The endpoints are one static list, so these tests stay in one class and run one after another.
    public class WindowsMicMuteTests
    {
        static MMDevice[] Endpoints(params string[] names)
        {
            // The list is static and shared, so clearing it drops endpoints left by the other
            // test.
            MMDeviceEnumerator.Devices.Clear();
            foreach (var name in names)
                MMDeviceEnumerator.Devices.Add(new MMDevice(name));
            // The array holds the same MMDevice objects as the list, so the tests can index them
            // and still see mute changes.
            return MMDeviceEnumerator.Devices.ToArray();
        }

        [Fact]
        public void MuteAndUnMuteTheLastEndpointNamedMicrophoneOnly()
        {
            var devices = Endpoints("Microphone", "Line In", "MICROPHONE");
            // Pre-muting "Line In" shows it stays muted through both calls: the expected flags go
            // from {false,true,true} to {false,true,false}.
            devices[1].AudioEndpointVolume.Mute = true;
            var micMute = new WindowsMicMute();

            micMute.MuteMic();
            Assert.Equal(new[] { false, true, true }, devices.Select(d => d.AudioEndpointVolume.Mute));
            micMute.UnMuteMic();
            Assert.Equal(new[] { false, true, false }, devices.Select(d => d.AudioEndpointVolume.Mute));
        }

        [Fact]
        public void WithNoEndpointNamedMicrophoneTheMixerMutesAndUnMutesAll()
        {
            var devices = Endpoints("Headset Mic", "USB Microphone");
            var micMute = new WindowsMicMute();

            micMute.MuteMic();
            // Every endpoint muting matches what MicInterface.MuteOrUnMuteAllMics does to the
            // whole list.
            Assert.All(devices, d => Assert.True(d.AudioEndpointVolume.Mute));
            micMute.UnMuteMic();
            Assert.All(devices, d => Assert.False(d.AudioEndpointVolume.Mute));
        }
    }
}
