/*
 * Sets the four ally portraits from the ally levels in DataHub when the scene starts, with each
 * level choosing a skin in steps of ten.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IG_UIskinchanger : MonoBehaviour
{
    public List<Sprite> alli0_skin;
    public List<Sprite> alli1_skin;
    public List<Sprite> alli2_skin;
    public List<Sprite> alli3_skin;
    [Header("")]
    public List<Image> alliimg;

    


    private void Start()
    {
        skinchanger();
    }

    /// <summary>
    /// The index is level / 10 with integer division, capped at 5: level 23 picks skin 2, 49 picks
    /// 4, and 50 or more picks 5, so each skin list needs six sprites and alliimg needs four
    /// images.
    /// </summary>
    public void skinchanger()
    {
        if (DataHub.alii_0_Lv >= 50)
        {
            alliimg[0].sprite = alli0_skin[5];
        }
        else
        {
            alliimg[0].sprite = alli0_skin[DataHub.alii_0_Lv / 10];
        }
        if (DataHub.alii_1_Lv >= 50)
        {
            alliimg[1].sprite = alli1_skin[5];
        }
        else
        {
            alliimg[1].sprite = alli1_skin[DataHub.alii_1_Lv / 10];
        }
        if (DataHub.alii_2_Lv >= 50)
        {
            alliimg[2].sprite = alli2_skin[5];
        }
        else
        {
            alliimg[2].sprite = alli2_skin[DataHub.alii_2_Lv / 10];
        }
        if (DataHub.alii_3_Lv >= 50)
        {
            alliimg[3].sprite = alli3_skin[5];
        }
        else
        {
            alliimg[3].sprite = alli3_skin[DataHub.alii_3_Lv / 10];
        }
    }
}
