using UnityEngine;

public class SelectOb : MonoBehaviour
{
	public	GameObject[]				OB_SET; 

	void Start()
	{

	}


	// 매개변수로 받은 번호의 오브젝트만 활성화 한다.
	void SetOb(int numb_)
	{
		// Every object is switched off first, so exactly one stays active; numb_ must be a valid
		// index into OB_SET.
		for(int i = 0; i < OB_SET.Length; i++){
			OB_SET[i].SetActive(false);
		}
		OB_SET[numb_].SetActive(true);
	}


}
