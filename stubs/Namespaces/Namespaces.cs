// Stand-in for outside namespaces that the scripts import without using any of their types:
// Unity Ads (UnityEngine.Advertisements), Unity's serialization attributes
// (UnityEngine.Serialization), the Fan library (Fan), Foundation's tasks (Foundation.Tasks) and
// UniTask (Cysharp.Threading.Tasks), and the animation clips' (Clips) and settings' (Config)
// namespaces.
namespace UnityEngine.Advertisements
{
}

namespace UnityEngine.Serialization
{
}

namespace Fan
{
}

namespace Foundation.Tasks
{
}

namespace Cysharp.Threading.Tasks
{
}

namespace Clips
{
}

namespace Config
{
}

// Imported by LaolaPlayer without using any of their types: the sound library (Common.Sounds) and
// the story asset's namespaces (pellanix.xys.story, xys.add).
namespace Common.Sounds
{
}

namespace pellanix.xys.story
{
}

namespace xys.add
{
}
