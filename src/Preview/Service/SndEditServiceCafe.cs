/*
 * Builds the base real-time edit service with the given forms-based invoker and adds nothing of
 * its own.
 */
using System.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Preview.Service
{
    public class SndEditServiceCafe : RealtimeEditService
    {
        public SndEditServiceCafe(FormsBasedInvoker invoker) : base(invoker)
        {
        }
    }
}
