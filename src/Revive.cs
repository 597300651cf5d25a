/*
 * A checkpoint that spawns, revives and saves the player through the PlayerPrefs keys NowPoint,
 * ViewType and ViewGotAlready. In Start, the checkpoint whose revivePointNumber equals the saved
 * NowPoint spawns inicialPlayer at itself and restores its views; if nothing is saved, point 1
 * does this. Each frame, if the Swordman is dead and its revive number is this point, it moves the
 * player here after 0.8 seconds. Touching the checkpoint saves progress, and when it raises the
 * player's furthest point a door checkpoint may load the target scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//复活点类
public class Revive : MonoBehaviour
{
    public int revivePointNumber = 1;
    public GameObject player;
    public GameObject inicialPlayer; // 此处用来存储刚刚开始时的人物状态
    public bool ifDoor;
    public int nowPlayerState;
    public bool ifOut = false;
    public ParticleSystem lightBall;
    public int nowPoint;
    public string target;


    // Start is called before the first frame update
    void Start()
    {
        // With a save present, only the matching checkpoint spawns; for example, NowPoint 4 spawns
        // the player at point 4 and nowhere else.
        if (PlayerPrefs.HasKey("NowPoint"))
        {
            nowPoint = PlayerPrefs.GetInt("NowPoint");
            if (nowPoint == revivePointNumber)
            {
                GameObject go1 = Instantiate(inicialPlayer);
                go1.transform.position = transform.position;
                // ViewGotAlready is read under the ViewType check because OnTriggerEnter2D always
                // writes the two together.
                if (PlayerPrefs.HasKey("ViewType"))
                {
                    go1.GetComponent<PlayerAttributes>().viewType = PlayerPrefs.GetInt("ViewType");
                    go1.GetComponent<PlayerAttributes>().viewGotAlready = PlayerPrefs.GetInt("ViewGotAlready");
                }
                else
                {
                    // Default views: view 0 with 3 views available.
                    go1.GetComponent<PlayerAttributes>().viewType = 0;
                    go1.GetComponent<PlayerAttributes>().viewGotAlready = 3;
                }
            }
        }
        else
        {
            if (revivePointNumber == 1)
            {
                GameObject go1 = Instantiate(inicialPlayer);
                go1.transform.position = transform.position;
                if (PlayerPrefs.HasKey("ViewType"))
                {
                    go1.GetComponent<PlayerAttributes>().viewType = PlayerPrefs.GetInt("ViewType");
                    go1.GetComponent<PlayerAttributes>().viewGotAlready = PlayerPrefs.GetInt("ViewGotAlready");
                }
                else
                {
                    go1.GetComponent<PlayerAttributes>().viewType = 0;
                    go1.GetComponent<PlayerAttributes>().viewGotAlready = 3;
                }
            }
        }
        
        // Finds the tagged player, which may have been spawned by another checkpoint's Start.
        player = GameObject.FindGameObjectWithTag("Player");
        lightBall = gameObject.GetComponent<ParticleSystem>();
        // The particle effect stays off until this point is first reached.
        lightBall.Stop();

    }

    // Update is called once per frame
    void Update()
    {
        // Looked up every frame, so a player spawned after this Start is still found.
        player = GameObject.FindGameObjectWithTag("Player");
        ReviveFounction();

    }

    private void ReviveFounction()
    {
        if (player.GetComponent<Swordman>().playerIsDie == true)
        {
            if (player.GetComponent<Swordman>().playerReviveNumber == revivePointNumber)
            {
                // Cleared at once so later frames do not schedule the move again for the same
                // death.
                player.GetComponent<Swordman>().playerIsDie = false;

                Debug.Log("复活成功");

                // The player is moved 0.8 seconds later, not on this frame.
                Invoke("ChangePlace", 0.8f);
                player.GetComponent<Swordman>().playerReviveNumber = revivePointNumber;

            }
        }
    }

    private void ChangePlace()
    {
        player.transform.position = transform.position;
    }

    #region 记录点
    void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞成功");
        // Saved on every touch, including a return to an earlier point, so NowPoint can move
        // backwards.
        PlayerPrefs.SetInt("NowPoint", revivePointNumber);
        PlayerPrefs.SetInt("ViewType", player.GetComponent<PlayerAttributes>().viewType);
        PlayerPrefs.SetInt("ViewGotAlready", player.GetComponent<PlayerAttributes>().viewGotAlready);

        // Only a touch that raises the player's furthest point plays the effect and can fire a
        // door.
        if (player.GetComponent<Swordman>().playerReviveNumber < revivePointNumber)
        {
            player.GetComponent<Swordman>().playerReviveNumber = revivePointNumber;
            Debug.Log("记录完成");

            lightBall.Play();
            if (ifDoor)
            {
                // A door reached as point 6 loads target with NowPoint reset to 1 when ifOut is
                // false. Any other door loads only when ifOut is true, after raising NowPoint by
                // one (for example, 4 becomes 5).
                if (player.GetComponent<Swordman>().playerReviveNumber == 6)
                {
                    if (!ifOut)
                    {
                        PlayerPrefs.SetInt("NowPoint", 1);
                        SceneManager.LoadScene(target);
                    } 
                    
                } 
                else
                {
                    if (ifOut)
                    {
                        PlayerPrefs.SetInt("NowPoint", PlayerPrefs.GetInt("NowPoint") + 1);
                        SceneManager.LoadScene(target);
                    }
                }
            }
        }
    }
    #endregion
}
