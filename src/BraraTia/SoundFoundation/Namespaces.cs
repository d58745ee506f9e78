// Namespaces that files import but that hold none of the types they use.

namespace BraraTia.SoundFoundation.Analyzation
{
}

namespace BraraTia.SoundFoundation.Analyzation.Collections
{
}

namespace BraraTia.SoundFoundation.Controllers
{
}

namespace BraraTia.SoundFoundation.Projects.Collections
{
}

namespace BraraTia.SoundFoundation.Forms.Controls
{
}

namespace BraraTia.SoundFoundation.Presentation
{
}

namespace BraraTia.SoundFoundation.Presentation.Resources
{
}

namespace BraraTia.SoundFoundation.Presentation.Forms
{
}

namespace BraraTia.SoundFoundation.Presentation.Forms.Controls
{
}

namespace BraraTia.SoundFoundation.Presentation.Forms.Controls.Commands
{
}

namespace BraraTia.SoundFoundation.Codecs.Midi
{
}

namespace BraraTia.SoundFoundation.Environment
{
}

namespace BraraTia.SoundFoundation.ToolFramework
{
}

namespace BraraTia.SoundFoundation.ToolFramework.IO
{
}
