/*
 * Keys each entry by its player's Index, so an entry with no player throws on insertion, and two
 * players sharing an index cannot both be added.
 */
using System;

using System.Collections.ObjectModel;

namespace BraraTia.SoundMaker.Preview
{
    public class PreviewPlayerInformationCollectionCafe : KeyedCollection<uint, PreviewPlayerInformationCafe>
    {
        protected override uint GetKeyForItem(PreviewPlayerInformationCafe item)
        {
            if (item.PreviewPlayer == null)
            {
                throw new Exception("unexpected error");
            }
            return item.PreviewPlayer.Index;
        }
    }
}
