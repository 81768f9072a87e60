/*
 * A shared modal dialog page with two layouts. OpenYesNo shows a yes and a no button, and OpenOK
 * shows a single OK button. Each sets the text, activates one mood face and keeps a callback. The
 * button handlers close the page and then pass true or false to that callback. The escape key is
 * routed to whichever button layout is showing.
 */
using UnityEngine;
using System;

public class DialogPage : BaseUI 
{
	public UILabel title;
	public UILabel content;
	public UILabel yesLabel;
	public UILabel noLabel;
	public UILabel okLabel;
	/// <summary>
	/// Indexed by the DialogMood value, so the order of this array must follow the order of the
	/// enum members.
	/// </summary>
	public GameObject[] moods;

	public DialogMood mood;
	public GameObject okBtn;
	public GameObject yesBtn;
	public GameObject noBtn;

	/// <summary>
	/// Holds the callback from the most recent Open call. Each Open call replaces it, and it is
	/// passed true for yes or OK and false for no.
	/// </summary>
	public Action<bool> mOnClickDelegate; 
	public override void UpdateUI()
	{
	}

	public void OnClickYesBtn()
	{
		// The page closes before the callback runs, so a callback that opens a new dialog is not
		// closed straight after.
		Close();

		if(mOnClickDelegate != null )
			mOnClickDelegate(true);
		
	}
	public override void Close()
	{
        base.CloseAndNoOpenPreWind();
	}
	public void OnClickNoBtn()
	{
		Close();
		if(mOnClickDelegate != null )
			mOnClickDelegate(false);

		// Only the no path resets sounds. Yes and OK do not.
		AudioManager.Instance.ResetSomeSound();
	}

	public void OpenYesNo( string content,string title = "" , string yesLabel = "是",string noLabel = "否", Action<bool> callback = null, DialogMood mood = DialogMood.Common )
	{
		Open();
		this.title.text = title;
		if(this.content!=null)
			this.content.text = content;

		this.yesLabel.text = yesLabel;
		this.noLabel.text = noLabel;

		okBtn.SetActive( false );
		yesBtn.SetActive( true );
		noBtn.SetActive( true );

		for(int i=0;i<moods.Length;i++)
			moods[i].SetActive(false);

		// Every mood face is hidden first so that only the requested one shows.
		moods[(int)mood].SetActive(true);

		var moodAnim = moods[(int)mood].GetComponent<Animation>();
		// The animation state is looked up by the clip name from GetAnimName. A missing state is
		// skipped, so the speed is left unchanged.
		var moodAnimState = moodAnim[GetAnimName(mood)];
		// The mood animation's speed is divided by Time.timeScale so it plays at normal speed
		// while the game is slowed. At a timeScale of 0.5 the speed becomes 2; paused, it stays 1.
		if(moodAnimState != null)
			moodAnimState.speed = Time.timeScale > 0 ? 1f / Time.timeScale : 1f;

		this.mOnClickDelegate = callback;
	}

	public void OpenOK( string content,string title = "" , string btnLabel = "确定", Action<bool> callback = null,DialogMood mood = DialogMood.Common)
	{
		Open();
		this.title.text = title;
		if(this.content!=null)
			this.content.text = content;
		// The OK layout reuses OnClickYesBtn, so its callback receives true.
		this.okLabel.text = btnLabel;

		okBtn.SetActive( true );
		yesBtn.SetActive( false );
		noBtn.SetActive( false );

		for(int i=0;i<moods.Length;i++)
			moods[i].SetActive(false);

		moods[(int)mood].SetActive(true);

		var moodAnim = moods[(int)mood].GetComponent<Animation>();
		var moodAnimState = moodAnim[GetAnimName(mood)];
		if(moodAnimState != null)
			moodAnimState.speed = 1f / Time.timeScale;

		this.mOnClickDelegate = callback;
	}

	public override void OnEscape()
	{
		// Escape acts as OK in the single-button layout and as no in the yes/no layout. When
		// neither button is active, it does nothing.
		if(okBtn.activeInHierarchy)
		{
			OnClickYesBtn();
		}
		else if(noBtn.activeInHierarchy)
		{
			OnClickNoBtn();
		} 
	}

	/// <summary>
	/// Maps a mood to the name of its animation clip. Moods not listed return null.
	/// </summary>
	public static string GetAnimName( DialogMood mood )
	{
		switch(mood)
		{
			case DialogMood.Common:
				return "EyeLook";
			case DialogMood.Happy:
				return "EyeLaugh";
			case DialogMood.Dizzy:
				return "EyeDizzy";
			default:
				return null;
		}
	}
}
