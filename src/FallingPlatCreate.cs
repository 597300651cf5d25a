using UnityEngine;

//这个类控制掉落方块reST的行为
public class FallingPlatCreate : MonoBehaviour
{
    private BoxCollider2D coll;
    public float alivetime = 3f;
    public GameObject plat;

    // Start is called before the first frame update
    void Start()
    {
        Instantiate(plat).transform.position = transform.position;
    }

    // Update is called once per frame
    void Update()
    {

    }

    #region  处理脚下平台的运动

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Each player entry queues a new platform after alivetime seconds, and repeated
            // entries queue more than one.
            Invoke("recreate", alivetime);
        }
    }
    

    private void recreate()
    {
        Instantiate(plat).transform.position = transform.position;
    }
    #endregion
}
