/// <summary>
/// Three adventure sizes numbered 1 to 3, AST_Small through AST_Big.
/// </summary>
public enum EAdventureSizeTpye
{
    AST_Small = 1,
    AST_Medium,
    AST_Big,
}
