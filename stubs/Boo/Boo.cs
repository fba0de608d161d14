// Stand-in for Boo.Lang, which Unity ships with a game: JarInitiate names its namespace and uses nothing in it.
namespace Boo
{
}
