/*
 * Holds game-wide state in one lazily created instance, reached through Instance; the private
 * constructor keeps other code from making a second one. Its fields are plain public values that
 * other code reads and writes directly: step-completion flags, selected item indices, stored
 * positions and counters.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;
	public bool b_FirstTimeGame;	// for autoshow of scene 1st time
	public bool b_IsFirstTime;		// for auto show unlock dialog
	public bool b_ratingDialogShown;
	public bool b_OneDirtDone=false, b_TwoDirtDone=false, b_ThreeDirtDone=false,b_FourDirtDone=false,b_FiveDirtDone=false, b_SixDirtDone=false;
	public bool b_DirstCompleted=false;
	public bool b_SecondTyreDone=false,b_ThirdTyreDone=false,b_FirstTyreDone=false,b_AllTyreDone=false;
	public bool b_SoapFirstPos=false, b_SoapCompleted=false, b_SoapUpdateStopper=false;

	public bool b_WaterShowerDone=false, b_WaterShowerFirst=false, b_WaterCompleted=false;

	public bool b_TowelDone=false, b_TowelCompleted=false;

	public bool b_ShinerDone=false, b_ShinerCompleted=false;

	public bool b_CrackFirstDone=false, b_CrackSecondDone=false, b_AllCrackDone=false;

	public int i_TruckNo=1, i_TruckColorNo=3;

	public int i_SelectedCar=1, i_SelectedColor=1, i_SelectedTyre=1;

	public bool b_ExitDialogEnable=false;

	public bool b_BtnEnabled=true;		// for buy or select disable if anyone is ongoing

	public int i_SelectedSticker = 0, i_SelectedAddon = 0, i_SelectedLight = 0, i_SelectedSmiley = 0, i_SelectedBg = 0;

	public string s_DialogObjectName = string.Empty;

	public float f_StickerX = 0f, f_StickerY = 0f, f_SmileyX = 0f, f_SmileyY = 0f, f_AddonX= 0f, f_AddonY = 0f;


	public float f_SoapDummyValue=0, f_ShowerDummyValue=0;
	public bool isCarrotEnabled;
	private GameManager()
	{
	}

	/// <summary>
	/// Creates the instance on first access, and later calls return the same object. Because it is
	/// a plain class held in a static field, it is not tied to any scene.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameManager();
			}

			return instance;
		}
	}

	public GameObject HandObject=null;
	public int count=0, countLogCutting=0, adCount=0;
	public Vector3 v_LastPosition=Vector3.zero, v_CurrentPosition = Vector3.zero;
}
