/*
 * Static helpers for the city scene. InitialiseNpc, called when City wakes, fills a
 * name-to-GameObject table from objects tagged NPC, and DeinitialiseNpc only lowers the ready
 * flag. GetNpcGo turns a numeric id into one of those names, using a separate table when the SDK
 * language is Japanese. The position helpers build on it to place a point in front of an NPC, turn
 * a transform toward one or find one near a point. GetMovingMap builds and caches, once, a map
 * from map id to move-position ids read from CSVMovePosition.
 */
using UnityEngine;
using System.Collections.Generic;

public class CityHelper
{

    private CityHelper(){}

    /// <summary>
    /// Built on the first GetMovingMap call and returned as is afterwards.
    /// </summary>
    static Dictionary<int, List<int>> m_dictCSVMap;
    static Dictionary<string, GameObject> m_kNpcGo = new Dictionary<string, GameObject>();
    public static readonly float m_fValidDestinaionDistance = 0.1f;
    /// <summary>
    /// Serves as the radius for GetNearbyNPC and, minus 0.1, as the upper bound of the random
    /// distance around an NPC.
    /// </summary>
    public static readonly float m_fValidNpcInteractDistance = 1.8f;
    static bool m_bNpcInitialized = false;


    public static void InitialiseNpc()
    {
        GameObject[] kGos = GameObject.FindGameObjectsWithTag("NPC");
        m_kNpcGo.Clear();

        for (int i = 0; i < kGos.Length; ++i)
        {
            // Dictionary.Add throws if two NPC-tagged objects share a name.
            m_kNpcGo.Add(kGos[i].name, kGos[i]);
        }

        m_bNpcInitialized = true;
    }

    public static void DeinitialiseNpc()
    {
        // The table keeps its entries; of the shown helpers only GetNearbyNPC checks this flag.
        m_bNpcInitialized = false;
    }

    public static bool HasInitializedNpc()
    {
        return m_bNpcInitialized;
    }

    static Vector3 GetRandomPositionFromPoint(Vector3 pointPos, Vector3 orientation, float angle, float radius)
    {
        // Negative angle setting is processed as positive
        if (angle < 0)
        {
            angle *= -1;
        }

        // An random angle
        float nRandomAngle = Random.Range(-angle / 2, angle / 2);

        // An random distance
        float nRandomDistance = Random.Range(0.7f, CityHelper.m_fValidNpcInteractDistance - 0.1f);


        // Get the final position;
        Vector3 kDestination = new Vector3(0,0,0);

        // Drops the vertical part so the bearing is measured in the XZ plane.
        Vector2 kOrientation = new Vector2(orientation.x, orientation.z);
        // Vector2.Angle is unsigned, 0 to 180, so a negative y mirrors it into a full bearing:
        // facing (0, 0, -1) gives 90, then 270.
        float angleFromXAxis = Vector2.Angle(Vector2.right, kOrientation);
        if (kOrientation.y < 0)
        {
            angleFromXAxis = 360 - angleFromXAxis;
        }

        // With angle 180 from GetRandomPositionAroundNpc the offset stays within ±90 degrees, so
        // the point lands in the half facing the orientation, 0.7 to 1.7 units away.
        float nRadAngle = (angleFromXAxis + nRandomAngle) * Mathf.Deg2Rad;

        // Mathf.Sin and Mathf.Cos take radians, so the degree bearing is converted above.
        kDestination.x = pointPos.x + nRandomDistance * Mathf.Cos(nRadAngle);
        kDestination.z = pointPos.z + nRandomDistance * Mathf.Sin(nRadAngle);

        return kDestination;

    }

    public static void GetRandomPositionAroundNpc(int npcId, out Vector3 dest)
    {
        GameObject kNpcGo = GetNpcGo(npcId);
        // The id must resolve through GetNpcGo; a null result throws when its transform is read.
        Vector3 orientationY = kNpcGo.transform.localToWorldMatrix.MultiplyVector(Vector3.forward);
        dest = GetRandomPositionFromPoint(kNpcGo.transform.position, orientationY, 180, 1.0f);
    }


    public static bool GetNpcPosition(int npcId, ref Vector3 pos)
    {
        GameObject npcGo = GetNpcGo(npcId);

        if (npcGo != null)
        {
            pos = npcGo.transform.position;
            return true;
        }

        return false;
    }

    public static float GetHorizontalDistance(Vector3 from, Vector3 to)
    {
        // Example: (0, 5, 0) to (3, 0, 4) gives 5, since height is ignored.
        Vector3 delt = from - to;
        delt.y = 0f;
        return delt.magnitude;
    }

