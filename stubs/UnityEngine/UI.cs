// Stand-in for Unity's UnityEngine.UI namespace, which the Api files import and nothing of which they
// use: a using needs a type in its namespace.
namespace UnityEngine.UI
{
    internal class Placeholder
    {
    }
}
