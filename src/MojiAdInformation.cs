/*
 * Plain holder for an ad's URL path, block id and ad id; all three start as null.
 */
using UnityEngine;

public class MoJiAdInformation
{
    public string m_strAdURLPath = null;
    public string m_strBlockId = null;
    public string m_strAdId = null;
}
