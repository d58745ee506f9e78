/*
 * Exposes this class's command set through the same ObjectFinder reflection lookup as
 * PreviewCafeCommands, though no Command members are declared here.
 */
using System.Collections.Generic;
using System.Reflection;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Core.Reflection;

namespace BraraTia.SoundMaker.Commands
{
    public static class SndEditCafeCommands
    {
        public static IEnumerable<Command> Commands
        {
            get
            {
                return ObjectFinder.FindStaticValues<Command>(typeof(SndEditCafeCommands),
                    BindingFlags.GetProperty | BindingFlags.GetField);
            }
        }
    }
}
