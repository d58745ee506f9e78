// Namespaces that first-commit files import but that hold none of the types they use.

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
