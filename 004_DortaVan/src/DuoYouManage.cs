/*
 * Wraps an Android-side ad task object through Unity's JNI classes. Init caches the Unity activity
 * and the DyAdApi instance, and InitConfig, JumpAdList and JumpMine reuse both, so Init must run
 * before any of them.
 */
using UnityEngine;

public class DuoYouManage : MonoSingleton<DuoYouManage>
{
    private AndroidJavaClass unityPlayer;
    private AndroidJavaObject currentActivity;

    //接入点
    private AndroidJavaClass dyAdApiClass;
    private AndroidJavaObject dyAdApi;

    public void Init()
    {
        unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

        dyAdApiClass = new AndroidJavaClass("com.duoyou.task.openapi.DyAdApi");
        dyAdApi = dyAdApiClass.CallStatic<AndroidJavaObject>("getDyAdApi");
    }

    /// <summary>
    /// 初始化配置
    /// </summary>
    /// <param name="mediaId">从管理后台我的页面获取</param>
    /// <param name="AppSecret">从管理后台我的页面获取</param>
    /// <param name="channel">渠道</param>
    public void InitConfig(string mediaId, string AppSecret, string channel = "channel")
    {
        // Passes the cached activity first, then the three strings in this order.
        dyAdApi.Call<AndroidJavaObject>("init", new object[] {
                    currentActivity,
                    mediaId,
                    AppSecret,
                    channel
                });
    }

    /// <summary>
    /// 跳转到领取任务界面
    /// </summary>
    public void JumpAdList()
    {
        // UserData.userData must already be set: its userId is sent as a string, and a null
        // userData throws before the Java call is made.
        dyAdApi.Call("jumpAdList", new object[] 
        {
            currentActivity,
            UserData.userData.userId.ToString(),//用户id
            0 //0或者不传代表下载，1代表注册
        });
    }
 
    /// <summary>
    /// 跳转到提现界面
    /// </summary>
    public void JumpMine()
    {
        // Takes the user id from the same place as JumpAdList, but sends no trailing mode
        // argument.
        dyAdApi.Call("jumpMine" , new object[] 
        {
            currentActivity,
            UserData.userData.userId.ToString()
        });
    }
}
