// Stand-in for the UnityScript/Boo runtime (Boo.Lang.Builtins), written for this game's build.
namespace Boo.Lang.Builtins
{
	/// <summary>
	/// Scripts open this namespace but call nothing in it; a namespace only exists in an
	/// assembly through a type, so this empty one keeps their using directive valid.
	/// </summary>
	internal static class Builtins
	{
	}
}
