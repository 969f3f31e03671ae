/*
 * Adds to WarriorDesc the battle's m_ fields, a constructor that fills them, and the lookup from
 * military type to prefab names. The m_ fields are kept apart from the message fields of the other
 * part, and the constructor sets only the m_ fields. GetSoldireModel names a prefab for three
 * types and gives an empty string for every other type. GetBossModel calls it and derives the
 * commander's name from that result, so an unknown type gives an empty string from both.
 */
using UnityEngine;

namespace sanguoprotocol
{
    public partial class WarriorDesc
    {
        // The battle's own definition of one warrior group, made on the client from the message fields.
        public EMiliType m_eMiliType;
        public string m_strCommanderModel;
        public string m_strUnitModel;
        public float m_fHP;
        public Vector3 m_kSpawnPoint;
        public int m_nZhanfa;
        public int m_csvid;
        public int m_nSkillID;
        public int m_nLevel;
        public int m_nAdvLevel;
        public bool m_bHasMatchWeapon;

        /// <summary>
        /// Leaves every m_ field at its default: null model strings, zero numbers, the zero Vector3
        /// and false.
        /// </summary>
        public WarriorDesc()
        {
        }

        /// <summary>
        /// Copies each argument into its matching m_ field, one to one, and changes no message
        /// field.
        /// </summary>
        public WarriorDesc(EMiliType eMiliType, string strCommanderModel, string strUnitModel, float fHP, Vector3 kSpawnPoint,
            int nZhanfa, int nCsvID, int nSkillID, int nLevel, int nAdvLevel, int nState, bool bHasMatchWeapon, int nAbility)
        {
            m_eMiliType = eMiliType;
            m_strCommanderModel = strCommanderModel;
            m_strUnitModel = strUnitModel;
            m_fHP = fHP;
            m_kSpawnPoint = kSpawnPoint;
            m_nZhanfa = nZhanfa;
            m_csvid = nCsvID;
            m_nSkillID = nSkillID;
            m_nLevel = nLevel;
            m_nAdvLevel = nAdvLevel;
            m_bHasMatchWeapon = bHasMatchWeapon;
        }

        // The commander model of a military type: its soldier prefab's name with "Boss" before "Prefab".
        public static string GetBossModel(EMiliType eMiliType)
        {
            string strSoldire = GetSoldireModel(eMiliType);
            // An empty name is returned as it is. Otherwise the name is rewritten, so
            // MT_GongBing's gongbingPrefab becomes gongbingBossPrefab.
            return strSoldire.Length == 0 ? strSoldire : strSoldire.Replace("Prefab", "BossPrefab");
        }

        public static string GetSoldireModel(EMiliType eMiliType)
        {
            // Only MT_QiangBing, MT_GongBing and MT_QiBing have a prefab here. Any other value
            // leaves the switch and returns string.Empty, which GetBossModel passes on.
            switch (eMiliType)
            {
                case EMiliType.MT_QiangBing:
                    return "qiangbingPrefab";
                case EMiliType.MT_GongBing:
                    return "gongbingPrefab";
                case EMiliType.MT_QiBing:
                    return "qibingPrefab";
            }
            return string.Empty;
        }
    }
}
