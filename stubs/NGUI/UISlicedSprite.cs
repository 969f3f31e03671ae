// Stand-in for NGUI 2.x UISlicedSprite: a sprite stretched by its borders; here it is a UISprite.
public class UISlicedSprite : UISprite
{
}
