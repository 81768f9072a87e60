/*
 * Names three ad slots; AndroidAdManager.GetEnumDes can read each member's Description string.
 */
using UnityEngine;
using System.ComponentModel;

public enum InsertAdType
{
    [Description("MC4zOTE0NzQwMCAxNDUxODk_M0FEQkRG")]
    Start = 0,
    [Description("MC45NTg5NDgwMCAxNDUxODk_M0FEQkRG")]
    Pause = 1,
    [Description("MC4xNDUyMzcwMCAxNDUxODk_M0FEQkRG")]
    GameOver = 2,
}
