/*
 * Drives the market screens in-process against a local test server. The tests open the real
 * panels, tap or type into them, and then check the displayed figures and the query strings or
 * bodies the game sent. The constructor loads item data, sets replies for materials, fee rate and
 * backpack, and connects, so OpenShop only has to supply the order list. Replies are set before
 * the action that requests them, and Until polls, because every request finishes asynchronously.
 * Worked prices below follow from the rows built by Order and the 0.1 fee rate.
 */
using System;
using System.IO;
using System.Linq;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using DrateNia;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using YooAsset;

namespace Tests.Game
{
    /// <summary>The market: order lists, buy and sell into orders, posting orders, my orders; on the game's prefabs and a stand-in server.</summary>
    [Collection("Engine")]
    public class MarketTests : InProcessGameTests
    {
        /// <summary>
        /// Material catalog: type 0 and type 2 as tradable rows, with limits 1 to 5 only on type 2,
        /// and type 99 with no fields. The tabs and pickers below show two entries, so type 99 is
        /// left out.
        /// </summary>
        const string Materials = "{\"code\":200,\"data\":{\"list\":[{\"type\":0,\"num\":0},{\"type\":2,\"num\":0,\"lowerLimit\":1,\"upperLimit\":5},{\"type\":99}]}}";
        /// <summary>
        /// Holdings per type: 100 of type 0 (shown as silver), 3 of type 1, and 7 of type 2.
        /// </summary>
        const string Backpack = "{\"code\":200,\"data\":[{\"type\":0,\"popularity\":100},{\"type\":1,\"popularity\":3},{\"type\":2,\"popularity\":7}]}";

        public MarketTests() : base("market")
        {
            ItemData.InitItemData();
            Reply("/product/farmItemList", Materials);
            // Fee rate 0.1 comes back in msg as text; sales into buy orders are reduced by it.
            Reply("/wantBuyOrSellForMaterials/getRate", "{\"code\":200,\"msg\":\"0.1\"}");
            Reply("/ws/" + MsgEnum.GetBackPackData, Backpack);
            Connect();
        }

        /// <summary>
        /// Clears the field before typing, so each call replaces the value instead of appending.
        /// The text is typed character by character, so the field's input filtering applies, as the
        /// 1.5.a case shows.
        /// </summary>
        static void Type(Transform t, string path, string text) { var f = t.Find(path).GetComponent<InputField>(); f.text = ""; f.TypeText(text); }

        static string Orders(params string[] rows) => "{\"code\":200,\"data\":{\"list\":[" + string.Join(",", rows) + "]}}";
        /// <summary>
        /// Remaining quantity on an order is total minus bought; with 10 and 4 the row shows 6 for
        /// sale.
        /// </summary>
        static string Order(string id, int item, double price, int total, int bought) =>
            $"{{\"id\":\"{id}\",\"categoryId\":{item},\"price\":{price},\"totalCount\":{total},\"purchasedCount\":{bought}}}";

        /// <summary>
        /// Waits for three things: silver 100 from the backpack, exactly one list request, and the
        /// expected row count. Tapping before all three could act on an empty or stale list.
        /// </summary>
        Transform OpenShop(string orders, int rows = 0)
        {
            Reply("/wantBuyOrSellForMaterials/purchaseConsignmentList", orders);
            UIAssets.Hdm_ShopView.Item1.ShowUI();
            var shop = Panel("ShopView");
            Until(() => Text(shop, "SilverNum") == "100" && Asked("/wantBuyOrSellForMaterials/purchaseConsignmentList") == 1 && shop.Find("ShopScroll/Content").childCount == rows);
            return shop;
        }

