// Stand-in for the FullSerializer plug-in: nothing of it is called, so the namespace alone lets the
// game's using directive stand.
namespace FullSerializer {
}
