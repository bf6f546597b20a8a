// Stand-in for Unity (not Unity): namespaces that the scripts import and take nothing from. This file is compiled
// into the game's own assembly, as an empty namespace exists only inside the assembly that declares it.
namespace UnityEngine.Audio
{
}

namespace UnityEngine.UIElements
{
}

namespace UnityEngine.SocialPlatforms
{
}