        [Fact]
        public void BrowseSellOrdersAndBuyFromOne()
        {
            var shop = OpenShop(Orders(Order("o1", 2, 2.5, 10, 4)), 1);
            // The first load asks for sell orders (type=1) in all categories (parentId=-1) with
            // one huge page.
            Assert.Equal("?type=1&parentId=-1&pageNum=1&pageSize=9999999", Last("/wantBuyOrSellForMaterials/purchaseConsignmentList").Query);
            Assert.Equal(new[] { "银锭", "布匹" }, shop.Find("SelectBg/Grid").Cast<Transform>().Select(b => Text(b, "name")));
            var row = shop.Find("ShopScroll/Content").GetChild(0);
            Assert.Equal(("布匹", "2.5/份", "出售:6份", "购买"), (Text(row, "name"), Text(row, "price"), Text(row, "num"), Text(row, "useBtn/Text")));

            Tap(row, "useBtn");
            var buy = Panel("ShopBuyView");
            Until(() => Text(buy, "Num") == "拥有:7");
            // Asking for 9 is clamped to the 6 remaining. The cost line is 6 × 2.5 = 15 silver
            // against the 100 held.
            Type(buy, "NumInput", "9");
            Assert.Equal("6", buy.Find("NumInput").GetComponent<InputField>().text);
            Assert.Equal("剩余银锭100个，收购需支付15个", Text(buy, "Des"));

            Reply("/wantBuyOrSellForMaterials/purchase", "{\"code\":200,\"msg\":\"购买成功\"}");
            Tap(buy, "SureBtn");
            // A successful purchase closes the dialog and reloads the list, which is the second
            // list request.
            Until(() => Panel("ShopBuyView") == null && Asked("/wantBuyOrSellForMaterials/purchaseConsignmentList") == 2);
            Assert.Equal("?id=o1&count=6", Last("/wantBuyOrSellForMaterials/purchase").Query);
            Assert.Equal("购买成功", Tip());

            // Picking the second tab adds categoryId=2 to the query; the parameter order differs
            // from the first load.
            Assert.True(EngineLoop.Click(shop.Find("SelectBg/Grid").GetChild(1).gameObject));
            Until(() => Asked("/wantBuyOrSellForMaterials/purchaseConsignmentList") == 3);
            Assert.Equal("?parentId=-1&type=1&categoryId=2&pageNum=1&pageSize=9999999", Last("/wantBuyOrSellForMaterials/purchaseConsignmentList").Query);
        }

        [Fact]
        public void SellIntoABuyOrderAfterTheFee()
        {
            var shop = OpenShop(Orders(Order("b1", 0, 2, 50, 0)), 1);
            Tap(shop, "Page/BuyBtn");
            // One frame lets the page switch before polling for the buy-order rows.
            EngineLoop.Frame();
            Until(() => shop.Find("ShopScroll/Content").childCount == 1);
            Assert.Equal("发布收购", Text(shop, "IssueBtn/IssueText"));
            Assert.StartsWith("?type=0&", Last("/wantBuyOrSellForMaterials/purchaseConsignmentList").Query);
            var row = shop.Find("ShopScroll/Content").GetChild(0);
            Assert.Equal(("收购:50份", "出售"), (Text(row, "num"), Text(row, "useBtn/Text")));

            Tap(row, "useBtn");
            var sale = Panel("ShopSaleView");
            Until(() => Text(sale, "Num") == "拥有:100");
            // Asking for 80 is clamped to the order's 50. The estimate is 50 × 2 = 100 minus the
            // 0.1 fee, which gives 90.
            Type(sale, "NumInput", "80");
            Assert.Equal("50", sale.Find("NumInput").GetComponent<InputField>().text);
            Until(() => Text(sale, "Des") == "预计获得金锭90个");

            // A refused sale shows the message and leaves the sale dialog open.
            Reply("/wantBuyOrSellForMaterials/sellToTheBuyer", "{\"code\":500,\"msg\":\"订单已完成\"}");
            Tap(sale, "SureBtn");
            Until(() => Tip() == "订单已完成");
            Assert.Equal("?id=b1&count=50", Last("/wantBuyOrSellForMaterials/sellToTheBuyer").Query);
            Assert.NotNull(Panel("ShopSaleView"));
        }

