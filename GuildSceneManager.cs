/*
 * Handles mouse clicks in the guild scene. A click is ignored while any full-screen UI is open.
 * Otherwise a raycast from the main camera through the cursor finds a collider, and that object's
 * name decides which UIManager panel opens or whether the scene is left. The three getPick helpers
 * cast the cursor ray against layer 12, layer 9 or a horizontal plane at this object's height.
 * Each helper returns false with zeroed outputs when there is no main camera or no hit.
 */
using UnityEngine;

public class GuildSceneManager : MonoBehaviour
{
    
    
    public GuildSceneManager()
    {

    }

    void Start()
    {


    }

    void OnClick()
    {
        GuildUIControl();
    }

    void GuildUIControl()
    {
        if (Singleton<UIManager>.Instance().AnyFullSceenUIOpen())
        {
            return;
        }
    }

    /// <summary>
    /// Unity calls this when the mouse is pressed over this object's collider, but the object acted
    /// on is chosen by a second raycast.
    /// </summary>
    void OnMouseDown()
    {
        if (Singleton<UIManager>.Instance().AnyFullSceenUIOpen())
        {
            return;
        }

        // The ray has no layer mask or distance limit, so the nearest collider on any layer
        // decides. Names must match exactly, and an unmatched name does nothing.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.gameObject.name == "GuildInfo")
            {
                Singleton<UIManager>.Instance().ShowGuildInfo();
            }
            else if (hit.collider.gameObject.name == "UIGuildTech")
            {
                Singleton<UIManager>.Instance().ShowGuildTech();
            }
            else if (hit.collider.gameObject.name == "GuildShop")
            {

                Singleton<UIManager>.Instance().ShowSMarketUI(eSMarketShopType.STT_GUILD_SHOP);
            }
            else if (hit.collider.gameObject.name == "GuildActivity")
            {
                Singleton<UIManager>.Instance().ShowGuildActivity();
            }
            else if (hit.collider.gameObject.name == "GuildMember")
            {
                Singleton<UIManager>.Instance().ShowGuildMember();
            }
            else if (hit.collider.gameObject.name == "GuildQuit")
            {
                // Leaving the scene resumes the scene background music, stops the guild track and
                // loads the level that SYSInfoSystem reports as the last scene.
                AudioPlayer.Instance().Resume(AUDIO_TYPE.AT_SCENE_BGM);
                AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Guild);
                ELevel elevel = SYSInfoSystem.Instance().GetLastScene();
                Game.Instance().LoadScene(elevel);
            }
        }
    }

    //获取NPC碰撞
    bool getPickByNpc(out Vector3 kPick, out GameObject kNpc)
    {
        // 检测视角是否有问题
        if (Camera.main == null)
        {
            kPick = Vector3.zero;
            kNpc = null;
            return false;
        }

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // 1 << 12 is 4096, a mask that selects only layer 12. Hits farther than 100 units are
        // ignored.
        int LayerMask = (1 << 12);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 100, LayerMask))
        {
            kPick = hit.point;
            kNpc = hit.collider.gameObject;
            return true;
        }

        kPick = Vector3.zero;
        kNpc = null;
        return false;
    }

    //获取捡起的物品, 检测NavMesh的碰撞
    bool getPickByNavMesh(out Vector3 kPick)
    {
        // 检测视角是否有问题
        if (Camera.main == null)
        {
            kPick = Vector3.zero;
            return false;
        }

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // NavMesh Mask
        int LayerMask = 1 << 9;

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 100, LayerMask))
        {
            kPick = hit.point;
            return true;
        }

        kPick = Vector3.zero;
        return false;
    }

    //获取捡起的物物品, 检测平面的碰撞
    bool getPickByPlane(out Vector3 kPick)
    {
        // 检测视角是否有问题
        if (Camera.main == null)
        {
            kPick = Vector3.zero;
            return false;
        }

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        float fDistance;

        // The plane has an upward normal and passes through this object's height, so it is
        // horizontal. Plane.Raycast returns false when the ray is parallel to the plane or points
        // away from it.
        Plane kPlane = new Plane(Vector3.up, new Vector3(0.0f, transform.position.y, 0.0f));
        if (kPlane.Raycast(ray, out fDistance))
        {
            // For example, a ray origin of (0,10,0), direction (0,-1,0) and a transform y of 2
            // give fDistance 8 and a pick point of (0,2,0).
            kPick = ray.origin + ray.direction * fDistance;
            return true;
        }

        kPick = Vector3.zero;
        return false;
    }
}
