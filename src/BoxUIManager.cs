/*
 * Plays a box-opening reward sequence: Open takes a dictionary of item id to amount and a close
 * callback, flies the box model in, and then each tap either skips the running stage or reveals
 * the next prize. Every stage is a coroutine timed by NGUI's RealTime, and particle systems are
 * stepped by hand with Simulate, so the whole sequence follows real time. Three tween flags and
 * their skip flags form the state that OnClickAnyWhere reads. When the dictionary runs out, the
 * panel closes and the callback fires.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class BoxUIManager : BaseUI {
	//Fly to middle Start and End
	[SerializeField]
	Transform mBoxShowStartPos;
	[SerializeField]
	Transform mBoxShowEndPos;

	//Camera depth
	[SerializeField]
	Camera mCamera3d;

	//Lock UI Depth
	public override float CameraDepth{
		get {return base.CameraDepth;}
		// Keeps the 3D box camera one depth below the UI camera, so the box renders first and the
		// NGUI widgets draw over it.
		set {
			base.CameraDepth = value;
			this.mCamera3d.depth = value - 1f;
		}
	}

	//Box Model
	[SerializeField]
	GameObject mBoxModel;
	[SerializeField]
	Animation mBoxAnimation;

	//Prize Number
	[SerializeField]
	UILabel mRestPrizeCount;


	//Prize Icon
	[SerializeField]
	UISprite mPrizeIcon;
	[SerializeField]
	UILabel mPrizeNum;
	[SerializeField]
	UILabel mPrizeTypeCount;
	[SerializeField]
	UISprite mPrizeTypeCountBase;

	//Box Effect
	[SerializeField]
	GameObject mBoxShinningEffect;
	[SerializeField]
	GameObject mOpenEffect;
	[SerializeField]
	GameObject mOpenedEffect;
	[SerializeField]
	GameObject mTrailEffect;

	//State in update
	private Dictionary<int,int> m_arrPrizeList;
	private int m_uiCurrentShowPrizeIndex;
	/// <summary>
	/// Each m_bTweening* flag is true while its stage runs, and the matching skip flag makes that
	/// stage's loop exit and snap to its end state.
	/// </summary>
	private bool m_bShouldSkip;
	private bool m_bTweening;
	private bool m_bTweeningFlyIcon;
    private bool m_bShouldSkipFlyIcon;
	private bool m_bTweeningCountNumber;
    private bool m_bShouldSkipCounting;
    private System.Action m_kCloseCallBack;

	//Box Prize Id
    public static int mBoxPrizeId = 650001;

	//For simple logic
	private static float m_dFlyTime = 0.5f;
	private static float m_dFlyPrizeTime = 0.5f;
    private static float m_dCountNumberTime = 0.5f;

	/// <summary>
	/// A tap skips only the running stage, checked in the order box fly, icon fly, count; with none
	/// running it reveals the next prize, or closes after the last.
	/// </summary>
	public void OnClickAnyWhere(){
		if(m_bTweening){
			this.m_bShouldSkip = true;
		} else if(m_bTweeningFlyIcon) {
			this.m_bShouldSkipFlyIcon = true;
		} else if(m_bTweeningCountNumber) {
			this.m_bShouldSkipCounting = true;
		}else {
            ShowNextPrize();
        }
	}

    public void Open(Dictionary<int, int> arrPrize,System.Action OnClose) {
		base.Open();
		NGUITools.SetActive(this.mTrailEffect,false);
		NGUITools.SetActive(this.mOpenedEffect,false);
		NGUITools.SetActive(this.mOpenEffect,false);
		this.m_arrPrizeList = arrPrize;
        m_kCloseCallBack = OnClose;

		this.m_uiCurrentShowPrizeIndex = 0;

        this.ReadyToOpenBox();
	}

	public override void UpdateUI() {
	}

	private void ReadyToOpenBox() {
		// PlayEffect and DelayToPlayTrail never end by themselves, so loops from an earlier
		// opening must be stopped here.
		this.StopAllCoroutines();
		this.mBoxModel.transform.position = this.mBoxShowStartPos.position;
		this.mPrizeIcon.enabled = false;
		this.mPrizeNum.enabled = false;
		this.m_bShouldSkip = m_bShouldSkipCounting = m_bShouldSkipFlyIcon = false;
		this.mPrizeTypeCount.enabled = false;
		this.mPrizeTypeCountBase.enabled = false;


		// The shining effect runs only until ShowNextPrize stops all coroutines.
		this.StartCoroutine(this.PlayEffect(this.mBoxShinningEffect));
		
		this.StartCoroutine(this.FlyToCenter());
	}

	public override void Close(){
		this.StopAllCoroutines();
		base.Close();
		if(this.m_kCloseCallBack!=null){
			this.m_kCloseCallBack.Invoke();	
		}
	}


	/// <summary>
	/// Shows the next prize.
	/// </summary>
	private void ShowNextPrize(){
		// Clears skip flags so a stale tap cannot cut the new stages short.
		this.m_bShouldSkip = m_bShouldSkipCounting = m_bShouldSkipFlyIcon = false;

		// A dictionary has no index, so every entry is walked and the one at the current position
		// is kept; with index 1, the second enumerated entry is chosen.
		int iEntryIndex = 0;
		KeyValuePair<int,int> prizeShouldShow = new KeyValuePair<int, int>();
		foreach(KeyValuePair<int,int> itr in this.m_arrPrizeList){
			if(iEntryIndex == this.m_uiCurrentShowPrizeIndex){
				prizeShouldShow = itr;
			}
			++iEntryIndex;
		}

		// Past the last entry the pair stays default with Key 0, which ends the sequence.
		if(prizeShouldShow.Key == 0){
			this.Close();
			return;
		}

		this.mPrizeIcon.enabled = true;
		this.mPrizeNum.enabled = true;
		NGUITools.SetActive(this.mOpenEffect,true);
		NGUITools.SetActive(this.mOpenedEffect,true);
		mPrizeNum.text = string.Empty;
        AtlasManager.s_Instance.SetItemIconById(prizeShouldShow.Key, mPrizeIcon, false);

		// Stops the shining loop and the previous prize's loops before the new set starts.
		this.StopAllCoroutines();

		this.StartCoroutine(this.PlayBoxAnimation());

		this.StartCoroutine(this.FlyPrizeToCenter(prizeShouldShow.Value));

		//Particles System get RealTime.deltaTime
		this.StartCoroutine(this.PlayEffect(this.mOpenEffect));
		this.StartCoroutine(this.PlayEffect(this.mOpenedEffect));
		this.StartCoroutine(this.DelayToPlayTrail());
		// Incremented before the count finishes, so the remaining-count label already excludes
		// this prize.
		++this.m_uiCurrentShowPrizeIndex;
	}


	/// <summary>
	/// Delaies to play trail.
	/// </summary>
	/// <returns>The to play trail.</returns>
	private IEnumerator DelayToPlayTrail(){
		// Waits a little over 0.3 s of real time, then enables the trail and steps its particles
		// every frame.
		float dStartTime = RealTime.time;
		while(RealTime.time - dStartTime <= 0.3f)
		{
			yield return 0;
		}
		NGUITools.SetActive(this.mTrailEffect,true);
		ParticleSystem[] systemOpend = this.mTrailEffect.GetComponentsInChildren<ParticleSystem>();
		dStartTime = RealTime.time;
		while(true){
			foreach(var system in systemOpend){
				system.Simulate(RealTime.deltaTime,true,false);
			}
			yield return 0;
		}
	}


	/// <summary>
	/// Plaies the effect.
	/// </summary>
	/// <returns>The effect.</returns>
	/// <param name="effectParent">Effect parent.</param>
	private IEnumerator PlayEffect(GameObject effectParent){
		// Steps every child particle system by the real frame time each frame; only
		// StopAllCoroutines ends this loop.
		ParticleSystem[] systemOpend = effectParent.GetComponentsInChildren<ParticleSystem>();
		float dStartTime = RealTime.time;
		while(true){
			foreach(var system in systemOpend){
				system.Simulate(RealTime.deltaTime,true,false);
			}
			yield return 0;
		}
	}

	/// <summary>
	/// Plaies the box animation.
	/// </summary>
	/// <returns>The box animation.</returns>
	private IEnumerator PlayBoxAnimation(){
		// Each frame plays "Open", sets its time to the real elapsed time, samples that pose and
		// stops, so the clip follows RealTime; it ends once elapsed time exceeds the clip length.
		float dStartTime = RealTime.time;
		float dAniLength = this.mBoxAnimation["Open"].length;
		while(RealTime.time - dStartTime <= dAniLength)
		{
			this.mBoxAnimation.Play("Open");
			this.mBoxAnimation["Open"].time = RealTime.time - dStartTime;
			this.mBoxAnimation.Sample();
			this.mBoxAnimation.Stop();
			yield return 0;
		}
	}


	/// <summary>
	/// Flies the prize to center.
	/// </summary>
	/// <returns>The prize to center.</returns>
	private IEnumerator FlyPrizeToCenter(int endNum) {
		NGUITools.SetActive(this.mPrizeIcon.gameObject,false);
		// The fly stage counts from here, its 0.3 s wait included, so an early click skips the fly
		// and does not move on to the next prize.
		this.m_bTweeningFlyIcon = true;
		float dStartTime = RealTime.time;
		while(RealTime.time - dStartTime <= 0.3f)
		{
			yield return 0;
		}
		NGUITools.SetActive(this.mPrizeIcon.gameObject,true);
		Vector3 startPrizePos = Vector3.zero;
		Vector3 endPrizePos = new Vector3(0f,200f,0f);


		Vector3 startScale = Vector3.zero;
		Vector3 endScale = Vector3.one;

		dStartTime = RealTime.time;
		// Grows the icon from zero scale at the local origin to full scale 200 units up over 0.5
		// s; on a skip, the lines below snap it to the end pose.
		while(RealTime.time - dStartTime < m_dFlyPrizeTime && !m_bShouldSkipFlyIcon) {
			float dRatio = (RealTime.time - dStartTime)/m_dFlyPrizeTime;
			this.mPrizeIcon.transform.localPosition = Vector3.Lerp(startPrizePos,endPrizePos,dRatio);
			this.mPrizeIcon.transform.localScale = Vector3.Lerp(startScale,endScale,dRatio);
			yield return 0;
		}
		this.m_bTweeningFlyIcon = false;
		this.mPrizeIcon.transform.localPosition = endPrizePos;
		this.mPrizeIcon.transform.localScale = endScale;
		
		int startNum = 0;
		int EndNum = endNum;
		dStartTime = RealTime.time;
		// Count time scales with the amount, clamped to 0.3–0.6 s: 1200 gives 0.4 s, 100 gives 0.3
		// s, 5000 gives 0.6 s.
		m_dCountNumberTime = ((float)endNum)/3000f;
		m_dCountNumberTime = Mathf.Clamp(m_dCountNumberTime,0.3f,0.6f);
		this.m_bTweeningCountNumber = true;
		while(RealTime.time - dStartTime < m_dCountNumberTime && !m_bShouldSkipCounting) {
			float dRatio = (RealTime.time - dStartTime)/m_dCountNumberTime;
			int value = Mathf.FloorToInt(Mathf.Lerp(startNum,EndNum,dRatio));
			this.mPrizeNum.text = "X"+value;
			yield return 0;
		}
		this.mPrizeNum.text = "X"+EndNum;
		// With three prizes, after the first this reads 2.
		this.mPrizeTypeCount.text = string.Empty + (m_arrPrizeList.Count - m_uiCurrentShowPrizeIndex);
		this.m_bTweeningCountNumber =false;
	}

	/// <summary>
	/// Flies to center.
	/// </summary>
	/// <returns>To center.</returns>
	private IEnumerator FlyToCenter() {
		Vector3 startPos = this.mBoxShowStartPos.position;
		Vector3 endPos = this.mBoxShowEndPos.position;

		float dStartTime = RealTime.time;

		//skip the animation
		this.mBoxAnimation.Play("Open");
		// Samples the clip's first frame so the box starts the fly in that pose.
		this.mBoxAnimation["Open"].time=0;
		this.mBoxAnimation.Sample();
		this.mBoxAnimation.Stop();

		this.m_bTweening = true;
		while(RealTime.time - dStartTime <= m_dFlyTime && !m_bShouldSkip)
		{
			float dRatio = (RealTime.time - dStartTime)/m_dFlyTime;

			float dZ = Mathf.Lerp(startPos.z,endPos.z,dRatio);
			// Quarter-cosine height: ratio 0 gives the start height, ratio 1 the end, and ratio
			// 0.5 about 71% of the way, so the box rises fast and eases in; x holds until the
			// snap.
			float dY = startPos.y + (endPos.y - startPos.y)*Mathf.Cos(90.0f/180*Mathf.PI * (1 - dRatio));
			this.mBoxModel.transform.position = new Vector3(startPos.x, dY, dZ);
			yield return 0;
		}
		this.mBoxModel.transform.position = endPos;

		this.mPrizeTypeCount.enabled = true;
		// Shows the total prize count once the box lands.
		this.mPrizeTypeCount.text = string.Empty+this.m_arrPrizeList.Count;
		this.mPrizeTypeCountBase.enabled = true;
        this.m_bTweening = false;
	}

}