        [Fact]
        public void PostABuyOrderForAPickedMaterial()
        {
            var shop = OpenShop(Orders());
            Assert.Equal(0, shop.Find("ShopScroll/Content").childCount);
            Tap(shop, "Page/BuyBtn");
            Tap(shop, "IssueBtn");
            var want = Panel("WantBuyView");
            Tap(want, "SureBtn");
            Assert.Equal("请选择商品", Tip());

            Tap(want, "IconBg");
            var pick = Panel("SelectThingView");
            // Buy orders are for materials only, so the picker hides the building tab.
            Assert.False(pick.Find("Tabs/Ind").gameObject.activeSelf);
            var rows = pick.Find("ScrollView/Content");
            Until(() => rows.childCount == 2);
            Assert.Equal(("布匹", "7"), (Text(rows.GetChild(1), "name"), Text(rows.GetChild(1), "num")));
            Assert.True(EngineLoop.Click(rows.GetChild(1).gameObject));
            // Picking type 2 shows its 1 to 5 price limits from the catalog.
            Assert.Equal(("布匹", "1~5"), (Text(want, "Name"), Text(want, "Limit")));
            Type(want, "LeftInput", "3");
            // The filter drops the second dot and the letter, leaving 1.5; the cost line is 3 ×
            // 1.5 = 4.5.
            Type(want, "RightInput", "1.5.a");
            Assert.Equal("1.5", want.Find("RightInput").GetComponent<InputField>().text);
            Assert.Equal("剩余银锭100个，收购需支付4.5个", Text(want, "Des"));

            Reply("/wantBuyOrSellForMaterials/publishPurchaseOrConsignmentOrders", "{\"code\":200,\"msg\":\"ok\"}");
            Tap(want, "SureBtn");
            // Success closes both the order form and the picker.
            Until(() => Panel("WantBuyView") == null && Panel("SelectThingView") == null);
            Assert.Equal("?categoryId=2&count=3&price=1.5&type=0", Last("/wantBuyOrSellForMaterials/publishPurchaseOrConsignmentOrders").Query);
            Assert.Equal("发布成功", Tip());
        }

        [Fact]
        public void PostASellOrderWithinThePriceLimits()
        {
            var shop = OpenShop(Orders());
            Tap(shop, "IssueBtn");
            var want = Panel("WantSaleView");
            Tap(want, "IconBg");
            var rows = Panel("SelectThingView").Find("ScrollView/Content");
            Until(() => rows.childCount == 2);
            Assert.True(EngineLoop.Click(rows.GetChild(1).gameObject));
            Assert.Equal("拥有:7", Text(want, "Num"));
            // AllBtn fills the full holding of 7. Price 6 is above the upper limit of 5 and is
            // rejected locally.
            Tap(want, "AllBtn");
            Type(want, "RightInput", "6");
            Tap(want, "SureBtn");
            Assert.Equal("请输入正确的价格", Tip());

            Type(want, "RightInput", "2");
            // A sell order posted at price 2 shows 7 × 2 = 14, with no fee deducted.
            Until(() => Text(want, "Des") == "预计获得银锭14个");
            Reply("/wantBuyOrSellForMaterials/publishPurchaseOrConsignmentOrders", "{\"code\":200,\"msg\":\"ok\"}");
            Tap(want, "SureBtn");
            Until(() => Panel("WantSaleView") == null);
            Assert.Equal("?categoryId=2&count=7&price=2&type=1", Last("/wantBuyOrSellForMaterials/publishPurchaseOrConsignmentOrders").Query);
        }

