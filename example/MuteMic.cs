#:project ../src/WindowsMicrophoneMuteLibrary.csproj
// Each argument names one active capture endpoint of the machine, put into the Core Audio stand-in.
using CoreAudioApi;
using WindowsMicrophoneMuteLibrary;

foreach (var name in args)
    MMDeviceEnumerator.Devices.Add(new MMDevice(name));

var micMute = new WindowsMicMute();
micMute.MuteMic();
Print("MuteMic");
micMute.UnMuteMic();
Print("UnMuteMic");

void Print(string step)
{
    foreach (var device in MMDeviceEnumerator.Devices)
        Console.WriteLine($"{step}: {device.FriendlyName} muted={device.AudioEndpointVolume.Mute}");
}
