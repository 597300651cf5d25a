/*
 * Drives a rising stone. A player collision enables the TargetJoint2D on the RisingStone child,
 * which pulls that body, and Stone_livingtmie seconds later disables it. Each frame, the stone's
 * Status is marked static when its local y is within 0.0001 of maxY or minY.
 */
using UnityEngine;

//管理上升的石头reST
public class RisingStone : MonoBehaviour
{
    private Rigidbody2D risingStone;
    private BoxCollider2D coll;
    private TargetJoint2D tar;
    public float Stone_livingtmie=2f;
    public int t=1;
    public float maxY;
    public float minY;
    public Status status;
    public GameObject stone;

    // Start is called before the first frame update
    void Start()
    {
        coll = GetComponent<BoxCollider2D>();
        // Needs a child named RisingStone that carries both a Rigidbody2D and a TargetJoint2D.
        risingStone = transform.Find("RisingStone").GetComponent<Rigidbody2D>();
        tar = transform.Find("RisingStone").GetComponent<TargetJoint2D>();
        tar.enabled = false;
        status = stone.GetComponent<Status>();
    }

    // Update is called once per frame
    void Update()
    {
        // Static only at either end; anywhere between them the stone counts as moving.
        if (System.Math.Abs(stone.transform.localPosition.y - maxY) < 0.0001 || System.Math.Abs(stone.transform.localPosition.y - minY) < 0.0001)
        {
            status.isStatic = true;
        }
        else
        {
            status.isStatic = false;
        }

    }

    #region  处理脚下平台的运动

    private void OnCollisionEnter2D(Collision2D other)
    {
        // Set on every collision, whether or not it is the player.
        t = 0;
        if (other.gameObject.tag == "Player")
        {
            Up();
            // Each player contact schedules its own disable call, so the earliest pending call
            // switches the joint off even if the player touched again since.
            Invoke("down", Stone_livingtmie);
        }
    }
    #endregion

    private void Up()
    {
        tar.enabled = true;
    }

    private void down()
    {
        tar.enabled = false;
    }
}
