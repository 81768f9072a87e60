// Stand-in for PureMVC: the game's config files only say `using PureMVC.Patterns;` and use nothing
// from it, so this file only gives that namespace a place to exist.
namespace PureMVC.Patterns
{
    internal static class Namespace { }
}
