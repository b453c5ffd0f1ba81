/*
 * Mutes or unmutes a microphone through one of two paths. WindowsMicMute first builds
 * CoreAudioMicMute and probes it by muting then unmuting; any exception leaves that wrapper null.
 * From then on, MuteMic and UnMuteMic either set the chosen endpoint's Mute flag or call
 * MicInterface.MuteOrUnMuteAllMics instead.
 */
using System;
using CoreAudioApi;


using MixerNativeLibrary;

namespace WindowsMicrophoneMuteLibrary
{
    class CoreAudioMicMute
    {
        MMDevice micDevice = null;

        public CoreAudioMicMute()
        {
            var enumerator = new MMDeviceEnumerator();
            var deviceCollection = enumerator.EnumerateAudioEndPoints(EDataFlow.eCapture, EDeviceState.DEVICE_STATE_ACTIVE);

            for (int i = 0; i < deviceCollection.Count; i++)
            {
                var device = deviceCollection[i];
                // Lowercasing makes "Microphone" or "MICROPHONE" match; if several active capture
                // endpoints match, the last one wins.
                if (device.FriendlyName.ToLower() == "microphone")
                {
                    micDevice = device;
                }
            }

            // Throwing here is what makes WindowsMicMute choose the MicInterface path.
            if (micDevice == null)
                throw new InvalidOperationException("Microphone not found by MicMute Library!");
        }

        public void SetMute(bool mute)
        {
            micDevice.AudioEndpointVolume.Mute = mute;
        }
    }



    public class WindowsMicMute
    {
        CoreAudioMicMute vistaMicMute = null;

        public WindowsMicMute()
        {
            try
            {
                // is it Vista+?
                vistaMicMute = new CoreAudioMicMute();
                // The probe ends unmuted, so the microphone is unmuted after construction whatever
                // its earlier state.
                vistaMicMute.SetMute(true);
                vistaMicMute.SetMute(false);
            }
            catch
            {
                // it is not Vista
                vistaMicMute = null;
            }
        }

        public void MuteMic()
        {
            // use the correct library wrapper
            if (vistaMicMute != null)
            {
                vistaMicMute.SetMute(true);
            }
            else
                MicInterface.MuteOrUnMuteAllMics(true);
        }

        public void UnMuteMic()
        {
            // use the correct library wrapper
            if (vistaMicMute != null)
            {
                vistaMicMute.SetMute(false);
            }
            else
                MicInterface.MuteOrUnMuteAllMics(false);
        }
    }
}
