/*
 * Checks that each ELayer value equals the index Unity reports for the layer with the same name,
 * logging an error for each mismatch.
 */
using System;
using UnityEngine;

internal class EnumDefines
{
    public enum ELayer
    {
        Default = 0,
        TransparentFX = 1,
        Water = 4,
        NewUI = 8,
        CityTerrainPick = 9,
        UI_FullScreen_BlackFrame = 10,
        Name = 11,
        NPC = 12,
        SKY = 13,
        Refract = 14,
        RemotePlayer = 15,
        GuildBattleCity = 16,
    }

    private static EnumDefines testEnum;
    private EnumDefines()
    {
        var values = Enum.GetValues(typeof(ELayer));
        foreach (ELayer enumValue in values)
        {
            // NameToLayer returns -1 for a name the project lacks, so a missing layer is reported
            // too.
            if ((int)enumValue != LayerMask.NameToLayer(enumValue.ToString()))
            {
                Debug.LogError(string.Format("Layer.{0} is not consistent with the layer defined in Unity", enumValue.ToString()));
            }
        }
    }
    public static void Instance()
    {
        // The stored instance only records that the check has already run; the method returns
        // nothing.
        if (testEnum == null)
        {
            testEnum = new EnumDefines();
        }
    }
}
