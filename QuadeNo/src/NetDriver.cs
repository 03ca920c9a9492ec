/*
 * Keeps one persistent GameObject that pumps the socket. Update adds frame time and calls
 * CSocket.Run once more than 0.05 s has built up, then resets the total to zero. As a result, Run
 * happens at most once per frame and at most about twenty times a second.
 */
using UnityEngine;

public class NetDriver : MonoBehaviour {
	
	private static NetDriver instance = null;
	
	public static NetDriver Instance()
	{
		// The object is created on first use and kept across scene loads.
		if(null == instance)
		{
			GameObject obj = new GameObject("NetDriver");
			instance = obj.AddComponent<NetDriver>();
			DontDestroyOnLoad(obj);
		}
		return instance;
	}
	// Use this for initialization
	void Start () {
        DontDestroyOnLoad(transform.gameObject);
        Application.RegisterLogCallback(HandleLog);
	}

    void HandleLog(string logString, string stackTrace, LogType type)
    {
        Debug.LogError("logString: " + logString + "\nstackTrace: " + stackTrace);
    }
	
	// Update is called once per frame
	float m_fElapes = 0.0f;
	
	void Update () {
        m_fElapes += Time.deltaTime;
        if (m_fElapes > 0.05f)
        {
			CSocket.Instance.Run();
            m_fElapes = 0.0f;
        }
	}
	

}
