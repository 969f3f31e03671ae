using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Field values are not checked here; zhanli and id default to 0 and csvids starts null.
/// </summary>
public class PlayerInfo
{
    public int id = 0;
    public string name;
    public int zhanli = 0;
    public List<int> csvids;
    
}

/// <summary>
/// Ranges and round counts are not validated here; visible describes whether the circle is
/// activated.
/// </summary>
public class EquipInfo
{
    public int id;
    public int csvid;   //魔法阵对应的csv id
    public float triggerRange;  //激活范围
    public float effectRange;   //效果范围
    public int lifeRound;   //激活回合数
    public Vector3 position; //位置
    public bool visible;    //激活性
    public int circleType;  //生成圈子的类型
    public string model;    //模型
    public string modelTriggerFx;   //激活范围特效
    public string modelLastedFx;    //破坏特效
    public string troopTriggerFx;   //效果范围特效
    public string troopLastedFx;    //效果激活特效
};
