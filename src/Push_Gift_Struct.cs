/*
 * Config row holding a percent chance (push_prop) and an id_weight list.
 */
using UnityEngine;

public class Push_Gift_Struct : IBaseDataObject
{
    public int type 
	{ 
		get; 
		set; 
	}
    
    public int push_prop
    {
        get;
        set;
    }
    
    public string list{
    	get;set;
    }
}
