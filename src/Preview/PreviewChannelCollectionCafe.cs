/*
 * An ordered, mutable list of preview channels with the standard Collection behaviour and nothing
 * added.
 */
using System.Collections.ObjectModel;

namespace BraraTia.SoundMaker.Preview
{
    public class PreviewChannelCollectionCafe : Collection<PreviewChannelCafe>
    {
        #region PreviewChannelCollectionCafe()

        public PreviewChannelCollectionCafe()
        {
        }

        #endregion
    }
}
