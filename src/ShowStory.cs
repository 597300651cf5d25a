using UnityEngine;
using UnityEngine.UI;

//管理剧情面板
public class ShowStory : MonoBehaviour
{
    public TextAsset tt;//初始化
    public string[] log;
    public string s;
    public int line;
    public int i;
    public Text logText;

    // Start is called before the first frame update
    void Start()
    {
        s = tt.text;
        // An empty file still yields one empty line, so log[0] always exists.
        log = s.Split('\n');
        line = log.Length;
        GetComponent<Button>().onClick.AddListener(OnClick);
        logText = transform.Find("Text").GetComponent<Text>();
        print("成功预设");
        logText.text = log[0];
    }

    // Update is called once per frame
    void Update()
    {
        // Line i is on show; the panel removes itself once a click has passed the last line.
        if (i >= line)
        {
            Destroy(gameObject);
        }
    }

    private void OnClick()
    {
        print("成功点击");
        i++;
        if (i < line)
            logText.text = log[i];
    }
}
