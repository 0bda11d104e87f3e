// Stand-in for UnityScript.Lang, the UnityScript runtime namespace that many converted scripts import;
// nothing in it is called, so it holds no members.
namespace UnityScript.Lang {
	internal static class Builtins {}
}
