// Stand-in for Vuforia Engine's Unity behaviours: the AR camera feed is on while both are enabled.
namespace Vuforia
{
    public class VuforiaBehaviour : UnityEngine.MonoBehaviour { }

    public class VideoBackgroundBehaviour : UnityEngine.MonoBehaviour { }
}
