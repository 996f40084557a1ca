// Stand-in for the Spine runtime (Spine, Spine.Unity), which the scripts import; the skeleton
// animations they play go through the game's own Spine_A.
namespace Spine
{
}

namespace Spine.Unity
{
}
