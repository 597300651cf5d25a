using UnityEngine;

/// <summary>
/// Base class of the player: movement values, jumps, the down-jump and the landing check. Swordman reads
/// the input, GroundSensor sets isGrounded.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public Rigidbody2D m_rigidbody;
    public Animator m_Anim;
    public CapsuleCollider2D m_CapsulleCollider;

    public float MoveSpeed = 5f;
    public float m_MoveX;
    public float JumpForce = 10f;
    public bool isGrounded;
    public int currentJumpCount;
    // 二连跳
    public int JumpCount = 2;
    public bool IsSit;
    // A jump is in the air until GroundCheckUpdate sees the landing.
    public bool OnceJumpRayCheck;
    // Set by GroundSensor: only ground tagged Ground can be dropped through.
    public bool Is_DownJump_GroundCheck;

    protected void prefromJump()
    {
        m_rigidbody.velocity = new Vector2(m_rigidbody.velocity.x, JumpForce);
        currentJumpCount++;
        isGrounded = false;
        m_Anim.Play("Jump");
        OnceJumpRayCheck = true;
    }

    protected void DownJump()
    {
        if (!Is_DownJump_GroundCheck)
            return;
        // The collider is off for a moment so the player falls through the floor.
        m_CapsulleCollider.enabled = false;
        Invoke("DownJumpEnd", 0.3f);
        currentJumpCount++;
        isGrounded = false;
        OnceJumpRayCheck = true;
    }

    private void DownJumpEnd()
    {
        m_CapsulleCollider.enabled = true;
    }

    protected void GroundCheckUpdate()
    {
        if (OnceJumpRayCheck && isGrounded && m_rigidbody.velocity.y <= 0)
        {
            OnceJumpRayCheck = false;
            LandingEvent();
        }
    }

    // true faces left, false faces right
    protected void Filp(bool bLeft)
    {
        Vector3 scale = transform.localScale;
        scale.x = System.Math.Abs(scale.x) * (bLeft ? -1 : 1);
        transform.localScale = scale;
    }

    protected virtual void LandingEvent()
    {
    }
}
