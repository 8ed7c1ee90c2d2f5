/*
 * Computes the attack and starting health of the four ally types from the static upgrade levels in
 * DataHub. status gives the values for the current levels and statusUp the values one level
 * higher. Both write the same public fields, so whichever runs last decides what other code reads.
 * Each method first resets every field to its base, so repeated calls never stack.
 */
using UnityEngine;

public class Alliance_status : MonoBehaviour
{
    /// <summary>
    /// Inspector-visible results; the Header attributes with empty text only add spacing between
    /// the ally groups.
    /// </summary>
    public float alli_0_atk;
    public float alli_0_starthealth;
    [Header("")]
    public float alli_1_atk;
    public float alli_1_starthealth;
    [Header("")]
    public float alli_2_atk;
    public float alli_2_starthealth;
    [Header("")]
    public float alli_3_atk;
    public float alli_3_starthealth;

    public void status()
    {
        alli_0_atk = 20f;
        alli_0_starthealth = 100f;
        alli_1_atk = 30f;
        alli_1_starthealth = 100f;
        alli_2_atk = 20f;
        alli_2_starthealth = 100f;
        alli_3_atk = 25f;
        alli_3_starthealth = 100f;

        // Ally 0 attack grows alternately by 2 on odd levels and by 3 on even ones: level 3 gives
        // 20 + (1 + 1) * 2 + 1 * 3 = 27, and level 4 gives 20 + 2 * 2 + 2 * 3 = 30. A negative
        // level leaves a remainder of -1, so neither branch runs and the base stays.
        if (DataHub.alii_0_Lv % 2 == 0)
        {
            alli_0_atk = alli_0_atk + (DataHub.alii_0_Lv / 2) * 2;
            alli_0_atk = alli_0_atk + (DataHub.alii_0_Lv / 2) * 3;
        }
        else if (DataHub.alii_0_Lv % 2 ==  1)
        {
            alli_0_atk = alli_0_atk + (DataHub.alii_0_Lv / 2 +1 ) * 2;
            alli_0_atk = alli_0_atk + (DataHub.alii_0_Lv / 2 ) * 3;
        }
        // Health adds a flat 20 per level, so at level 4 it starts at 180.
        alli_0_starthealth = alli_0_starthealth + DataHub.alii_0_Lv * 20;

        alli_1_atk = alli_1_atk + DataHub.alii_1_Lv * 3;
        // Ally 1 health alternates +10 on odd levels and +25 on even ones: level 3 gives 100 + 2 *
        // 10 + 1 * 25 = 145.
        if (DataHub.alii_1_Lv % 2 == 0)
        {
            alli_1_starthealth = alli_1_starthealth + (DataHub.alii_1_Lv / 2) * 10;
            alli_1_starthealth = alli_1_starthealth + (DataHub.alii_1_Lv / 2) * 25;
        }
        else if (DataHub.alii_1_Lv % 2 == 1)
        {
            alli_1_starthealth = alli_1_starthealth + (DataHub.alii_1_Lv / 2 + 1) * 10;
            alli_1_starthealth = alli_1_starthealth + (DataHub.alii_1_Lv / 2) * 25;
        }
        // Ally 2 attack alternates +1 and +3: level 3 gives 20 + 2 + 3 = 25.
        if (DataHub.alii_2_Lv % 2 == 0)
        {
            alli_2_atk = alli_2_atk + (DataHub.alii_2_Lv / 2);
            alli_2_atk = alli_2_atk + (DataHub.alii_2_Lv / 2) * 3;
        }
        else if (DataHub.alii_2_Lv % 2 == 1)
        {
            alli_2_atk = alli_2_atk + (DataHub.alii_2_Lv / 2 + 1);
            alli_2_atk = alli_2_atk + (DataHub.alii_2_Lv / 2) * 3;
        }
        alli_2_starthealth = alli_2_starthealth + DataHub.alii_2_Lv * 25;

        // Ally 3 attack adds 1.5 per level, and its health follows the same odd +10, even +25
        // pattern as ally 1.
        alli_3_atk = alli_3_atk + DataHub.alii_3_Lv * 1.5f;
        if (DataHub.alii_3_Lv % 2 == 0)
        {
            alli_3_starthealth = alli_3_starthealth + (DataHub.alii_3_Lv / 2) * 10;
            alli_3_starthealth = alli_3_starthealth + (DataHub.alii_3_Lv / 2) * 25;
        }
        else if (DataHub.alii_3_Lv % 2 == 1)
        {
            alli_3_starthealth = alli_3_starthealth + (DataHub.alii_3_Lv / 2 + 1) * 10;
            alli_3_starthealth = alli_3_starthealth + (DataHub.alii_3_Lv / 2) * 25;
        }
    }

