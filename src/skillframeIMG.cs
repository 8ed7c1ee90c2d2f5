/*
 * The icon in the casting frame. When the hero dies, PlayerHealth calls startresurrection and the
 * frame shows the resurrection icon while IG_UIMgr.reserrction runs the casting bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class skillframeIMG : MonoBehaviour
{
    public Sprite resurrection;

    public void startresurrection()
    {
        GetComponent<Image>().sprite = resurrection;
    }
}
