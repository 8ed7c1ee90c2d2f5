/*
 * Sets this Image's portrait from the chosen character's level, one sprite per ten levels.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Portrait : MonoBehaviour {

    public List<Sprite> worPortrait;
    public List<Sprite> magPortrait;

    Image image;

    // Use this for initialization
    void Start () {

        image = gameObject.GetComponent<Image>();

        switch (DataHub.charactorNum)
        {
            //전사
            case 0:

                if (DataHub.worLv >= 50)
                {
                    image.sprite = worPortrait[5];
                }
                else
                {
                    // Integer division picks the tier, so level 37 gives index 3. Level 50 and
                    // above uses index 5, so each list needs six sprites.
                    image.sprite = worPortrait[DataHub.worLv/10];
                }
                break;

            //마법사
            case 1:

                if (DataHub.magLv >= 50)
                {
                    image.sprite = magPortrait[5];
                }
                else
                {
                    image.sprite = magPortrait[DataHub.magLv/10];
                }
                break;
        }
	
	}
}
