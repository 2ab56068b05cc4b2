using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class GameController : MonoBehaviour {

	public GameObject[] ingameUI;
	public GameObject menu_help_people;
	public GameObject menu_help_phone;
	public GameObject menu_pause;

	public GameObject[] answerBtns;
	public tk2dTextMesh[] answersTexts;
	public tk2dTextMesh[] answersLetters;
	public tk2dSprite[] answersBG;

	public tk2dSprite[] helpBtns;

	public tk2dTextMesh title;
	public tk2dTextMesh question;

	public tk2dCameraAnchor sideloadBg;
	public Transform sideloadSelector;

	public tk2dTextMesh bonusText;


	bool language;
	LocalizedStrings langstrings;
	int current_question = 0;




	private int right_answer;
	private ArrayList answers = new ArrayList();
	private string question_title;
	private bool bonus1 = true;
	private bool bonus2 = true;
	private bool bonus3 = true;
	private bool fifty;

	Color normalTextColor;
	Color normalLetterColor;
	Color winTextColor;
	Color winLetterColor;
	Color loseTextColor;
	Color loseLetterColor;
	
	bool paused = true;
	bool siding = false;
	bool purchased = false;

	// Use this for initialization
	void Start () {
		normalTextColor = new Color(176/255f,1,241/255f,1);
		normalLetterColor = new Color(59/255f, 181/255f, 181/255f, 1);
		winTextColor = new Color(30/255f, 177/255f, 150/255f, 1);
		winLetterColor = new Color(40/255f, 216/255f, 140/255f,1);
		loseTextColor = new Color(1, 207/255f, 80/255f, 1);
		loseLetterColor = new Color(243/255f, 151/255f, 50/255f, 1);
		
		langstrings = new LocalizedStrings();
		if (Application.systemLanguage.Equals(SystemLanguage.Russian))
			language = true;

		GameInit ();
		CheckStore();
		ShowAds(true);
	}
	
	void OnEnable(){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void OnDisable(){
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
	private void Click(){
		print("click");
	}

	private void Pause(){
		paused = true;
		ShowIngameUI (false);
		menu_pause.SetActive(true);
		menu_pause.GetComponent<PauseMenu>().InitializePause(language, langstrings);
	}

	private void PauseMillion(){
		paused = true;
		ShowIngameUI (false);
		menu_pause.SetActive(true);
		menu_pause.GetComponent<PauseMenu>().InitializePause(language, langstrings);
		menu_pause.GetComponent<PauseMenu>().ShowSave(15);
	}

	private void PauseFail(){
		paused = true;
		ShowIngameUI (false);
		menu_pause.SetActive(true);
		menu_pause.GetComponent<PauseMenu>().InitializePause(language, langstrings);
		menu_pause.GetComponent<PauseMenu>().ShowFail(current_question);
	}
	
	
	private void HelpPeople(){
		if (paused || siding)		//careful
			return;
		
		if (bonus1) {
			bonus1 = false;
			helpBtns[0].spriteId = 9;
			ShowIngameUI (false);
			int first = 5;
			int second = 5;
			if (fifty) {
				for (int i = 0; i < answerBtns.Length; i++) {
					if (!answerBtns [i].activeInHierarchy) {
						if (first == 5) first = i;
						else second = i;
					}
				}
			}
			menu_help_people.SetActive (true);
			menu_help_people.GetComponent<HelpPeople> ().SetupPeopleHelp (right_answer, answers, current_question, fifty, first, second, language, langstrings);
		}
	}

	private void HelpPhone(){
		if (paused || siding)		//careful
			return;

		if (bonus2) {
			bonus2 = false;
			helpBtns[1].spriteId = 13;
			ShowIngameUI (false);
			int first = 5;
			int second = 5;
			if (fifty) {
				for (int i = 0; i < answerBtns.Length; i++) {
					if (!answerBtns [i].activeInHierarchy) {
						if (first == 5) first = i;
						else second = i;
					}
				}
			}
			menu_help_phone.SetActive (true);
			menu_help_phone.GetComponent<HelpPhone> ().SetupPhoneHelp (right_answer, answers, current_question, fifty, first, second, language, langstrings);
		}
		
	}

	private void HelpPercent(){
		if (paused || siding)		//careful
			return;
		
		
		if (bonus3) {
			bonus3 = false;
			fifty = true;
			helpBtns[2].spriteId = 11;
			int first = -1;
			int second = -1;
			while(true){
				int random = UnityEngine.Random.Range(0,4);
				if (first.Equals(-1)){
					if (!random.Equals(right_answer))
						first = random;
				}
				else{
					if (random != right_answer && random != first){
						second = random;
						break;
					}
				}
			}
			answerBtns[first].SetActive(false);
			answerBtns[second].SetActive(false);
		}
	}

	private void AnswerA(){
		if (paused || siding)		//careful
			return;

		paused = true;
		if (right_answer.Equals(0)) {
			//ok
			answersBG[0].spriteId = 6;
			answersTexts[0].color = winTextColor;
			answersLetters[0].color = winLetterColor;
			answersTexts[0].Commit();
			answersLetters[0].Commit();
			CheckWin(0);
		}
		else {
			answersBG[0].spriteId = 4;
			answersBG[right_answer].spriteId = 6;
			answersTexts[0].color = loseTextColor;
			answersLetters[0].color = loseLetterColor;
			answersTexts[0].Commit();
			answersLetters[0].Commit();
			answersTexts[right_answer].color = winTextColor;
			answersLetters[right_answer].color = winLetterColor;
			answersTexts[right_answer].Commit();
			answersLetters[right_answer].Commit();
			Fail(0);
		}
	}

	private void AnswerB(){
		if (paused || siding)		//careful
			return;

		paused = true;
		if (right_answer.Equals (1)) {
						//ok
			answersBG[1].spriteId = 6;
			answersTexts[1].color = winTextColor;
			answersLetters[1].color = winLetterColor;
			answersTexts[1].Commit();
			answersLetters[1].Commit();
						CheckWin (1);
				} else {
			answersBG[1].spriteId = 4;
			answersBG[right_answer].spriteId = 6;
						answersTexts[1].color = loseTextColor;
						answersLetters[1].color = loseLetterColor;
						answersTexts[1].Commit();
						answersLetters[1].Commit();
						answersTexts[right_answer].color = winTextColor;
						answersLetters[right_answer].color = winLetterColor;
						answersTexts[right_answer].Commit();
						answersLetters[right_answer].Commit();
						Fail (1);
				}
	}

	private void AnswerC(){
		if (paused || siding)		//careful
			return;

		paused = true;
		if (right_answer.Equals(2)) {
						//ok
			answersBG[2].spriteId = 6;
			answersTexts[2].color = winTextColor;
			answersLetters[2].color = winLetterColor;
			answersTexts[2].Commit();
			answersLetters[2].Commit();
						CheckWin (2);
				} else {
			answersBG[2].spriteId = 4;
			answersBG[right_answer].spriteId = 6;
						answersTexts[2].color = loseTextColor;
						answersLetters[2].color = loseLetterColor;
						answersTexts[2].Commit();
						answersLetters[2].Commit();
						answersTexts[right_answer].color = winTextColor;
						answersLetters[right_answer].color = winLetterColor;
						answersTexts[right_answer].Commit();
						answersLetters[right_answer].Commit();
						Fail (2);
				}
	}

	private void AnswerD(){
		if (paused || siding)		//careful
			return;

		paused = true;
		if (right_answer.Equals (3)) {
						//ok
			answersBG[3].spriteId = 6;
			answersTexts[3].color = winTextColor;
			answersLetters[3].color = winLetterColor;
			answersTexts[3].Commit();
			answersLetters[3].Commit();
						CheckWin (3);
				} else {
			answersBG[3].spriteId = 4;
			answersBG[right_answer].spriteId = 6;
						answersTexts[3].color = loseTextColor;
						answersLetters[3].color = loseLetterColor;
						answersTexts[3].Commit();
						answersLetters[3].Commit();
						answersTexts[right_answer].color = winTextColor;
						answersLetters[right_answer].color = winLetterColor;
						answersTexts[right_answer].Commit();
						answersLetters[right_answer].Commit();
						Fail (3);
				}

	}

	private void CheckWin(int ai){
		StartCoroutine ("WinCorotine", ai);
	}

	IEnumerator WinCorotine(int anum){
		float tweenDuration = 0.3f;
		float tweenTimeElapsed = 0;
		
		Vector3 tweenTargetScale = Vector3.one;
		Vector3 tweenStartingScale = new Vector3(0.9f, 0.9f, 0.9f);
		Vector3 tweenStartingScale2 = new Vector3(1.1f, 1.1f, 1.1f);
		while (tweenTimeElapsed < tweenDuration)
		{
			answerBtns[anum].transform.localScale = Vector3.Lerp(tweenTargetScale, tweenStartingScale, tweenTimeElapsed/tweenDuration);
			yield return null;
			tweenTimeElapsed += tk2dUITime.deltaTime;
		}
		tweenTimeElapsed = 0;
		while (tweenTimeElapsed < tweenDuration)
		{
			answerBtns[anum].transform.localScale = Vector3.Lerp(tweenStartingScale, tweenStartingScale2, tweenTimeElapsed/tweenDuration);
			yield return null;
			tweenTimeElapsed += tk2dUITime.deltaTime;
		}
		tweenTimeElapsed = 0;
		tweenDuration = 0.1f;
		while (tweenTimeElapsed < tweenDuration)
		{
			answerBtns[anum].transform.localScale = Vector3.Lerp(tweenStartingScale2, tweenTargetScale, tweenTimeElapsed/tweenDuration);
			yield return null;
			tweenTimeElapsed += tk2dUITime.deltaTime;
		}
		answerBtns[anum].transform.localScale = tweenTargetScale;
		tweenTimeElapsed = 0;
		tweenDuration = 0.4f;
		bonusText.text = getCurrentBonus(current_question);
		bonusText.Commit();
		yield return new WaitForSeconds(0.5f);
		tweenStartingScale = new Vector3(0.5f, 0.5f, 0.5f);
		tweenTargetScale = new Vector3(0.1f, 0.1f, 0.1f);
		Vector3 tweenStartingPos = new Vector3(2,32,0.1f);
		Vector3 tweenTargetPos = new Vector3(0,0,0.1f);
		while (tweenTimeElapsed < tweenDuration)
		{
			bonusText.scale = Vector3.Lerp(tweenStartingScale, tweenTargetScale, tweenTimeElapsed/tweenDuration);
			bonusText.gameObject.transform.localPosition = Vector3.Lerp(tweenStartingPos, tweenTargetPos, tweenTimeElapsed/tweenDuration);
			yield return null;
			tweenTimeElapsed += tk2dUITime.deltaTime;
		}
		bonusText.text = string.Empty;
		bonusText.Commit();
		bonusText.scale = tweenStartingScale;
		bonusText.gameObject.transform.localPosition = tweenStartingPos;

		if (current_question < 14)
			NextQuestion();
		else
			PauseMillion();
	}

	private void NextQuestion(){
		current_question = current_question + 1;
		answers.Clear ();
		resetAnswerBg ();
		GameInit ();
	}

	private void Fail(int ai){
		StartCoroutine ("FailCorotine", ai);
	}
	
	IEnumerator FailCorotine(int anum){
		float tweenDuration = 0.3f;
		float tweenTimeElapsed = 0;
		
		Vector3 tweenTargetScale = Vector3.one;
		Vector3 tweenStartingScale = new Vector3(0.9f, 0.9f, 0.9f);
		Vector3 tweenStartingScale2 = new Vector3(1.1f, 1.1f, 1.1f);
		while (tweenTimeElapsed < tweenDuration)
		{
			answerBtns[anum].transform.localScale = Vector3.Lerp(tweenTargetScale, tweenStartingScale2, tweenTimeElapsed/tweenDuration);
			yield return null;
			tweenTimeElapsed += tk2dUITime.deltaTime;
		}
		tweenTimeElapsed = 0;
		while (tweenTimeElapsed < tweenDuration)
		{
			answerBtns[anum].transform.localScale = Vector3.Lerp(tweenStartingScale2, tweenStartingScale, tweenTimeElapsed/tweenDuration);
			yield return null;
			tweenTimeElapsed += tk2dUITime.deltaTime;
		}
		tweenTimeElapsed = 0;
		tweenDuration = 0.1f;
		while (tweenTimeElapsed < tweenDuration)
		{
			answerBtns[anum].transform.localScale = Vector3.Lerp(tweenStartingScale, tweenTargetScale, tweenTimeElapsed/tweenDuration);
			yield return null;
			tweenTimeElapsed += tk2dUITime.deltaTime;
		}
		answerBtns[anum].transform.localScale = tweenTargetScale;
		yield return new WaitForSeconds(1.2f);
		PauseFail();
	}

	private void resetAnswerBg(){

		answerBtns [0].SetActive (true);
		answerBtns [1].SetActive (true);
		answerBtns [2].SetActive (true);
		answerBtns [3].SetActive (true);
				
		answersBG[0].spriteId = 3;
		answersBG[1].spriteId = 3;
		answersBG[2].spriteId = 3;
		answersBG[3].spriteId = 3;

		answersLetters[0].color = normalLetterColor;
		answersLetters[1].color = normalLetterColor;
		answersLetters[2].color = normalLetterColor;
		answersLetters[3].color = normalLetterColor;
		answersLetters[0].Commit();
		answersLetters[1].Commit();
		answersLetters[2].Commit();
		answersLetters[3].Commit();
		answersTexts[0].color = normalTextColor;
		answersTexts[1].color = normalTextColor;
		answersTexts[2].color = normalTextColor;
		answersTexts[3].color = normalTextColor;
		answersTexts[0].Commit();
		answersTexts[1].Commit();
		answersTexts[2].Commit();
		answersTexts[3].Commit();
	}

	private void resetBonuses(){
		this.bonus1 = true;
		this.bonus2 = true;
		this.bonus3 = true;

		helpBtns[0].spriteId = 8;
		helpBtns[1].spriteId = 12;
		helpBtns[2].spriteId = 10;
	}

	private void GameInit(){
		answersTexts [0].scale = new Vector3(0.6f, 0.6f, 0.6f);
		answersTexts [1].scale = new Vector3(0.6f, 0.6f, 0.6f);
		answersTexts [2].scale = new Vector3(0.6f, 0.6f, 0.6f);
		answersTexts [3].scale = new Vector3(0.6f, 0.6f, 0.6f);
		title.text = langstrings.GetString ("question_title", language).Replace (langstrings.GetSeparator (), (current_question + 1).ToString());
		title.Commit ();
		Question question = new Question (current_question,language);
		question_title = question.GetTitle ();
		answers = question.getAnswers ();
		right_answer = question.GetRightAnswer ();
		this.question.text = question_title;
		this.question.Commit ();
		if (((string)answers [0]).Length > 16)
			answersTexts [0].scale = new Vector3 (0.5f, 0.5f, 0.5f);
		if (((string)answers [1]).Length > 16)
			answersTexts [1].scale = new Vector3 (0.5f, 0.5f, 0.5f);
		if (((string)answers [2]).Length > 16)
			answersTexts [2].scale = new Vector3 (0.5f, 0.5f, 0.5f);
		if (((string)answers [3]).Length > 16)
			answersTexts [3].scale = new Vector3 (0.5f, 0.5f, 0.5f);
		answersTexts [0].text = (string)answers [0];
		answersTexts [1].text = (string)answers [1];
		answersTexts [2].text = (string)answers [2];
		answersTexts [3].text = (string)answers [3];
		answersTexts [0].Commit ();
		answersTexts [1].Commit ();
		answersTexts [2].Commit ();
		answersTexts [3].Commit ();

		this.fifty = false;
		this.paused = false;
	}

	private void PeopleOk(){
		menu_help_people.SetActive (false);
		ShowIngameUI (true);
	}
	
	private void PhoneOk(){
		//close phone menu
		menu_help_phone.SetActive (false);
		ShowIngameUI (true);
	}

	public void PauseResume(){
		menu_pause.SetActive (false);
		ShowIngameUI (true);
		this.paused = false;
	}
	
	public void PauseExit(){
		ShowAds (false);
		Application.LoadLevelAsync(1);
	}
	
	private void PauseSave(){
		menu_pause.GetComponent<PauseMenu>().ShowSave(current_question);
	}

	private void ShowIngameUI(bool show){
		if (show) {
			ingameUI [0].SetActive (true);
			ingameUI [1].SetActive (true);
			ingameUI [2].SetActive (true);
			ingameUI [3].SetActive (true);
			ingameUI [4].SetActive (true);
			ingameUI [5].SetActive (true);
				} else {
			ingameUI [0].SetActive (false);
			ingameUI [1].SetActive (false);
			ingameUI [2].SetActive (false);
			ingameUI [3].SetActive (false);
			ingameUI [4].SetActive (false);
			ingameUI [5].SetActive (false);
				}

	}

	private void SideLoad(){
		siding = true;
		setSelectorForSideload ();
		ingameUI [2].SetActive (false);
		ingameUI [5].SetActive (false);
		iTween.ValueTo (this.gameObject, iTween.Hash("from", 
		                                             new Vector2(-132,0), 
		                                             "to", 
		                                             new Vector2(0,0), 
		                                             "time", 
		                                             0.5f, 
		                                             "easetype", 
		                                             iTween.EaseType.easeInCubic, 
		                                             "oncompletetarget", 
		                                             this.gameObject, 
		                                             "oncomplete", 
		                                             "SideloadBack", 
		                                             "onupdate", 
		                                             "OnUpdate"));
	}

	private void SideloadBack(){
		iTween.ValueTo (this.gameObject, iTween.Hash("from", 
		                                             new Vector2(0,0), 
		                                             "to", 
		                                             new Vector2(-132,0), 
		                                             "time", 
		                                             0.3f, 
		                                             "easetype", 
		                                             iTween.EaseType.easeInCubic, 
		                                             "delay", 
		                                             2.0f, 
		                                             "onupdate", 
		                                             "OnUpdate", 
		                                             "oncompletetarget", 
		                                             this.gameObject, 
		                                             "oncomplete", 
		                                             "SideloadBackComplete"));

	}

	void OnUpdate(Vector2 change){
		sideloadBg.offset = change;
	}

	void SideloadBackComplete(){
		ingameUI [2].SetActive (true);
		ingameUI [5].SetActive (true);
		this.siding = false;
	}

	void setSelectorForSideload(){
		switch (this.current_question) {
		case 0: {
			sideloadSelector.localPosition = new Vector3(0,-180,-0.62f);
			break;
				}
		case 1: {
			sideloadSelector.localPosition = new Vector3(0,-140,-0.62f);
			break;
				}
		case 2: {
			sideloadSelector.localPosition = new Vector3(0,-120,-0.62f);
			break;
				}
		case 3: {
			sideloadSelector.localPosition = new Vector3(0,-100,-0.62f);
			break;
				}
		case 4: {
			sideloadSelector.localPosition = new Vector3(0,-80,-0.62f);
			break;
				}
		case 5: {
			sideloadSelector.localPosition = new Vector3(0,-60,-0.62f);
			break;
				}
		case 6: {
			sideloadSelector.localPosition = new Vector3(0,-40,-0.62f);
			break;
				}
		case 7: {
			sideloadSelector.localPosition = new Vector3(0,-20,-0.62f);
			break;
				}
		case 8: {
			sideloadSelector.localPosition = new Vector3(0,0,-0.62f);
			break;
				}
		case 9: {
			sideloadSelector.localPosition = new Vector3(0,20,-0.62f);
			break;
				}
		case 10: {
			sideloadSelector.localPosition = new Vector3(0,40,-0.62f);
			break;
				}
		case 11: {
			sideloadSelector.localPosition = new Vector3(0,60,-0.62f);
			break;
				}
		case 12: {
			sideloadSelector.localPosition = new Vector3(0,80,-0.62f);
			break;
				}
		case 13: {
			sideloadSelector.localPosition = new Vector3(0,100,-0.62f);
			break;
				}
		case 14: {
			sideloadSelector.localPosition = new Vector3(0,120,-0.62f);
			break;
				}
		}
	}

	private void CleanBeforeNew(){
		current_question = 0;
		answers.Clear ();
		resetAnswerBg ();
		resetBonuses ();
		GameInit ();
	}

	public static string getCurrentBonus(int question){
		string toret = string.Empty;
		switch (question) {
		case 0: {
			toret = "$100";
			break;
		}
		case 1: {
			toret = "$200";
			break;
		}
		case 2: {
			toret = "$300";
			break;
		}
		case 3: {
			toret = "$500";
			break;
		}
		case 4: {
			toret = "$1.000";
			break;
		}
		case 5: {
			toret = "$2.000";
			break;
		}
		case 6: {
			toret = "$4.000";
			break;
		}
		case 7: {
			toret = "$8.000";
			break;
		}
		case 8: {
			toret = "$16.000";
			break;
		}
		case 9: {
			toret = "$32.000";
			break;
		}
		case 10: {
			toret = "$64.000";
			break;
		}
		case 11: {
			toret = "$125.000";
			break;
		}
		case 12: {
			toret = "$250.000";
			break;
		}
		case 13: {
			toret = "$500.000";
			break;
		}
		case 14: {
			toret = "1 MILLION";
			break;
		}
		default: 
					break;
		}
		return toret;
	}

	private void ShareWin(){
		using (AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaClass ij = new AndroidJavaClass("android.content.Intent"))
			{
				AndroidJavaObject ACTION_SEND = ij.GetStatic<AndroidJavaObject>("ACTION_SEND");
				AndroidJavaObject i = new AndroidJavaObject("android.content.Intent", ACTION_SEND);
				AndroidJavaObject EXTRA_TEXT = ij.GetStatic<AndroidJavaObject>("EXTRA_TEXT");
				AndroidJavaObject EXTRA_SUBJECT = ij.GetStatic<AndroidJavaObject>("EXTRA_SUBJECT");
				i.Call<AndroidJavaObject>("setType", "text/plain");
				i.Call<AndroidJavaObject>("putExtra", EXTRA_SUBJECT, "Win in Ultimate Twivia");
				i.Call<AndroidJavaObject>("putExtra", EXTRA_TEXT, langstrings.GetString("win_android_sharetext", language).Replace(langstrings.GetSeparator(), menu_pause.GetComponent<PauseMenu>().GetCurrentWinning()));
				AndroidJavaObject jChooser = new AndroidJavaObject("android.content.Intent");
				jChooser = ij.CallStatic<AndroidJavaObject>("createChooser", i, "Select service:");
				using (AndroidJavaObject activity = up.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					activity.Call("startActivity", jChooser);
				}
			}
		}
	}

	private void WinNewGame(){
		this.PauseResume();
		this.CleanBeforeNew ();
	}

	private void CheckStore(){
		purchased = false;
		#if UNITY_ANDROID
		if (PlayerPrefs.GetInt("iabads", 0).Equals(382))
			purchased = true;
		if (PlayerPrefs.GetInt("iabad", 0).Equals(734))
			purchased = true;
		if (PlayerPrefs.GetInt("iabsupport", 0).Equals(901))
			purchased = true;
		if (PlayerPrefs.GetInt("iabsupports", 0).Equals(495))
						purchased = true;
		#endif
	
	}

	private void ShowAds(bool show){
		if (purchased)
			return;

		if (show) {
			AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");
			AdMobAndroid.createBanner(AdMobAndroidAd.Banner, AdMobAdPlacement.Bottom);   	
		} else {
			AdMobAndroid.destroyBanner();
		}
	
	}


	// Update is called once per frame
	void Update () {
					if (Input.GetKeyUp (KeyCode.Escape))
							if (!paused && !siding && !menu_help_people.activeInHierarchy && !menu_help_phone.activeInHierarchy)
									Pause ();
	}
}