    public void statusUp()
    {
        alli_0_atk = 20f;
        alli_0_starthealth = 100f;
        alli_1_atk = 30f;
        alli_1_starthealth = 100f;
        alli_2_atk = 20f;
        alli_2_starthealth = 100f;
        alli_3_atk = 25f;
        alli_3_starthealth = 100f;
        // The same formulas evaluated at level + 1, so at level 3 ally 0 attack comes out as 30,
        // the level 4 value.
        if ((DataHub.alii_0_Lv + 1) % 2 == 0)
        {
            alli_0_atk = alli_0_atk + ((DataHub.alii_0_Lv + 1) / 2) * 2;
            alli_0_atk = alli_0_atk + ((DataHub.alii_0_Lv + 1) / 2) * 3;
        }
        else if ((DataHub.alii_0_Lv + 1) % 2 == 1)
        {
            alli_0_atk = alli_0_atk + ((DataHub.alii_0_Lv + 1) / 2 + 1) * 2;
            alli_0_atk = alli_0_atk + ((DataHub.alii_0_Lv + 1) / 2) * 3;
        }
        alli_0_starthealth = alli_0_starthealth + (DataHub.alii_0_Lv + 1) * 20;

        alli_1_atk = alli_1_atk + (DataHub.alii_1_Lv + 1) * 3;
        if ((DataHub.alii_1_Lv + 1) % 2 == 0)
        {
            alli_1_starthealth = alli_1_starthealth + ((DataHub.alii_1_Lv + 1) / 2) * 10;
            alli_1_starthealth = alli_1_starthealth + ((DataHub.alii_1_Lv + 1) / 2) * 25;
        }
        else if ((DataHub.alii_1_Lv + 1) % 2 == 1)
        {
            alli_1_starthealth = alli_1_starthealth + ((DataHub.alii_1_Lv + 1) / 2 + 1) * 10;
            alli_1_starthealth = alli_1_starthealth + ((DataHub.alii_1_Lv + 1) / 2) * 25;
        }
        if ((DataHub.alii_2_Lv + 1) % 2 == 0)
        {
            alli_2_atk = alli_2_atk + ((DataHub.alii_2_Lv + 1) / 2);
            alli_2_atk = alli_2_atk + ((DataHub.alii_2_Lv + 1) / 2) * 3;
        }
        else if ((DataHub.alii_2_Lv + 1) % 2 == 1)
        {
            alli_2_atk = alli_2_atk + ((DataHub.alii_2_Lv + 1) / 2 + 1);
            alli_2_atk = alli_2_atk + ((DataHub.alii_2_Lv + 1) / 2) * 3;
        }
        alli_2_starthealth = alli_2_starthealth + (DataHub.alii_2_Lv + 1) * 25;

        alli_3_atk = alli_3_atk + (DataHub.alii_3_Lv + 1) * 1.5f;
        if ((DataHub.alii_3_Lv + 1) % 2 == 0)
        {
            alli_3_starthealth = alli_3_starthealth + ((DataHub.alii_3_Lv + 1) / 2) * 10;
            alli_3_starthealth = alli_3_starthealth + ((DataHub.alii_3_Lv + 1) / 2) * 25;
        }
        else if ((DataHub.alii_3_Lv + 1) % 2 == 1)
        {
            alli_3_starthealth = alli_3_starthealth + ((DataHub.alii_3_Lv + 1) / 2 + 1) * 10;
            alli_3_starthealth = alli_3_starthealth + ((DataHub.alii_3_Lv + 1) / 2) * 25;
        }
    }

}
