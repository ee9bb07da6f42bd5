/*
 * Lazily created singleton holding progress flags, selections, saved placements and ad counters
 * that scripts read and write directly. It is a plain class rather than a MonoBehaviour, so its
 * state lives in the static field and is not tied to any scene object. The private constructor
 * leaves Instance as the only way to reach it.
 */
using UnityEngine;

public class GameManager {
	#region Required variables
	private static GameManager instance;
	public bool b_FirstTimeGame,b_IsFirstTime,b_ratingDialogShown;
	public bool b_OneDirtDone,b_TwoDirtDone,b_ThreeDirtDone,b_FourDirtDone,b_FiveDirtDone,b_SixDirtDone;//Sponge.cs
	public bool b_DirstCompleted;//Dirt.cs
	/// <summary>
	/// Defaults until changed: truck 1, truck colour 3, and car, colour and tyre selections 1.
	/// </summary>
	public int i_TruckNo = 1,i_TruckColorNo = 3, i_SelectedCar = 1, i_SelectedColor = 1, i_SelectedTyre = 1;
	public bool b_SecondTyreDone, b_ThirdTyreDone, b_FirstTyreDone, b_AllTyreDone; //Fullramp.cs
	public bool b_SoapFirstPos, b_SoapCompleted;//Soap.cs
	public bool b_SoapUpdateStopper;//Soap.cs
	public bool b_WaterShowerDone, b_WaterShowerFirst, b_WaterCompleted;//Water.cs
	public bool b_TowelDone, b_TowelCompleted;//Towel.cs
	public bool b_ShinerDone, b_ShinerCompleted;
	public bool b_CrackFirstDone, b_CrackSecondDone, b_AllCrackDone;//crack.cs
	public string s_DialogObjectName = string.Empty;//exit.cs
	public bool b_ExitDialogEnable, b_BtnEnabled;
	public Vector3 v_LastPosition = Vector3.zero, v_CurrentPosition = Vector3.zero;//TowelMove.cs
	public GameObject HandObject;
	//Save file properties
	public int i_SelectedSticker, i_SelectedAddon, i_SelectedLight, i_SelectedSmiley, i_SelectedBg;
	public float f_StickerX, f_StickerY, f_SmileyX,f_SmileyY, f_AddonX, f_AddonY;
	public float f_SoapDummyValue, f_ShowerDummyValue;
	public bool isCarrotEnabled;
	//ad implementation
	public int sceneCount = 0;
	public int adCount = 0;
	#endregion

	private GameManager() {

	}
	public static GameManager Instance {
		get {
			// Created on first access; later calls return the same object.
			if(instance == null) {
				instance = new GameManager();
			}
			return instance;
		}
	}
}
