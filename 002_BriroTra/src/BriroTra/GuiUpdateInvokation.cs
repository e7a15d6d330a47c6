/*
 * Abstract base for callbacks that take an image path, sequence number, well-tile and LED-channel
 * description; the protected delegate has that same signature.
 */
namespace BriroTra
{
    using System.Windows.Forms;

    abstract class GuiUpdateInvokation
    {
        protected delegate void alertGuiDelegate(string imagePath, int sequenceNumber, string wellTileDescription, string ledChannelDescription);

        abstract public void invokableFunction(string imagePath, int sequenceNumber, string wellTileDescription, string ledChannelDescription);
    }
}
