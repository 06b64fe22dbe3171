using UnityEngine;

/// <summary>
/// The HW build's SDK bridge: the same calls as R2SDK, with its own callback object, plus exit.
/// </summary>
public class HWSDK : R2SDK {
	private static HWSDK _hwInstance = null;
	public static new HWSDK Instance
	{
		get{
			if (_hwInstance == null)
			{
				string entry = Application.platform == RuntimePlatform.Android ? "HWSdkAndroidCallbackEntry" : "HWSdkIosCallbackEntry";
				_hwInstance = fruit.gameManager.transform.FindChild(entry).GetComponent<HWSDK>();
			}
			return _hwInstance;
		}
	}

	public void exit(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				jc.CallStatic ("exit");
			}
		}
	}
}
