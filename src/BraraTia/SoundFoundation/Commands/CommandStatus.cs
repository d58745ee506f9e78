using System;

namespace BraraTia.SoundFoundation.Commands
{
    /// <summary>
    /// The state of a command. Visible implies Supported, and Enabled implies Visible.
    /// </summary>
    [Flags]
    public enum CommandStatus
    {
        /// <summary>No target handles the command.</summary>
        NotSupported = 0,

        /// <summary>Same as <see cref="NotSupported"/>.</summary>
        None = NotSupported,

        /// <summary>A target handles the command.</summary>
        Supported = 0x01,

        /// <summary>The command is shown.</summary>
        Visible = 0x02 | Supported,

        /// <summary>The command can run.</summary>
        Enabled = 0x04 | Visible,

        /// <summary>The command is handled but not shown.</summary>
        Hidden = Supported,

        /// <summary>The command is shown but cannot run.</summary>
        Disabled = Visible,
    }

    /// <summary>
    /// Tests of a <see cref="CommandStatus"/>.
    /// </summary>
    public static class CommandStatusEx
    {
        /// <summary>Whether a target handles the command.</summary>
        public static bool IsSupported(this CommandStatus status)
        {
            return (status & CommandStatus.Supported) != 0;
        }

        /// <summary>Whether the command is shown.</summary>
        public static bool IsVisible(this CommandStatus status)
        {
            return (status & (CommandStatus.Visible & ~CommandStatus.Supported)) != 0;
        }

        /// <summary>Whether the command can run.</summary>
        public static bool IsEnabled(this CommandStatus status)
        {
            return (status & (CommandStatus.Enabled & ~CommandStatus.Visible)) != 0;
        }
    }
}
