/*
 * Holds the mail state shared across the mail screens in one static instance: the unread count,
 * the mail list, and the prizes of the last received mail. EmailNetwork's response handlers fill
 * it, and the UI reads it back through the read-only properties.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class EmailDataMgr {

	public static EmailDataMgr s_Instance = new EmailDataMgr ();
	private int mEmailNumber;
	private List<EmailData> mEmailDataList= new List<EmailData>();

	//接收的邮件列表
	private List<GainItemData> mRecEmailList = new List<GainItemData>();

	public void UpdateEmailNumber(int number)
	{
		mEmailNumber = number;
	}

	public void UpdateEmailDataList(ArrayList arrayList)
	{
		mEmailDataList.Clear ();
		int index = 0;
		// Indices start at 1 and follow the order of the incoming list; EmailItem passes them to
		// EmailUI.UpdateItemPosition as the starting position for shifting rows.
		ApplyListArrayUtils.ApplyAllItem<EmailData>(arrayList, delegate (EmailData item) {
			index ++;
			item.index = index;
			mEmailDataList.Add(item);
		});
	
	}

	public void UpdateRecvEmailDataList(ArrayList arrayList)
	{
		mRecEmailList.Clear ();

		ApplyListArrayUtils.ApplyAllItem<RecvEmailData>(arrayList, delegate (RecvEmailData item) {

			GainItemData gainItemData = new GainItemData(item.prize_id,item.prize_count);
			mRecEmailList.Add(gainItemData);
		});

		GDM.SaveGameData ();
	}

	public List<GainItemData> EmailGainItems
	{
		get {
			return mRecEmailList;
		}
	}
	

	public List<EmailData> EmailDataList
	{
		get{
			return mEmailDataList;
		}
	}

	public int EmailNumber
	{
		get{
			return mEmailNumber;
		}
	}
}
