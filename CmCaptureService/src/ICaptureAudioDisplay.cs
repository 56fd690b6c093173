/*
 * Declares a single contract exposing one boolean AudioDisplay operation.
 */
namespace CmCaptureService
{
    public interface ICaptureAudioDisplay
    {
        bool AudioDisplay();
    }
}
