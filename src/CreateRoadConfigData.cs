/*
 * Picks endless-mode track piece names for one track state, one name per call. Init resets
 * progress and reads the tier count from the config row. Each GetNextTrackName call then loads the
 * next tier's names into a shared pool via GetDiff and draws a random name, preferring one that
 * differs from the previous pick. After all tiers are used, calls draw from the pool of tier index
 * mTotalDiffCount without replacement, refilling it when it runs dry. The single shared instance
 * keeps this progress between calls, so Init has to run before each new run.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateRoadConfigData  {
    static CreateRoadConfigData instance;
    /// <summary>
    /// Created on first access; every caller shares the same progress state.
    /// </summary>
    public static CreateRoadConfigData Instance
    {
        get {
            if (instance == null)
            {
                instance = new CreateRoadConfigData();
            }
            return instance;
        }
    }
    eEndlessState mUseTrackState = eEndlessState.KaErteXing;
    /// <summary>
    /// Index of the next tier to load; Init sets it to 0, and GetNextTrackName raises it until it
    /// equals mTotalDiffCount.
    /// </summary>
    int mCurrentDiffID = 1;
    int mTotalDiffCount;
    /// <summary>
    /// Last returned name; the tiered path passes it to FindNextTrackName to avoid an immediate
    /// repeat.
    /// </summary>
    string mUseTrackName = string.Empty;
    /// <summary>
    /// Candidate names for the current draw; both the tier picks and the end-phase picks remove
    /// entries from it.
    /// </summary>
    List<string> mRoadNameQueues = new List<string>();
    
    public void Init(eEndlessState state)
    {
        mUseTrackState = state;
        // Restarting at 0 makes the first call load FristTrackPiece through GetDiff.
        mCurrentDiffID = 0;
        ConfigEndlessTracak config_tracak = ConfigEndlessTracak.GetByKey((int)state);
        // DiffNum is how many tiers are stepped through, one per call, before the end phase
        // begins.
        mTotalDiffCount = config_tracak.DiffNum;
        // Clearing the name means the first pick has nothing to avoid.
        mUseTrackName = string.Empty;
        mRoadNameQueues.Clear();
    }
    public string GetNextTrackName()
    {
    
        // With DiffNum 3, calls one to three load tiers 0, 1 and 2, and the fourth and later calls
        // land here.
        if (mCurrentDiffID >= mTotalDiffCount)
        {
            //当前是最后一个Diff 均从最后一个Diff中随机取得
            mUseTrackName = FindNextTrackEndDiffName();
            return mUseTrackName;
        }
        else
        {
            //获取下一个Diff 值
            FillNextTrackNameData(mCurrentDiffID);
            mCurrentDiffID++;
            mUseTrackName = FindNextTrackName(mUseTrackName);
            // Emptying the pool after the last tier makes the next end-phase call refill it from
            // tier mTotalDiffCount instead of reusing what is left of this tier.
            if (mCurrentDiffID >= mTotalDiffCount)
            {
                mRoadNameQueues.Clear();
            }
            return mUseTrackName;
        }
    }


    /// <summary>
    /// Maps a tier index to its config array: 0 gives FristTrackPiece and 1 to 40 give Diff1 to
    /// Diff40. Any other index, or a missing config row, gives null.
    /// </summary>
    string[] GetDiff(int diff)
    {
        ConfigEndlessTracak config_tracak = ConfigEndlessTracak.GetByKey((int)mUseTrackState);
        string [] list_piece = null;
        if (config_tracak != null)
        {
            switch (diff)
            {
                case 0:
                    list_piece = config_tracak.FristTrackPiece;
                    break;
                case 1:
                    list_piece = config_tracak.Diff1;
                    break;
                case 2:
                    list_piece = config_tracak.Diff2;
                    break;
                case 3:
                    list_piece = config_tracak.Diff3;
                    break;
                case 4:
                    list_piece = config_tracak.Diff4;
                    break;
                case 5:
                    list_piece = config_tracak.Diff5;
                    break;
                case 6:
                    list_piece = config_tracak.Diff6;
                    break;
                case 7:
                    list_piece = config_tracak.Diff7;
                    break;
                case 8:
                    list_piece = config_tracak.Diff8;
                    break;
                case 9:
                    list_piece = config_tracak.Diff9;
                    break;
                case 10:
                    list_piece = config_tracak.Diff10;
                    break;
                case 11:
                    list_piece = config_tracak.Diff11;
                    break;
                case 12:
                    list_piece = config_tracak.Diff12;
                    break;
                case 13:
                    list_piece = config_tracak.Diff13;
                    break;
                case 14:
                    list_piece = config_tracak.Diff14;
                    break;
                case 15:
                    list_piece = config_tracak.Diff15;
                    break;
                case 16:
                    list_piece = config_tracak.Diff16;
                    break;
                case 17:
                    list_piece = config_tracak.Diff17;
                    break;
                case 18:
                    list_piece = config_tracak.Diff18;
                    break;
                case 19:
                    list_piece = config_tracak.Diff19;
                    break;
                case 20:
                    list_piece = config_tracak.Diff20;
                    break;
                case 21:
                    list_piece = config_tracak.Diff21;
                    break;
                case 22:
                    list_piece = config_tracak.Diff22;
                    break;
                case 23:
                    list_piece = config_tracak.Diff23;
                    break;
                case 24:
                    list_piece = config_tracak.Diff24;
                    break;
                case 25:
                    list_piece = config_tracak.Diff25;
                    break;
                case 26:
                    list_piece = config_tracak.Diff26;
                    break;
                case 27:
                    list_piece = config_tracak.Diff27;
                    break;
                case 28:
                    list_piece = config_tracak.Diff28;
                    break;
                case 29:
                    list_piece = config_tracak.Diff29;
                    break;
                case 30:
                    list_piece = config_tracak.Diff30;
                    break;
                case 31:
                    list_piece = config_tracak.Diff31;
                    break;
                case 32:
                    list_piece = config_tracak.Diff32;
                    break;
                case 33:
                    list_piece = config_tracak.Diff33;
                    break;
                case 34:
                    list_piece = config_tracak.Diff34;
                    break;
                case 35:
                    list_piece = config_tracak.Diff35;
                    break;
                case 36:
                    list_piece = config_tracak.Diff36;
                    break;
                case 37:
                    list_piece = config_tracak.Diff37;
                    break;
                case 38:
                    list_piece = config_tracak.Diff38;
                    break;
                case 39:
                    list_piece = config_tracak.Diff39;
                    break;
                case 40:
                    list_piece = config_tracak.Diff40;
                    break;

            }
        }
        return list_piece;


    }

    void FillNextTrackNameData(int diff)
    {
        // Cleared first, so a null tier leaves the pool empty rather than still holding the
        // previous tier.
        mRoadNameQueues.Clear();
        string[] list_piece = GetDiff(diff);
        if (list_piece != null)
        {
            mRoadNameQueues.AddRange(list_piece);
        }
    }
    /// <summary>
    /// A single entry is returned even if it matches currentName. Otherwise a randomly drawn entry
    /// that matches currentName is removed and the draw repeats. For a pool of A and B with
    /// currentName A, drawing A removes it, and the recursion returns B through the one-entry case.
    /// </summary>
    string FindNextTrackName(string currentName)
    {
        if (mRoadNameQueues.Count == 1)
        {
            return mRoadNameQueues[0];
        }

        // Unity's integer Random.Range excludes the upper bound, so the index falls in 0 to Count
        // - 1.
        int index = Random.Range(0, mRoadNameQueues.Count);
        
        string info = mRoadNameQueues[index];
        if (info != currentName)
        {
            return info;
        }
        mRoadNameQueues.RemoveAt(index);
        return FindNextTrackName(currentName);

    }
    string FindNextTrackEndDiffName()
    {
        // The pool refills only when empty, so each end-phase name is drawn once before any name
        // repeats. Across a refill, the same name can still come up twice in a row.
        if (mRoadNameQueues.Count <= 0)
        {
            FillNextTrackNameData(mCurrentDiffID);
        }
        int index = Random.Range(0, mRoadNameQueues.Count);
        
        string info = mRoadNameQueues[index];
        mRoadNameQueues.RemoveAt(index);
        return info;
    }

}