        [Fact]
        public void PostASellOrderForAnOwnedBuilding()
        {
            // One owned building with id 5 and type 11. Building orders go to the industry
            // endpoint and send a JSON body instead of a query.
            Reply("/wantBuyOrSellForIndustry/myIndustry", "{\"code\":200,\"data\":[{\"id\":5,\"type\":11,\"landLevel\":0,\"activationTime\":\"2024-02-02\",\"rate\":2}]}");
            Reply("/wantBuyOrSellForIndustry/publishPurchaseOrConsignmentOrders", "{\"code\":200,\"msg\":\"发布成功\"}");
            Tap(OpenShop(Orders()), "IssueBtn");
            var want = Panel("WantSaleView");
            Tap(want, "IconBg");
            var pick = Panel("SelectThingView");
            var rows = pick.Find("ScrollView/Content");
            Until(() => rows.childCount == 2);
            Tap(pick, "Tabs/Ind");
            Until(() => rows.childCount == 1 && Text(rows.GetChild(0), "name") == "客栈(一)");
            Assert.True(EngineLoop.Click(rows.GetChild(0).gameObject));
            // A building always trades as one unit, so the count field holds 1 and the info line
            // shows activation time and rate.
            Assert.Equal(("激活时间:2024-02-02,速率:2/h", "1"), (Text(want, "Num"), want.Find("LeftInput").GetComponent<InputField>().text));
            Type(want, "RightInput", "40");
            Tap(want, "SureBtn");
            Until(() => Panel("WantSaleView") == null);
            // The price is serialized as 40.0, and productId carries the owned building's id.
            Assert.Equal("{\"categoryId\":11,\"count\":1,\"price\":40.0,\"type\":1,\"productId\":5,\"payPassword\":null}", Last("/wantBuyOrSellForIndustry/publishPurchaseOrConsignmentOrders").Body);
        }

        [Fact]
        public void TheBuildingTabListsBuildingOrders()
        {
            var shop = OpenShop(Orders());
            // The tradable building types include 99, which gets no tab, so two names appear.
            Reply("/wantBuyOrSellForIndustry/tradeIndustry", "{\"code\":200,\"data\":[10,99,11]}");
            Reply("/wantBuyOrSellForIndustry/purchaseConsignmentList", "{\"code\":200,\"data\":{\"list\":[{\"id\":\"i1\",\"categoryId\":10,\"landLevel\":0,\"price\":30,\"activationTime\":\"2024-01-01\",\"rate\":1.5}]}}");
            Tap(shop, "Class/IndBtn");
            Until(() => Asked("/wantBuyOrSellForIndustry/purchaseConsignmentList") == 1);
            Assert.Equal(new[] { "镖局(一)", "客栈(一)" }, shop.Find("SelectBg/Grid").Cast<Transform>().Select(b => Text(b, "name")));
            // The building list uses parentId=-3, landLevel=0 and a smaller page size than the
            // material list.
            Assert.Equal("?parentId=-3&landLevel=0&pageNum=1&pageSize=9999&type=1", Last("/wantBuyOrSellForIndustry/purchaseConsignmentList").Query);
            Until(() => shop.Find("ShopScroll/Content").childCount == 1);
            var row = shop.Find("ShopScroll/Content").GetChild(0);
            Assert.Equal(("镖局(一)", "速率:1.5", "2024-01-01"), (Text(row, "name"), Text(row, "num"), Text(row, "time")));
            Tap(row, "useBtn");
            var buy = Panel("ShopBuyView");
            Assert.Equal(("镖局(一)", "1"), (Text(buy, "Name"), buy.Find("NumInput").GetComponent<InputField>().text));
            Until(() => Text(buy, "Des").Contains("100个"));
            Assert.Equal("激活时间:2024-01-01,速率:1.5/h", Text(buy, "Num"));
            // Buildings have no all-quantity button, and the cost is the single unit price of 30.
            Assert.False(buy.Find("AllBtn").gameObject.activeSelf);
            Assert.EndsWith("收购需支付30个", Text(buy, "Des"));
            // Building purchases go through the material purchase endpoint with count 1.
            Reply("/wantBuyOrSellForMaterials/purchase", "{\"code\":500,\"msg\":\"已售出\"}");
            Tap(buy, "SureBtn");
            Until(() => Tip() == "已售出");
            Assert.Equal("?id=i1&count=1", Last("/wantBuyOrSellForMaterials/purchase").Query);

            // The buy-order page sells the holding into the order: one unit, priced after the fee.
            Tap(buy, "CancelButton");
            Until(() => Panel("ShopBuyView") == null);
            Tap(shop, "Page/BuyBtn");
            Until(() => shop.Find("ShopScroll/Content").childCount == 1 && Text(shop.Find("ShopScroll/Content").GetChild(0), "useBtn/Text") == "出售");
            Tap(shop.Find("ShopScroll/Content").GetChild(0), "useBtn");
            var sale = Panel("ShopSaleView");
            // Selling the building into the same order gives 30 minus the 0.1 fee, which is 27.
            Until(() => Text(sale, "Des") == "预计获得银锭27个");
            Reply("/wantBuyOrSellForMaterials/sellToTheBuyer", "{\"code\":500,\"msg\":\"已下架\"}");
            Tap(sale, "SureBtn");
            Until(() => Tip() == "已下架");
            Assert.Equal("?id=i1&count=1", Last("/wantBuyOrSellForMaterials/sellToTheBuyer").Query);
        }

