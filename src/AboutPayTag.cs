/*
 * Numbers the payment flags sent to Android; SkyNet.getAboutPayTag casts a member to int, asks the
 * activity about it and gets a boolean back.
 */
using UnityEngine;

public enum AboutPayTag {
    /// <summary>
    /// Each member goes over as its integer value, so changing a number changes which flag the Java
    /// side is asked about.
    /// </summary>
    PayTag_null = 0,                               //空；参数出错！
    PayTag_WeiXin_Install = 1,                     //是否判断手机上安装好微信客户端的标识
    PayTag_WeiXin_Used = 2,                        //是否判断客户端支持微信支付的标识
    PayTag_SIM_Exist = 3,                          //判断传统支付宝能不能用，是否由手机SIM卡状态控制
    PayTag_ThirdPay_Used = 4,                      //是否判断客户端支持扩展支付的标识
    PayTag_ZhiFuBao_Used = 5,                      //手机支付宝是否已经安装
    PayTag_ZhiFuBao_Speedy = 6,                    //判断手机支付宝快捷支付能不能用
    PayTag_WeiXin_SDKOpen = 7,                     //判断SDK端开关是否打开
    PayTag_ZhiFuBao_SDKOpen = 8,                   //判断SDK端开关是否打开
    PayTag_SDK_ForceUse = 9,                       //是否强制使用SDK的计费方式
}
