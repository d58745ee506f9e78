/*
 * Holds SeqVariableContainerCafe items keyed by their ID; adding a second item with an existing ID
 * throws ArgumentException.
 */
using System.Collections.ObjectModel;

using BraraTia.SoundRuntime;

namespace BraraTia.SoundMaker.Preview
{
    public class SeqVariableContainerCollectionCafe : KeyedCollection<SeqVariableContainerIDCafe, SeqVariableContainerCafe>
    {
        protected override SeqVariableContainerIDCafe GetKeyForItem(SeqVariableContainerCafe item)
        {
            return item.ID;
        }
    }
}
