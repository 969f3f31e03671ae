/// <summary>
/// Shadow material kinds as the guild battle warriors name them, in the shadow pool's own values.
/// </summary>
public static class EShadowMtlType
{
    public const ShadowPool.ShadowMaterial Texture = ShadowPool.ShadowMaterial.SM_TEXTURE;
}
