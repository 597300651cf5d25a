using UnityEngine;

public class StoneCreater : MonoBehaviour
{
    public GameObject hurtStone;
    public float attackCD = 1f;
    public float m_timer=0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        m_timer += Time.deltaTime;
        // Resetting to zero drops the overshoot past attackCD, so each interval runs slightly
        // longer than attackCD.
        if (m_timer >= attackCD)
        {
            CreatStone();
            m_timer = 0;
        }
            
    }
    void CreatStone()
    {
        // The stone is spawned at this spawner's position.
        GameObject stone = Instantiate(hurtStone);
        stone.transform.position=transform.position;
    }
}
