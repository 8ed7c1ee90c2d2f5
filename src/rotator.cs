using UnityEngine;

public class rotator : MonoBehaviour
{

    public float speed;
    private float z;
    // Use this for initialization
    void Start()
    {
        z = 0;
    }

    // Update is called once per frame
    void Update()
    {

        z += Time.deltaTime*speed;

        transform.rotation = Quaternion.Euler(0, 0, z);

    }


}
