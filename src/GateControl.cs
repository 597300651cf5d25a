using UnityEngine;

// 这个脚本表示控制箱子打开后能否推动。
public class GateControl : MonoBehaviour
{
    public float movingSpeed = 0.08f;
    public float maxDistance = 1f;
    public GameObject upper;
    public GameObject lower;
    private Vector2 originalUpperPosition;
    private Vector2 originalLowerPosition;


    // Start is called before the first frame update
    void Start()
    {
        originalUpperPosition = upper.transform.localPosition;
        originalLowerPosition = lower.transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// While enabled and something stays in contact, each callback moves the upper part up and the
    /// lower part down by movingSpeed, up to maxDistance.
    /// </summary>
    void OnCollisionStay2D(Collision2D collision)
    {
        // Collision callbacks still reach disabled components, so this check is what lets
        // EnableScript decide whether the gate moves.
        if (this.enabled)
        {
            // isStatic is true only when a part sits at either end of its travel, within 0.00001.
            if (System.Math.Abs(upper.transform.localPosition.y - originalUpperPosition.y) < 0.00001
                || System.Math.Abs(upper.transform.localPosition.y - originalUpperPosition.y - maxDistance) < 0.00001)
            {
                upper.GetComponent<Status>().isStatic = true;
            } 
            else
            {
                upper.GetComponent<Status>().isStatic = false;
            }
            if (System.Math.Abs(lower.transform.localPosition.y - originalLowerPosition.y) < 0.00001
                || System.Math.Abs(lower.transform.localPosition.y - originalLowerPosition.y + maxDistance) < 0.00001)
            {
                lower.GetComponent<Status>().isStatic = true;
            }
            else
            {
                lower.GetComponent<Status>().isStatic = false;
            }
            // The statuses come from positions before this step's move, so they trail the movement
            // by one call.
            // x snaps back to the original each call; with speed 0.08 and distance 1 the gate is
            // fully open after 13 calls.
            upper.transform.localPosition = new Vector2(originalUpperPosition.x,
                Mathf.Clamp(upper.transform.localPosition.y + movingSpeed, originalUpperPosition.y, originalUpperPosition.y + maxDistance));
            lower.transform.localPosition = new Vector2(originalLowerPosition.x,
                Mathf.Clamp(lower.transform.localPosition.y - movingSpeed, originalLowerPosition.y - maxDistance, originalLowerPosition.y));
        }
    }

}
