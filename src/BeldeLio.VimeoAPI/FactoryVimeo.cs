using BeldeLio.VimeoAPI.Videos;

namespace BeldeLio.VimeoAPI
{
    /// <summary>
    /// Every call returns a new instance; the stop flag is shared by all of them.
    /// </summary>
    public class FactoryVimeo
    {
        public static IVideoVimeo CreateVideoVimeo()
        {
            return new VideoVimeo();
        }
    }
}
