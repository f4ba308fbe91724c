// The game's handlers say `using Network;`; the protocol classes they use are global, so the
// namespace holds nothing of its own.
namespace Network
{
}

namespace Framework.Managers
{
}

namespace GCGame
{
}
