/// <summary>
/// Scenes named by their role.
/// </summary>
public static class Scene
{
    public const ELevel SCENE_LOGIN = ELevel.LVL_Start;
}
