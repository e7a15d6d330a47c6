/*
 * Checks a protocol's LED channel selection against its recording mode before it is used, and
 * warns the user in a message box when the selection does not fit.
 */
using System.Windows.Forms;

namespace BriroTra
{
    class ProtocolConfigurationWarnings
    {
        //======================================================================
        // Test if the number of channels selected matches the protocol file
        // document type. If not, alert the user and return false.
        //
        static public bool testChannelCountForVideo(ProtocolParameters protocolParameters)
        {
            bool isChannelCountOK = true;
            // Only the two video recording modes are checked, and any other mode returns true
            // without counting channels.
            if (ProtocolParameters.RecordingModeOptions.VIDEO_RECORDING_OPTION == protocolParameters.RecordingMode ||
                ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION == protocolParameters.RecordingMode)
            {
                int channelCount = 0;
                channelCount += protocolParameters.f1LedState ? (int)1 : (int)0;
                channelCount += protocolParameters.f2LedState ? (int)1 : (int)0;
                channelCount += protocolParameters.f3LedState ? (int)1 : (int)0;
                channelCount += protocolParameters.whiteLedState ? (int)1 : (int)0;

                // Exactly one LED must be on. With f1 and white both on, channelCount is 2, and
                // with none on it is 0; either case shows the warning and returns false.
                if(1 != channelCount)
                {
                    MessageBox.Show("For video, you may only select one LED channel.", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isChannelCountOK = false;
                }
            }
            return isChannelCountOK;
        }
    }
}