    public static GameObject GetNpcGo(int id)
    {
        GameObject kGo = null;
        string kGoName = string.Empty;
        if (Singleton<SdkInterface>.Instance().Data.Language != RegionLanguage.CR_Japanese)
        {
            // Only the last decimal digit of the id picks the name, so 11 and 21 both map to case
            // 1. A negative id gives a negative remainder and falls to default.
            switch (id % 10)
            {
            case 1:
                {
                    kGoName = "hanxiandi_prefab";
                    break;
                }
            case 2:
                {
                    kGoName = "zhangrang_prefab";

                    break;
                }
            case 3:
                {
                    kGoName = "hetui_prefab";

                    break;
                }
            case 4:
                {
                    kGoName = "wangweifeng_prefab";

                    break;
                }
            case 5:
                {
                    kGoName = "wangyuyan_prefab";

                    break;
                }
            case 6:
                {
                    kGoName = "PortalFx";

                    break;
                }
            case 7:
                {
                    kGoName = "robot_prefab";
                    break;
                }
            default:
                {
                    Debug.LogError(string.Format("{0} absence", id));
                    break;
                }
            }
        }
        else
        {
            // The Japanese table has eight entries, so several names sit on different digits than
            // in the table above.
            switch (id % 10)
            {
                case 1:
                {
                    kGoName = "hanxiandi_prefab";
                    break;
                }
                case 2:
                {
                    kGoName = "zhangrang_prefab";

                    break;
                }
                case 3:
                {
                    kGoName = "zhangrang2_prefab";

                    break;
                }
                case 4:
                {
                    kGoName = "hetui_prefab";

                    break;
                }
                case 5:
                {
                    kGoName = "wangyuyan_prefab";

                    break;
                }
                case 6:
                {
                    kGoName = "wangweifeng_prefab";

                    break;
                }
                case 7:
                {
                    kGoName = "PortalFx";

                    break;
                }
                case 8:
                {
                    kGoName = "robot_prefab";

                    break;
                }
                default:
                {
                    Debug.LogError(string.Format("{0} absence", id));
                    break;
                }
            }
        }


        // Leaves kGo null when no registered NPC has that name.
        m_kNpcGo.TryGetValue(kGoName, out kGo);

        return kGo;
    }

    public static void AdjustPlayerOrientationToNpc(Transform tran, int npcId)
    {
        GameObject npcGo = GetNpcGo(npcId);
        if (npcGo == null)
        {
            Debug.LogError(string.Format("doesn't get npc {0}", npcId));
            return;
        }
        Vector3 delt = npcGo.transform.position - tran.position;
        Vector2 vec = new Vector2(delt.x, delt.z);
        // The angle is measured from world +Z, since Vector2.up stands for the z axis here.
        float angle = Vector2.Angle(Vector2.up, vec);
        // The cross-product sign is negative when the NPC lies toward +X, and the two 360
        // subtractions then cancel. Example: vec (1, 0) gives 90, 270, then 90, facing +X; vec
        // (-1, 0) gives 90, then 270, facing -X.
        if (Vector2.up.x * vec.y - Vector2.up.y * vec.x < 0)
        {
            angle = 360 - angle;
        }
        angle = 360 - angle;
        tran.localEulerAngles = new Vector3(tran.localEulerAngles.x, angle, tran.localEulerAngles.z);
    }

    public static void GetNearbyNPC(Vector3 dest, ref int npcId)
    {
        // npcId is left unchanged when the table isn't ready or no NPC is in range.
        if (m_bNpcInitialized)
        {
            // The first NPC in dictionary order within 1.8 units horizontally wins. The method
            // returns even if that object has no CP_ConversationNpc.
            foreach (var key in m_kNpcGo)
            {
                Vector3 posToNpc = key.Value.transform.position;
                float dist = Vector2.Distance(new Vector2(dest.x, dest.z), new Vector2(posToNpc.x, posToNpc.z));
                if (dist < CityHelper.m_fValidNpcInteractDistance)
                {
                    CP_ConversationNpc npc = key.Value.GetComponent<CP_ConversationNpc>();
                    if(npc != null)
                    {
                        npcId = key.Value.GetComponent<CP_ConversationNpc>().m_nNpcId;
                    }
                    
                    return;
                }
            }
        }
    }

    public static Dictionary<int, List<int>> GetMovingMap()
    {
        if (m_dictCSVMap == null)
        {
            m_dictCSVMap = new Dictionary<int, List<int>>();
            int iIndex = 1;
            // Ids are read from 1 upward, and reading stops at the first missing id.
            while (true)
            {
                CSVMovePosition.Item item = CSVMovePosition.Instance().GetItem(iIndex++);
                if (item == null)
                {
                    break;
                }
                else
                {
                    if (!m_dictCSVMap.ContainsKey(item.iMapID))
                    {
                        m_dictCSVMap.Add(item.iMapID, new List<int>());
                    }
                    if (!m_dictCSVMap[item.iMapID].Contains(item.id))
                    {
                        m_dictCSVMap[item.iMapID].Add(item.id);
                    }
                }
            }
        }
        // Callers get the cached instance itself, so changes they make to it persist.
        return m_dictCSVMap;
    }
}
