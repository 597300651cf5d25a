using UnityEngine;

//管理掉落方块对象
public class FallingPlatform : MonoBehaviour
{
    private TargetJoint2D target;
    private BoxCollider2D plat;
    public float alivetime = 2f;

    // Start is called before the first frame update
    void Start()
    {
        target = GetComponent<TargetJoint2D>();
        plat = GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    #region  处理脚下平台的运动
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Removed alivetime seconds after the player lands; each further landing before then
            // queues another call.
            Invoke("falling", alivetime);
        }
    }
    #endregion

    //主角走上之后2s后消失
    private void falling()
    {
        Destroy(this.gameObject);
    }
}
