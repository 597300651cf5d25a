/*
 * Trigger callbacks on a child of the player report ground contact to the PlayerController on the
 * root object. Staying on Ground or Block while not rising sets isGrounded and resets the jump
 * count. Leaving any trigger clears isGrounded.
 */
using UnityEngine;

//检查是否在地面
public class GroundSensor : MonoBehaviour
{
    public PlayerController m_root;
    ContactPoint2D[] contacts = new ContactPoint2D[1];

    // Start is called before the first frame update
    void Start()
    {
        m_root = transform.root.GetComponent<PlayerController>();
    }

    #region 检查是否落地
    //进入触发器
    private void OnTriggerStay2D(Collider2D other)
    {
        // 如果与地面碰撞或与方块碰撞
        if (other.CompareTag("Ground") || other.CompareTag("Block"))
        {
            // Only Ground sets Is_DownJump_GroundCheck; Block clears it.
            if (other.CompareTag("Ground"))
                // 如果与地面碰撞，则可进行二连跳
                m_root.Is_DownJump_GroundCheck = true;
            else
                // 不能进行二连跳
                m_root.Is_DownJump_GroundCheck = false;

            // While rising (velocity.y above 0), grounded state and jump count are left unchanged.
            if (m_root.m_rigidbody.velocity.y <= 0)
            {
                // 设置玩家已落地
                m_root.isGrounded = true;
                // 跳跃次数清零
                m_root.currentJumpCount = 0;
            }

        }
    }

    //滞离触发器
    private void OnTriggerExit2D(Collider2D other)
    {
        // Fires for any collider, whatever its tag.
        m_root.isGrounded = false;
    }
    #endregion
}
