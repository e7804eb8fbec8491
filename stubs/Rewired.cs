// Stand-in for the Rewired input plug-in: the player type the input interfaces name; nothing
// calls it.
namespace Rewired
{
	public class Player { }
}
