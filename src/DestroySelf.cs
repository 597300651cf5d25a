/*
 * Destroys its object lifeTime seconds after its first Update, one second by default.
 */
using UnityEngine;

//控制灯泡存在时长
public class DestroySelf : MonoBehaviour
{
    public float lifeTime = 1f;

    void Start()
    {
    }

    void Update()
    {
        Invoke("DestroyMySelf", lifeTime);

    }

    void DestroyMySelf()
    {
        Destroy(gameObject);
    }
}
