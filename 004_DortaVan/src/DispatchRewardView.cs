/*
 * Shows the dispatch reward page: the player's name and avatar, their running totals, and a
 * scrolling list of dispatch tasks. On display it wires the back and withdraw buttons, then
 * SetUIInfo fetches the task data over HTTP and builds the list, which calls SetItem to fill each
 * row. The fetched tasks are kept in taskList so SetItem can read them by row index. Claiming a
 * reward sends a request and, on success, calls SetUIInfo again to reload the whole page.
 */
using System;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class DispatchRewardView : IUIDisplayLife
{
    public GameObject ceil;
    private DispatchTask[] taskList;

    private InfinityScrollList list;
    private AutoDispatchRewardView view;
    /// <summary>
    /// Plays the close animation and runs the callback after a fixed 0.25 second delay, so the
    /// callback fires even if the clip is a different length.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PageFlipClose");
        ToolFunc.DelayFunc(0.25f, () => { action?.Invoke(); });
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_DispatchRewardView.Item2;
        
        //后退按钮
        view.hdm_BackBtn_Button.onClick.AddListener(() =>
        {
            // Closes with the animation first and destroys the UI only in the close callback, so
            // the page is not torn down while it is still animating.
            UIAssets.Hdm_DispatchRewardView.Item1.CloseAE(() => { UIAssets.Hdm_DispatchRewardView.Item1.DestroyUI(); });
        });


        //提现按钮
        view.hdm_GetCashBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_WithdrawView.Item1.ShowUI();
        });
        SetUIInfo();
    }

    /// <summary>
    /// Indexed by a task's isReward value, so only 0 and 1 are valid indexes: 0 gives image 12 and
    /// 1 gives image 0.
    /// </summary>
    private int[] imageID = new int[] { 12,0 };
    /// <summary>
    /// Indexed by dispatch type minus 46, so type 46 maps to the first name and type 51 maps to the
    /// last of the six names.
    /// </summary>
    private string[] nameStr=new string[]{"蛋生","凤阳","罗一响","庞大海","东方祚","杜言游"};
    void SetUIInfo()
    {
        view.hdm_Name_Text.text = UserData.userData.name;
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_Icon_Image,UserData.userData.headImg ));
        
        // Clears the previous list before a new one is built on the same ScrollRect, so a reload
        // does not leave old rows behind.
        if (list != null)
        {
            list.ForceClearAll();
        }

        list = new InfinityScrollList(view.hdm_Scroll_ScrollRect);



        
        HttpInformationManager.OnGetRequest<CommonMsg<DispatchInfo>>("/zero/dispatchReward",result=>
        {
            var info = (CommonMsg<DispatchInfo>)result;
            if (info.code == 200)
            {
                view.hdm_Cash_Text.text = $"累计获得：￥{info.data.accumulatedCash}";
                view.hdm_SilverNum_Text.text = info.data.accumulatedGame.ToString();
                view.hdm_CanGetCash_Text.text = info.data.popularity.ToString();
                taskList = info.data.dispatchRewardPos;
               
                
                // The row count comes from the server's task array, and SetItem fills each row as
                // the list requests it.
                list.Init(ceil,8,taskList.Length,10,SetItem)  ;
                
            }
            else
            {
                ToolFunc.ShowSmartTip(info.msg);
            }

        });
        
        
        
       
    }

    /// <summary>
    /// Fills one row from taskList[index], so it relies on the latest successful fetch having set
    /// taskList.
    /// </summary>
    void SetItem(Transform child, int index)
    {

        child.Find("titleIcon").GetComponent<Image>().sprite = ItemData.GetImage(imageID[taskList[index].isReward]);
        child.Find("title").GetComponent<Text>().text = taskList[index].name;
        
               
        child.Find("reward/rewardIcon").GetComponent<Image>().sprite = ItemData.GetImage(imageID[taskList[index].isReward]);

        if (taskList[index].isReward == 0)
        {
           
            child.Find("reward").GetComponent<Text>().text = taskList[index].cashReward.ToString();
            
        }else if (taskList[index].isReward == 1)
        {
            child.Find("reward").GetComponent<Text>().text = taskList[index].gameReward.ToString();
        }

        // Turns on one slot (item0, item1, …) for each required dispatch entry; the prefab must
        // have at least that many slots.
        for (int i = 0; i < taskList[index].dispatchPos.Length; i++)
        {
            child.Find($"item{i}").gameObject.SetActive(true);
            child.Find($"item{i}/Image").GetComponent<Image>().sprite =
                HDMAssetsLoad.LoadAssets<Sprite>("Dispatch_" + taskList[index].dispatchPos[i].type + ".png");
            child.Find($"item{i}/needNum").GetComponent<Text>().text =
                $"<color=\"#DC2C01\">{taskList[index].dispatchPos[i].count}</color>/{taskList[index].dispatchPos[i].num}";
            child.Find($"item{i}/name").GetComponent<Text>().text = nameStr[taskList[index].dispatchPos[i].type-46];
            // The completion mark appears once count reaches num, so 5/5 or 6/5 both show it.
            child.Find($"item{i}/bg/over").gameObject.SetActive(taskList[index].dispatchPos[i].count >= taskList[index].dispatchPos[i].num);
        }

        if (taskList[index].isReceive == 0)
        {
            child.Find("goBtn").gameObject.SetActive(true);
            // Removes old listeners before adding the new one, so a row filled more than once does
            // not run several handlers per click.
            child.Find("goBtn").GetComponent<Button>().onClick.RemoveAllListeners();
            child.Find("goBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                UIAssets.Hdm_DispatchRewardView.Item1.CloseAE(() => { UIAssets.Hdm_DispatchRewardView.Item1.DestroyUI(); });

            });
        }else if (taskList[index].isReceive == 1)
        {
            child.Find("getBtn").gameObject.SetActive(true);
            child.Find("getBtn").GetComponent<Button>().onClick.RemoveAllListeners();
            child.Find("getBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                
                HttpInformationManager.OnGetRequest<GeneralMsg>($"/zero/receiveReward?id={taskList[index].id}",result=>
                {
                    var info = (GeneralMsg)result;
                    // The server's message is shown whether the claim succeeds or fails; only a
                    // 200 code goes on to reload the page.
                    ToolFunc.ShowSmartTip(info.msg);
                    if (info.code != 200)
                    {
                        return;
                    }

                    SetUIInfo();
                });
            });
        }

        
    }
}
