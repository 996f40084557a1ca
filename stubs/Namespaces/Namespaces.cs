// Stand-in for outside namespaces that the scripts import without using any of their types:
// Unity Ads (UnityEngine.Advertisements), Unity's serialization attributes
// (UnityEngine.Serialization) and the Fan library (Fan).
namespace UnityEngine.Advertisements
{
}

namespace UnityEngine.Serialization
{
}

namespace Fan
{
}
