/*
 * Keeps the last string passed to testimg_result, logging it, and draws it as a GUI label each
 * frame; it starts as "nothing".
 */
using UnityEngine;

[System.Serializable]
public class TestResultLabel : MonoBehaviour
{
	public string mystr;

	public virtual void Start()
 {
		mystr="nothing";
	}

	public virtual void Update(){}
	public virtual void testimg_result(string res)
  {
		UnityEngine.Debug.Log("testimg_result res:" + res);
		mystr=res;
	}
	public virtual void OnGUI(){
		GUI.Label(new Rect(100, 100, 500, 500), mystr);
	}
	public virtual void Main(){}
}
