/*
 * Parses a string of '|'-separated groups of space-separated integers into a list of three-integer
 * records and hands that list out. Records pile up across SetData calls, because only the
 * constructor clears the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 数据3元列表（使用解析剧情技能）
/// </summary>
public class CInt3ParamList
{
    public List<SParamData3> m_kParamList = new List<SParamData3>();

    /// <summary>
    /// 清除函数
    /// </summary>
    public CInt3ParamList()
    {
        Clear();
    }

    /// <summary>
    /// 清除函数
    /// </summary>
    void Clear()
    {
        m_kParamList.Clear();
    }

    /// <summary>
    /// 设置内容
    /// </summary>
    public bool SetData(string rStrParam)
    {
        // An empty string or a single space counts as no data: the list is left unchanged and true
        // is returned.
        if (rStrParam == string.Empty || rStrParam == " ")
            return true;

        string[] vecString = rStrParam.Split('|');
        if (vecString.Length <= 0)
            return false;

        for (int i = 0; i < vecString.Length; i++)
        {
            // Example: "1 2 3|4 5 6" adds two records. A group with fewer than three parts, such
            // as "7 8", is skipped, and so is a group that starts with a space. Parts after the
            // third are ignored, and a part that is not a number makes int.Parse throw.
            string[] vecElem = vecString[i].Split(' ');
            if (vecElem[0] == null || vecElem[0] == string.Empty)
                continue;

            if (vecElem.Length < 3)
                continue;

            int iElem1 = int.Parse(vecElem[0]);//序号
            int iElem2 = int.Parse(vecElem[1]);//角色标示
            int iElem3 = int.Parse(vecElem[2]);//效果参数

            SParamData3 sparam = new SParamData3();
            sparam.m_iParam1 = iElem1;
            sparam.m_iParam2 = iElem2;
            sparam.m_iParam3 = iElem3;

            m_kParamList.Add(sparam);
        }

        return true;
    }

    /// <summary>
    /// 获取内容
    /// </summary>
    public List<SParamData3> GetList()
    {
        return m_kParamList;
    }
}