        [Fact]
        public void AFailedListShowsTheMessage()
        {
            OpenShop(Orders());
            Reply("/wantBuyOrSellForMaterials/purchaseConsignmentList", "{\"code\":401,\"msg\":\"请先登录\"}");
            // UpdateUI(1) reloads the already open shop. The 401 reply's msg becomes the tip and
            // no rows are built.
            UIAssets.Hdm_ShopView.Item1.UpdateUI(1);
            Until(() => Tip() == "请先登录");
            Assert.Equal(0, Panel("ShopView").Find("ShopScroll/Content").childCount);
        }

        [Fact]
        public void PullingTheListDownReloadsIt()
        {
            var shop = OpenShop(Orders());
            Reply("/wantBuyOrSellForMaterials/purchaseConsignmentList", Orders(Order("o2", 2, 1, 3, 0)));
            // A 100-unit pull is too short to reload; the request count stays at 1 after half a
            // second. The 300-unit pull below triggers the reload.
            Assert.True(EngineLoop.Drag(shop.Find("ShopScroll").gameObject, new Vector2(0, -100)));
            EngineLoop.Run(0.5f);
            Assert.Equal(1, Asked("/wantBuyOrSellForMaterials/purchaseConsignmentList"));
            Assert.True(EngineLoop.Drag(shop.Find("ShopScroll").gameObject, new Vector2(0, -300)));
            Until(() => shop.Find("ShopScroll/Content").childCount == 1);
            Assert.Equal("?type=1&parentId=-1&pageNum=1&pageSize=9999999", Last("/wantBuyOrSellForMaterials/purchaseConsignmentList").Query);
        }

        [Fact]
        public void ATipShrinksRisesAndGoesAfterItsTime()
        {
            // The value is discarded; only the property read is needed before the tip is shown,
            // and the tip is then found under the Canvas object.
            _ = HDMUI.UI;
            ToolFunc.ShowSmartTip("好");
            var tip = GameObject.Find("Canvas").GetComponentsInChildren<SmartTip>().Single().transform;
            float y = tip.localPosition.y;
            // Timeline: at 1.1 s the tip is still at full size; by 1.35 s it has shrunk and risen
            // above its start; by 1.65 s it is gone.
            EngineLoop.Run(1.1f);
            Assert.Equal(("好", Vector3.one), (Tip(), tip.localScale));
            EngineLoop.Run(0.25f);
            Assert.True(tip.localScale.x < 1 && tip.localPosition.y > y);
            EngineLoop.Run(0.3f);
            Assert.Null(Tip());
        }

        /// <summary>
        /// Builds n orders with ids m0, m1 and so on, each with 1 of 5 bought and the given status,
        /// so rows show quantity 1/5.
        /// </summary>
        static string Mine(int n, int status) => Orders(Enumerable.Range(0, n).Select(i =>
            $"{{\"id\":\"m{i}\",\"categoryId\":2,\"price\":1,\"totalCount\":5,\"purchasedCount\":1,\"status\":{status},\"createTime\":\"t{i}\"}}").ToArray());

