// Stand-in for PureMVC: the game's scripts only name the namespace (using PureMVC.Patterns;), and a
// namespace exists in an assembly only through a type in it.
namespace PureMVC.Patterns
{
    internal class Namespace { }
}
