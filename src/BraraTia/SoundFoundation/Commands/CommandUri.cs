using System;
using System.Collections.Generic;
using System.Linq;

namespace BraraTia.SoundFoundation.Commands
{
    /// <summary>
    /// A command ID with parameters, written "ID?name=value&amp;name=value".
    /// </summary>
    public class CommandUri
    {
        private CommandUri(string commandId, IDictionary<string, string> parameters)
        {
            this.CommandID = commandId;
            this.Parameters = parameters;
        }

        /// <summary>The ID of the command.</summary>
        public string CommandID { get; private set; }

        /// <summary>The parameters by name.</summary>
        public IDictionary<string, string> Parameters { get; private set; }

        /// <summary>The URI text, used as a command ID.</summary>
        public string Uri
        {
            get
            {
                if (this.Parameters.Count == 0)
                {
                    return this.CommandID;
                }
                return this.CommandID + "?" + string.Join("&", this.Parameters.Select(
                    p => System.Uri.EscapeDataString(p.Key) + "=" + System.Uri.EscapeDataString(p.Value ?? string.Empty)));
            }
        }

        /// <summary>
        /// Creates the URI of a command with parameters.
        /// </summary>
        public static CommandUri Create(string commandId, IEnumerable<KeyValuePair<string, string>> parameters)
        {
            return new CommandUri(commandId, parameters.ToDictionary(p => p.Key, p => p.Value));
        }

        /// <summary>
        /// Reads a command ID that may carry parameters.
        /// </summary>
        public static CommandUri Parse(string uri)
        {
            string[] parts = uri.Split(new[] { '?' }, 2);
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            if (parts.Length == 2)
            {
                foreach (string pair in parts[1].Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] nameValue = pair.Split(new[] { '=' }, 2);
                    parameters[System.Uri.UnescapeDataString(nameValue[0])] =
                        nameValue.Length == 2 ? System.Uri.UnescapeDataString(nameValue[1]) : string.Empty;
                }
            }
            return new CommandUri(parts[0], parameters);
        }
    }
}
