// Stand-in for CoreAudioApi, the outside wrapper of Windows Core Audio, which this machine lacks.
// It holds the machine's active capture endpoints in memory, each with its own mute state; a caller names them.
using System.Collections.Generic;

namespace CoreAudioApi
{
    public enum EDataFlow
    {
        eCapture
    }

    public enum EDeviceState
    {
        DEVICE_STATE_ACTIVE
    }

    public class AudioEndpointVolume
    {
        public bool Mute { get; set; }
    }

    public class MMDevice
    {
        public MMDevice(string friendlyName)
        {
            FriendlyName = friendlyName;
        }

        public string FriendlyName { get; }

        public AudioEndpointVolume AudioEndpointVolume { get; } = new AudioEndpointVolume();
    }

    public class MMDeviceEnumerator
    {
        /// <summary>
        /// The machine's active capture endpoints.
        /// </summary>
        public static List<MMDevice> Devices { get; } = new List<MMDevice>();

        public List<MMDevice> EnumerateAudioEndPoints(EDataFlow dataFlow, EDeviceState state)
        {
            return Devices;
        }
    }
}
