// Stand-in for NGUI 2.x UIFilledSprite: a sprite shown in part by its fillAmount; here it is a UISprite.
public class UIFilledSprite : UISprite
{
}
