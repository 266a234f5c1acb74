/*
 * Shows one quest row. It reads the goal, the current progress and the gem reward for quest Numb
 * from DataBaseScript, fills the bar and labels, and fades or brightens the reward and video
 * buttons. The row is drawn in Start, drawn again on each later enable, and refreshed about once a
 * second from Update.
 */
using UnityEngine;

public class Btn_Quest : MonoBehaviour {
	
	public int Numb;
	
	
	private bool StartBool;
	
	public UILabel Label_Name;
	public UILabel Label_Value;
	public UILabel Label_GetGem;
	
	public UISlider Bar_Value;	
	
	private float Stream_Time;

	public UISprite Sprite_Btn_Reward;
	public UISprite Sprite_Btn_Video;
	
	public GameObject Btn_Reward;
	public GameObject Btn_Video;
	
	public GameObject Btn_AllClear;
		
	
	
	private int Value_Need;
	private int Value_Now;
	private int Value_GetGem;
	
	private float Float_Value;

	private float Time_Repeat = 1;

    private BtnMsg btnMsg;
    
	
	void Start () {

        // Fetched before the first SetUI so that CheckBtn can already toggle it on that first
        // pass.
        btnMsg = Btn_Video.GetComponent<BtnMsg>();

		if(!StartBool){
			SetUI();
			StartBool = true;
		}
	}

	/// <summary>
	/// StartBool holds back this redraw on the first activation, where OnEnable runs before Start;
	/// every later re-enable redraws the row.
	/// </summary>
	void OnEnable(){
		if(StartBool){
			SetUI();
		}
	}
	
	
	private void SetUI(){
		
		Btn_Reward.SetActive(true);		
		Btn_Video.SetActive(true);


		
		Btn_Reward.SendMessage("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);
		Btn_Video.SendMessage("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);
		
		Value_Need = DataBaseScript.instance.Quest_Data(Numb)[0];
		Value_Now = DataBaseScript.instance.Quest_Data(Numb)[1];
		Value_GetGem = DataBaseScript.instance.Quest_Get_Gem(Numb);
		
		
		CheckBtn();
		
		// The bar ratio is capped at 1. With a need of 100 and a current value of 150, the bar is
		// full while the label still reads "150 / 100".
		Float_Value = ((float)Value_Now / (float)Value_Need);
		if(Float_Value > 1){Float_Value = 1;}
		
		Bar_Value.value = Float_Value;
		
		Label_Value.text = Value_Now + " / " + Value_Need;
		
		if(Numb == 1)
		{
			Label_Value.text = 
				DataBaseScript.instance.SecondToTime_3(Value_Now) 
				+ " / " +  DataBaseScript.instance.SecondToTime_3(Value_Need);
		}
		
		Label_GetGem.text = "" + Value_GetGem;
		
		Label_Name.text = DataBaseScript.instance.Quest_Text(Numb);
		
		Btn_Reward.SetActive(true);		
		Btn_Video.SetActive(true);
		Btn_AllClear.SetActive(false);
		
		
	}
	
	void Update () {
		// Stream_Time grows by deltaTime each frame. On the first frame it exceeds Time_Repeat (1
		// s), the row redraws and the timer restarts at 0.
		if(Time_Repeat < Stream_Time)
		{
			SetUI(); Stream_Time = 0;
		}
		else
		{
			Stream_Time += Time.deltaTime;
		}
	}
	
	/// <summary>
	/// Below the goal, both buttons fade to 0.3 alpha. Once the goal is reached, the reward button
	/// is at full alpha, and the video button and its BtnMsg follow whether an ad video is ready.
	/// </summary>
	private void CheckBtn(){
		if(Value_Need > Value_Now)
		{
			Sprite_Btn_Reward.alpha = 0.3f;
			Sprite_Btn_Video.alpha = 0.3f;
		}
		else
		{
			Sprite_Btn_Reward.alpha = 1;
			if(Adunion4Unity.Instance.IsVideoReadyPlay())
			{
                if (btnMsg != null)
                {
                    btnMsg.enabled = true;
                }
				Sprite_Btn_Video.alpha = 1;				
			}
			else
			{
                if (btnMsg != null)
                {
                    btnMsg.enabled = false;
                }
				Sprite_Btn_Video.alpha = 0.3f;			
			}
		}
	}
	
}
