// Stand-in for DOTween (DG.Tweening): the game's files import DG.Tweening.Core and
// DG.Tweening.Plugins.Options without naming a type from them; these placeholders let the usings compile.
namespace DG.Tweening.Core
{
    internal static class Placeholder
    {
    }
}

namespace DG.Tweening.Plugins.Options
{
    internal static class Placeholder
    {
    }
}
