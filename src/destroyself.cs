using UnityEngine;

public class destroyself : MonoBehaviour
{
    public float destroytime;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, destroytime);
    }
}
