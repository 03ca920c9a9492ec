/*
 * Lazily created singleton component: the first read of Instance makes a GameObject named "Detect"
 * and attaches this component, whose Start and Update do nothing.
 */
using UnityEngine;
using LitJson;
using data;

public class DetectController : MonoBehaviour
{
    private static DetectController instance = null;
    public static DetectController Instance
    {
        get
        {
            if (null == instance)
            {
                GameObject go = new GameObject("Detect");
                instance = go.AddComponent<DetectController>();
            }
            return instance;
        }
    }
	// Use this for initialization
	void Start ()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    
}
