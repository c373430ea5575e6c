/*
 * Static helpers for UI code: tween timing and effects, popups and short tips, image download and
 * saving, additive scene loading, and formatting of colours, numbers and timestamps. Feedback to
 * the user mostly goes through ShowSmartTip. Methods that return IEnumerator are coroutines and
 * run only when the caller passes them to StartCoroutine. Avatar sprites and other users' info are
 * cached in static dictionaries that the helpers below fill and evict.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using YooAsset;

public static class ToolFunc
{
    /// <summary>
    /// Avatar sprites keyed by user id. It is filled only on a successful request and nothing in
    /// this class removes entries, so a changed avatar for the same id is not fetched again.
    /// </summary>
    private static Dictionary<int, Sprite> HeadImageSpriteDic = new Dictionary<int, Sprite>();

    // 延迟执行的方法
    public static Tween DelayFunc(float delayedTimer, UnityAction action, int loopTimes = 0)
    {
        // A throwaway float is tweened from 0 to 1 purely as a timer. OnStepComplete fires at the
        // end of every loop, so the action runs once per cycle. The returned Tween can be killed
        // to cancel it.
        float timer = 0;
        
        return DOTween.To(() => timer, x => timer = x, 1, delayedTimer)
            .OnStepComplete(
                () => { action.Invoke(); }
            )
            .SetLoops(loopTimes);
    }
    
    public static void PopUpTip(string str, UnityAction cancelAction = null, UnityAction sureAction = null)
    {
        UIAssets.Hdm_PopUp.Item1.ShowUI();
        UIAssets.Hdm_PopUp.Item1.ShowAE();
        UIAssets.Hdm_PopUp.Item2.valvivo_DescText_Text.text = str;
        // Each button runs its optional action first, then plays the close animation and destroys
        // the popup when that animation ends.
        UIAssets.Hdm_PopUp.Item2.valvivo_BackButton_Button.onClick.AddListener(() =>
        {
            if (cancelAction != null)
                cancelAction();
            UIAssets.Hdm_PopUp.Item1.CloseAE(() => UIAssets.Hdm_PopUp.Item1.DestroyUI());
        });
        UIAssets.Hdm_PopUp.Item2.valvivo_SureButton_Button.onClick.AddListener(() =>
        {
            if (sureAction != null)
                sureAction();
            UIAssets.Hdm_PopUp.Item1.CloseAE(() => UIAssets.Hdm_PopUp.Item1.DestroyUI());
        });
    }

    public static IEnumerator GetTexFromUnityWebRequest(Image image , string imgUrl)
    {
        // 每次图片的地址都会变化，所以不需要缓存
        using var uwr = UnityWebRequestTexture.GetTexture(imgUrl);
        // Swaps in a plain buffer handler so the raw bytes can be decoded by hand below.
        uwr.downloadHandler = new DownloadHandlerBuffer();
        //用SendWebRequest替换Send，可以不阻挡主线程吧
        yield return uwr.SendWebRequest();
        // On failure, only a warning is logged and the image keeps its current sprite.
        if (uwr.result != UnityWebRequest.Result.Success)
        {
            Debug.LogWarning("result:" + uwr.result + ",error:" + uwr.error + ",url:" + imgUrl);
        }
        else
        {
            // LoadImage resizes the texture to the downloaded image's size, so the 256×256 size is
            // only a starting value. The sprite covers the whole texture with a centred pivot.
            try {
                // 创建新的 Texture2D 对象
                Texture2D newTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
            
                // 加载图片数据
                newTexture.LoadImage(uwr.downloadHandler.data);
            
                // 创建 Sprite 对象
                Sprite newSprite = Sprite.Create(newTexture, new Rect(0, 0, newTexture.width, newTexture.height), new Vector2(0.5f, 0.5f));

                // 释放资源
                image.sprite = newSprite;
                Resources.UnloadUnusedAssets();
            }
            catch (Exception ex)
            {
                Debug.Log("Error when creating sprite from texture: " + ex.Message);
            }
        }
    }
    
    public static IEnumerator GetTexFromUnityWebRequestHaveCache(int userId , Image image , string imgUrl)
    {
        // On a cache hit, the sprite is set at once and no request is made.
        if (HeadImageSpriteDic.ContainsKey(userId))
        {
            image.sprite = HeadImageSpriteDic[userId];
            yield break;
        }
        using var uwr = UnityWebRequestTexture.GetTexture(imgUrl);
        uwr.downloadHandler = new DownloadHandlerBuffer();
        //用SendWebRequest替换Send，可以不阻挡主线程吧
        yield return uwr.SendWebRequest();
        if (uwr.result != UnityWebRequest.Result.Success)
        {
            Debug.LogWarning("result:" + uwr.result + ",error:" + uwr.error + ",url:" + imgUrl);
        }
        else
        {
            try {
                // 创建新的 Texture2D 对象
                Texture2D newTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
            
                // 加载图片数据
                newTexture.LoadImage(uwr.downloadHandler.data);
            
                // 创建 Sprite 对象
                Sprite newSprite = Sprite.Create(newTexture, new Rect(0, 0, newTexture.width, newTexture.height), new Vector2(0.5f, 0.5f));

                // 释放资源
                image.sprite = newSprite;
                // Only successful requests are cached, so a failed request is retried on the next
                // call.
                HeadImageSpriteDic[userId] = newSprite;
                Resources.UnloadUnusedAssets();
            }
            catch (Exception ex)
            {
                Debug.Log("Error when creating sprite from texture: " + ex.Message);
            }
        }
    }

    public static void LoadSceneAsync(string sceneName, Action callBack)
    {
        // Scenes load from the default YooAsset package, so that package is set first.
        YooAssets.SetDefaultPackage(HDMAssetsLoad.assetsPackage);
        // 使用异步加载叠加加载一个场景
        SceneHandle scene = YooAssets.LoadSceneAsync(sceneName, LoadSceneMode.Additive, false);
        // 监听场景资源加载完成
        scene.Completed += (handle) =>
        {
            callBack?.Invoke();
            // The callback runs before the new scene becomes active, so code inside it still sees
            // the previous active scene.
            SceneManager.SetActiveScene(handle.SceneObject);
        };
    }

    public static void ShowSmartTip(string str)
    {
        // Empty text shows nothing; a null string throws here.
        if (str.Length <= 0)
            return;
        GameObject smartTip = UnityEngine.GameObject.Instantiate(
            HDMAssetsLoad.LoadAssets<UnityEngine.GameObject>("SmartTip.prefab"),
            UIFrameRuntime.Get.award.transform);
        smartTip.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = str;
    }

    public static void CopyStr(string str)
    {
        GUIUtility.systemCopyBuffer = str;
        ShowSmartTip("复制成功");
    }

    public static Color GetColorToString(string colorStr)
    {
        // Colours are accepted with or without a leading '#', so "FF0000" becomes "#FF0000". An
        // empty string throws on this index.
        if (colorStr[0] != '#')
        {
            colorStr = "#" + colorStr;
        }
        
        if (ColorUtility.TryParseHtmlString(colorStr, out Color color))
        {
            return color;
        }
        else
        {
            Debug.LogWarning("传入colorStr有误");
            return Color.white;
        }
    }

    /// <summary>
    /// UI缩放呼吸效果
    /// </summary>
    /// <param name="go"></param>
    public static void UIBreatheEffect(GameObject go)
    {
        // Scales to 1.2 and back over 0.4 s in total, ending at unit scale whatever the scale was
        // before.
        var _breatheScale = new Vector3(1, 1, 1);
        // 序列动画
        var _breatheSeq = DOTween.Sequence();
        _breatheSeq.Append(go.transform.DOScale(_breatheScale * 1.2f, 0.2f));
        _breatheSeq.Append(go.transform.DOScale(_breatheScale, 0.2f));
        _breatheSeq.Play();
    }
    
    /// <summary>
    /// 时间戳转日期
    /// </summary>
    /// <param name="time"></param>
    public static string TimeToDate(long time)
    {
        System.DateTime d = new System.DateTime(1970,1,1,0,0,0,System.DateTimeKind.Utc);
        //时区转换时间
        DateTime dt = System.TimeZoneInfo.ConvertTime(d,System.TimeZoneInfo.Local);
        // The epoch is moved to local time before the value is added as milliseconds. The text
        // uses the current culture's default date format.
        return $"{dt.AddMilliseconds(time)}";
    }

    public static void OpenOtherApp(string packname = "com.example.ecology")
    {
        //打开APP
        bool isOpenApp =false;
        // Android calls through JNI that reach the current activity's PackageManager to look up
        // the launch intent.
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject intentForPackage = null;
        try
        {
            intentForPackage = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", packname);
            Debug.Log("没Try到");
        }
        catch (Exception)
        {
            // isOpenApp set to true means the lookup threw, which sends the user to the download
            // page below.
            isOpenApp = true;
            ShowSmartTip("应用未安装");
        }

        if (isOpenApp)
        {
            // 打开生态应用的下载地址 (如果有需求的话 可以提示用户去下载目标app)
            Application.OpenURL("https://downloads.example/apk/ecology.apk");
            Debug.Log("跳转");
        }
        else
        {
            try
            {
                // A null intent makes startActivity throw; the download page is opened and the
                // exception is logged.
                currentActivity.Call("startActivity", intentForPackage);
            }
            catch (Exception e)
            {
                // 打开生态应用的下载地址 (如果有需求的话 可以提示用户去下载目标app)
                Application.OpenURL("https://downloads.example/apk/ecology.apk");

                Debug.Log("捕获异常");
                Debug.LogException(e);
            }
        }

        // Releases the Java references.
        up.Dispose();
        currentActivity.Dispose();
        packageManager.Dispose();
        intentForPackage?.Dispose();
    }

    // 钱包地址缩略
    public static string SplitString(string userWalletAddress, int startNum, int endNum)
    {
        // Input too short to shorten comes back unchanged. Otherwise startNum leading and endNum
        // trailing characters are kept around one '*': 20 characters with 4 and 4 give 9.
        if (userWalletAddress.Length <= startNum + endNum)
        {
            return userWalletAddress;
        }

        string s1 = userWalletAddress.Substring(0, startNum);
        string s2 = userWalletAddress.Substring(userWalletAddress.Length - endNum, endNum);
        return s1 + "*" + s2;
    }

    //保存到图片库
    public static IEnumerator SaveUIToGallery(Image uiImage)
    {
        // Waiting for the end of the frame lets ReadPixels read the finished frame. The capture
        // rectangle treats the rect size and anchoredPosition as screen pixels measured from the
        // screen centre.
        yield return new WaitForEndOfFrame();
        //根据目标图片大小创建一张新的截图
        Texture2D texture2D = new Texture2D((int)(uiImage.rectTransform.rect.width),
            (int)(uiImage.rectTransform.rect.height), TextureFormat.ARGB32, false);
        //截取保存图片
        texture2D.ReadPixels(
            new Rect((Screen.width - uiImage.rectTransform.rect.width) / 2f + uiImage.rectTransform.anchoredPosition.x,
                (Screen.height - uiImage.rectTransform.rect.height) / 2f + uiImage.rectTransform.anchoredPosition.y,
                uiImage
                    .rectTransform.rect.width, uiImage.rectTransform.rect.height), 0, 0);
        texture2D.Apply();
        //转换图片
        var bytes = texture2D.EncodeToPNG();
        // The name carries the time to the second, so two saves within the same second share a
        // name.
        string themeName = "PELTEVIO" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".png";

        NativeGallery.SaveImageToGallery(bytes, "PELTEVIO", themeName, (result, path) =>
        {
            if (result)
            {
                ShowSmartTip("保存成功");
            }
        });
    }

    // 保存图片
    public static void SaveImage(Image uiImage)
    {
        string themeName = "PELTEVIO" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".png";
        // Saves the sprite's whole source texture, not only the sprite's own area.
        NativeGallery.SaveImageToGallery(uiImage.sprite.texture, "PELTEVIO", themeName, (result, path) =>
        {
            if (result)
            {
                ShowSmartTip("保存成功");
            }
        });
    }

    ///用户信息从字典清除掉
    public static void EvictOtherUserInfoById(int userId = 0)
    {
        // A userId of 0, which is the default, clears every cached user instead of removing one.
        if (userId == 0)
        {
            GameGeneralData.OtherUserInfo.Clear();
        }
        else
        {
            if (GameGeneralData.OtherUserInfo.ContainsKey(userId))
            {
                GameGeneralData.OtherUserInfo.Remove(userId);
            }
        }
    }
    
    ///根据userId获取其他玩家的用户信息
    public static void GetOtherUserInfoById(int userId, Action action = null)
    {
        if (GameGeneralData.OtherUserInfo.ContainsKey(userId))
        {
            // On a cache hit, the action runs synchronously. Otherwise it runs later from the
            // request callback, and never if the server returns a code other than 200.
            action?.Invoke();
        }
        else
        {
            HttpInformationManager.OnGetRequest<GetOtherUserInfo>($"/user/getUserInfoByUserId?userId={userId}",
                (data) =>
                {
                    var res = (GetOtherUserInfo)data;
                    if (res.code != 200)
                    {
                        ShowSmartTip("用户不存在");
                        return;
                    }

                    // Stored under the id the server returned, which is the key later lookups
                    // check.
                    GameGeneralData.OtherUserInfo[res.data.userId] = res.data;
                    action?.Invoke();
                });
        }
    }
    
    // 数字格式化
    public static String NumberFormatter(double num)
    {
        // Each branch truncates at three decimals instead of rounding, and "0.###" drops trailing
        // zeros: 12345678 becomes 1234.567 followed by 万.
        double factor = Math.Pow(10, 3);
        double truncated = Math.Floor(num * factor) / factor; 
        // Negative numbers take this branch too. NaN fails every comparison and reaches the final
        // "0".
        if (num < 10000)
        {
            return (Math.Truncate(truncated * 1000) / 1000).ToString("0.###");
        }
        if (num >= 10000 && num < 100000000)
        {
            // 以万为单位
            double num2 = Math.Truncate(truncated / 10000 * 1000) / 1000;
            return num2.ToString("0.###") + "万";
        }
        if (num >= 100000000 && num < 100000000000)
        {
            //以亿为单位
            double num2 = Math.Truncate(truncated / 100000000 * 1000) / 1000;
            return num2.ToString("0.###") + "亿";
        }

        if (num >= 100000000000)
        {
            // From 10^11 upward, a fixed text is returned instead of a number.
            return "随便花吧";
        }
        return "0";
    }
    
    //根据等级获取声望对应的文字描述
    public static string GetShengWangStr(int level)
    {
        // Levels 0 to 4 map to titles; any other level gets the same text as level 0.
        switch(level)
        {
            case 0:
                return "无";
            case 1:
                return "店小二";
            case 2:
                return "店主";
            case 3:
                return "东家";
            case 4:
                return "财主";
        }
        return "无";
    }

    // 时间戳转时间格式
    public static DateTime ConvertTimestampToDateTime(long timestamp)
    {
        //转换为本地时区时间
        DateTime dateTimeStart = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        System.DateTime dtStart = dateTimeStart.ToLocalTime();
        // Chosen by digit count: a 10-digit value is read as seconds, and any other length, such
        // as a 13-digit stamp, is read as milliseconds.
        if (timestamp.ToString().Length == 10)
        {
            //秒时间戳
            return dtStart.AddSeconds(timestamp);
        }
        else //毫秒
        {
            return dtStart.AddMilliseconds(timestamp);
        }
    }
}