        [Fact]
        public void MyOrdersPageByPageAndCancel()
        {
            Reply("/wantBuyOrSellForMaterials/order", Mine(30, 0));
            var shop = OpenShop(Orders());
            Tap(shop, "OrderBtn");
            var orders = Panel("OrderView");
            var list = orders.Find("ScrollView").GetComponent<ScrollRect>();
            // Thirty orders arrive, but only 15 row objects exist; the list reuses rows as it
            // scrolls.
            Until(() => list.content.childCount == 15);
            var row = list.content.GetChild(0);
            Assert.Equal(("寄售中", "数量:1/5", "布匹"), (Text(row, "state"), Text(row, "down/num"), Text(row, "down/name")));
            Assert.Equal("?pageNum=1&pageSize=30&type=1&parentId=-1", Last("/wantBuyOrSellForMaterials/order").Query);

            Reply("/wantBuyOrSellForMaterials/order", Mine(2, 1));
            // Scrolling to the bottom requests page 2, which adds 2 orders. The content height
            // becomes 32 rows × 215 while the row objects stay at 15.
            list.normalizedPosition = Vector2.zero;
            Until(() => Asked("/wantBuyOrSellForMaterials/order") == 2);
            Assert.Equal("?pageNum=2&pageSize=30&type=1&parentId=-1", Last("/wantBuyOrSellForMaterials/order").Query);
            Until(() => list.content.sizeDelta.y == 32 * 215 && list.content.childCount == 15);

            Reply("/wantBuyOrSellForMaterials/order", Mine(1, 0));
            Reply("/wantBuyOrSellForMaterials/cancelOrder", "{\"code\":200}");
            // Back at the top, the first row is m0. Cancelling it sends its id and reloads from
            // page 1, which replaces the list with the single order now replied.
            list.normalizedPosition = Vector2.one;
            EngineLoop.Frame();
            Tap(list.content.GetChild(0), "down/cancelBtn");
            Until(() => Asked("/wantBuyOrSellForMaterials/order") == 3);
            Assert.Equal("?id=m0", Last("/wantBuyOrSellForMaterials/cancelOrder").Query);
            Assert.Equal("?pageNum=1&pageSize=30&type=1&parentId=-1", Last("/wantBuyOrSellForMaterials/order").Query);
            Until(() => list.content.childCount == 1);
        }

        [Fact]
        public void CompletedTradesPageOnTheirOwnList()
        {
            Reply("/wantBuyOrSellForMaterials/order", Mine(1, 0));
            // Thirty completed trades alternate type 0 and 1, with count equal to their index; the
            // first row has count 0 and type 0.
            Reply("/wantBuyOrSellForMaterials/buyOrSell", Orders(Enumerable.Range(0, 30).Select(i => $"{{\"categoryId\":0,\"count\":{i},\"price\":2,\"type\":{i % 2}}}").ToArray()));
            UIAssets.Hdm_OrderView.Item1.ShowUI();
            var orders = Panel("OrderView");
            var list = orders.Find("ScrollView").GetComponent<ScrollRect>();
            Until(() => list.content.childCount == 1);
            Tap(orders, "Tabs/Normal");
            Until(() => list.content.childCount == 15);
            Assert.Equal(("已售出", "数量:0", "银锭"), (Text(list.content.GetChild(0), "state"), Text(list.content.GetChild(0), "down/num"), Text(list.content.GetChild(0), "down/name")));
            // Completed trades cannot be cancelled, so the cancel button is hidden.
            Assert.False(list.content.GetChild(0).Find("down/cancelBtn").gameObject.activeSelf);

            list.normalizedPosition = Vector2.zero;
            Until(() => Asked("/wantBuyOrSellForMaterials/buyOrSell") == 2);
            // The trade list pages independently, and its query has no type. The order endpoint is
            // still at its single initial request.
            Assert.Equal("?pageNum=2&pageSize=30&parentId=-1", Last("/wantBuyOrSellForMaterials/buyOrSell").Query);
            Assert.Equal(1, Asked("/wantBuyOrSellForMaterials/order"));
        }
    }
}
