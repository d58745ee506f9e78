// Namespaces that files import but that hold none of the types they use.

namespace BraraTia.SoundMaker.Framework.UseCase
{
}

namespace BraraTia.SoundMaker.Presentation
{
}

namespace BraraTia.SoundMaker.Proxies
{
}

namespace BraraTia.SoundMaker.FileFormats.SoundArchive
{
}
