/*
 * Keeps a static handle to the live instance and forwards GetNotice to
 * LoginSceneController.SwitchState when that controller exists.
 */
using UnityEngine;

public class EnterNotice : MonoBehaviour
{
	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		instance = null;
	}

	public void GetNotice()
	{
		if (LoginSceneController.Instance != null)
		{
			LoginSceneController.Instance.SwitchState();
		}
	}

	public static EnterNotice Instance
	{
		get{ return instance; }
	}

	static EnterNotice instance;
}
