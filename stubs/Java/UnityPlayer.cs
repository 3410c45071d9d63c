// Stand-in for Unity's Java class com.unity3d.player.UnityPlayer, part of the Android player these
// machines lack: it holds the one activity the game runs in.
namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static readonly object currentActivity = new object();
    }
}
