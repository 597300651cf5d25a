/*
 * Drives the player character from keyboard and mouse input on top of the PlayerController base,
 * which supplies the animator, rigidbody, jump counters and ground check. Each frame Update runs
 * checkInput and then trims the velocity. checkInput handles crouching, attacking, walking, facing
 * and jumping, mostly by checking which Animator state is playing. Death comes from the 1 key or
 * from touching a "Hurt" object. Both paths play "Die" and set playerIsDie, and while "Die" plays
 * only the jump key is handled.
 */
using UnityEngine;

public class Swordman : PlayerController{

    /// <summary>
    /// This is set by both death paths, and nothing in this class clears it.
    /// </summary>
    public bool playerIsDie;
    public int playerReviveNumber;
    // Start is called before the first frame update
    void Start()
    {
        m_CapsulleCollider = transform.GetComponent<CapsuleCollider2D>();
        // A child named "robot" with an Animator is required, otherwise Start fails here.
        m_Anim = transform.Find("robot").GetComponent<Animator>();
        m_rigidbody= transform.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        checkInput();

        // Above speed 30 each axis moves a fixed 0.1 toward zero per frame (a zero axis goes to -0.1).
        // The cut is not proportional, so speed comes down gradually over several frames.
        if (m_rigidbody.velocity.magnitude > 30f)
        {
            m_rigidbody.velocity=new Vector2(m_rigidbody.velocity.x-Mathf.Sign(m_rigidbody.velocity.x)*0.1f, m_rigidbody.velocity.y - Mathf.Sign(m_rigidbody.velocity.y)*0.1f);
        }
    }

    public void checkInput()
    {
        // Pressing S only sets the sit flag. Releasing S also forces the Idle animation, which can
        // cut off an attack in progress.
        if (Input.GetKeyDown(KeyCode.S))
        {
            IsSit = true;
        }
        else if (Input.GetKeyUp(KeyCode.S))
        {
            m_Anim.Play("Idle");
            IsSit = false;
        }

        // While "Die" plays, movement, attack and ground checks are skipped, and Space can still
        // call DownJump if jumps remain.
        if (m_Anim.GetCurrentAnimatorStateInfo(0).IsName("Die"))
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                if (currentJumpCount < JumpCount)
                    DownJump();
            }
            return;
        }

        m_MoveX = Input.GetAxis("Horizontal");

        GroundCheckUpdate();

        if (!m_Anim.GetCurrentAnimatorStateInfo(0).IsName("Attack"))
        {    
            if (Input.GetKey(KeyCode.Mouse0))
            {
                m_Anim.Play("Attack");
            }
            else
            {
                if (m_MoveX == 0)
                {
                    // With no horizontal input, Idle is played only when OnceJumpRayCheck is
                    // false, so an airborne jump animation is not replaced.
                    if (OnceJumpRayCheck == false)
                        m_Anim.Play("Idle");
                }
                else
                    m_Anim.Play("Walk");
            }
        }

        // GetKey is true on every frame the key is held, so "Die" is restarted each frame until
        // the key is released.
        if (Input.GetKey(KeyCode.Alpha1))
        {
            m_Anim.Play("Die");
            Debug.Log("死亡成功");
            playerIsDie = true;
        }

        // The key only gates movement, and the distance comes from the Horizontal axis. If both A
        // and D are held, this D branch runs and the facing is left unchanged.
        if (Input.GetKey(KeyCode.D))
        {
            if (isGrounded)
            {
                // This return leaves checkInput entirely, so a grounded attack also skips the jump
                // check below for this frame.
                if(m_Anim.GetCurrentAnimatorStateInfo(0).IsName("Attack"))
                return;
               transform.Translate(Vector2.right * m_MoveX * MoveSpeed * Time.deltaTime);
            }
            else
            {
                  transform.Translate(new Vector3(m_MoveX * MoveSpeed *Time.deltaTime, 0, 0));  
            }

            if (m_Anim.GetCurrentAnimatorStateInfo(0).IsName("Attack"))
            {
                return;
            }
            if (!Input.GetKey(KeyCode.A))
                Filp(false);
        }
        else if (Input.GetKey(KeyCode.A))
        {
            if (isGrounded)
            {
                if (m_Anim.GetCurrentAnimatorStateInfo(0).IsName("Attack"))
                    return;
                transform.Translate(Vector2.right * m_MoveX * MoveSpeed * Time.deltaTime);
            }
            else
            {
                transform.Translate(new Vector3(m_MoveX * MoveSpeed * Time.deltaTime, 0, 0));
            }
            if (m_Anim.GetCurrentAnimatorStateInfo(0).IsName("Attack"))
            {
                return;
            }
            if (!Input.GetKey(KeyCode.D))
                Filp(true);
        }

        // An attack blocks jumping. If a jump is left while crouched, Space calls DownJump instead
        // of a normal jump.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            if (m_Anim.GetCurrentAnimatorStateInfo(0).IsName("Attack"))
                return;
            if (currentJumpCount < JumpCount)
            {
                if (IsSit==false)
                    prefromJump();
                else
                {
                    DownJump();
                }
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Hurt")
        {
            m_Anim.Play("Die");
            Debug.Log("死亡成功");
            playerIsDie = true;
        }
    }

    /// <summary>
    /// Landing keeps an ongoing walk and otherwise switches to Idle, which also replaces an Attack
    /// or Die animation.
    /// </summary>
    protected override void LandingEvent()
    {
        if (m_Anim.GetCurrentAnimatorStateInfo(0).IsName("Walk"))
        { }
        else
            m_Anim.Play("Idle");
    }



}
