/*
 * Shows a paged record list. OnDisplay builds the scroll list, hooks the scroll event and loads
 * the first page. Each reply appends its entries to OtherlistData and re-initialises the list with
 * the new total. Scrolling near the bottom asks for the next page. IsSend blocks a second request
 * while one is pending, and IsDataNull stops paging once the last page has arrived.
 */
using System;
using System.Collections.Generic;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class YingDingRecordViewScript : IUIDisplayLife
{
    private AutoYingDingRecordView view;

    public GameObject ceil;

    InfinityScrollList infinityScrollList;


    private bool IsSend;


    private bool IsDataNull;


    public override void OnCloseAE(Action action = null)
    {
        this.transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_YingDingRecordView.Item2;

        infinityScrollList = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);


        view.hdm_ScrollView_ScrollRect.onValueChanged.AddListener(ScorllValueChangedEvent);


        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);

        GetMsgYingDingRecordData();
    }

    void BackButtonEvent()
    {
        UIAssets.Hdm_YingDingRecordView.Item1.CloseAE(() => { UIAssets.Hdm_YingDingRecordView.Item1.DestroyUI(); });
    }

    private void ScorllValueChangedEvent(Vector2 v2)
    {
        if (IsDataNull || IsSend) return;
        // On a vertical ScrollRect the normalized y runs from 1 at the top to 0 at the bottom, so
        // 0.1 means the view is in the last tenth of its scroll range.
        if (v2.y <= 0.1f)
        {
            GetMsgYingDingRecordData();
        }
    }

    #region 金锭明细部分

    private int curPageNum = 1;

    private int pageSize = 10;

    private List<CarterBeansIntegrationPageList> OtherlistData = new List<CarterBeansIntegrationPageList>();

    /// <summary>
    /// 获取金锭明细数据
    /// </summary>
    private void GetMsgYingDingRecordData()
    {
        IsSend = true;
        HttpInformationManager.OnGetRequest<CarterBeansIntegrationDetails>(
            $"/wantBuyOrSellForMaterials/goldIngotDetails?categoryId={0}&pageNum={curPageNum}&pageSize={pageSize}&source={0}&type={2}", (result) =>
            {
                CarterBeansIntegrationDetails getData = (CarterBeansIntegrationDetails)result;
                if (getData.code == 200)
                {
                    // The page counter advances only when more pages exist. A failed reply leaves
                    // it unchanged, so the next scroll retries the same page.
                    if (getData.data.pageInfo.isLastPage)
                        IsDataNull = true;
                    else
                    {
                        curPageNum++;
                    }

                    for (int i = 0; i < getData.data.pageInfo.list.Length; i++)
                    {
                        OtherlistData.Add(getData.data.pageInfo.list[i]);
                    }

                    // The whole list is re-initialised with the running total, so after two full
                    // pages of 10 it holds 20 items.
                    infinityScrollList.Init(ceil, 8, OtherlistData.Count,
                        10f, SetItemCallback);
                }
                else
                {
                    ToolFunc.ShowSmartTip(getData.msg);
                }

                // This is reset after both success and failure, so the scroll handler can request
                // again.
                IsSend = false;
            });
    }


    /// <summary>
    /// 设置列表项显示
    /// </summary>
    /// <param name="child"></param>
    /// <param name="index"></param>
    private void SetItemCallback(Transform child, int index)
    {
        var title = child.Find("TitleText").GetComponent<Text>();
        var time = child.Find("TimeText").GetComponent<Text>();
        var num = child.Find("NumText").GetComponent<Text>();
        title.text = OtherlistData[index].reason;
        time.text = OtherlistData[index].createTime == null ? "" : OtherlistData[index].createTime;
        // Type 0 shows the popularity value with a plus sign; every other type shows it with a
        // minus sign.
        num.text = OtherlistData[index].type == 0 ? $"+{OtherlistData[index].popularity}" : $"-{OtherlistData[index].popularity}";
    }

    #endregion
}
