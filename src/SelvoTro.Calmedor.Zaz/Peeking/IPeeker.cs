/*
 * Declares a previewer that tests a pattern and reads preview info from a stream.
 */
using System.IO;

namespace SelvoTro.Calmedor.Zaz.Peeking
{
    public interface IPeeker
    {
		bool Match(string pattern);
        PreviewInfo Peek(Stream stream);
    }
}
