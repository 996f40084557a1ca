// Stand-in for the outside namespace Achievements, which ExitManager imports without using any of
// its types.
namespace Achievements
{
}
