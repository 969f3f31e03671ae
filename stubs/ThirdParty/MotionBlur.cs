// Stand-in for the MotionBlur image effect of the engine's standard assets, as GuildBattleLevel
// uses it: a camera component with the shader it blurs with, switched on and off through
// enabled. The stand-in draws nothing.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
    public Shader shader;
}
