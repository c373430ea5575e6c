/*
 * Holds two static lookup tables filled once with hard-coded entries and answers name and sprite
 * queries against them. ItemTable is read by its key. IndustryTable is read by each entry's own id
 * and level fields, which repeat across keys. The static constructor fills both tables before any
 * member is used, and isInit turns any later InitItemData call into a no-op. Sprite lookups load
 * through HDMAssetsLoad.LoadAssets and fall back to one shared default sprite when nothing
 * matches; name lookups return null instead.
 */
using System.Collections.Generic;
using DortaVan.Hotfix;
using UnityEngine;

public class ItemData
{
    /// <summary>
    /// Each key equals the number passed as that Item's first argument. Keys 13 to 15 are absent,
    /// so lookups for them take the missing-id paths.
    /// </summary>
    public static Dictionary<int, Item> ItemTable = new();
    /// <summary>
    /// Keys run from 1 to 27 with no gaps, and the two-argument lookups rely on this: they index
    /// IndustryTable[i] for i from 1 to Count. A gap would throw KeyNotFoundException, and a key
    /// above Count would never be checked. The key is not the entry's id; keys 1, 4 and 7 all hold
    /// id 1.
    /// </summary>
    public static Dictionary<int, Item> IndustryTable = new Dictionary<int, Item>();
    /// <summary>
    /// This flag is public and writable. If it is reset to false, the next InitItemData call
    /// re-adds existing keys and Dictionary.Add throws ArgumentException.
    /// </summary>
    public static bool isInit = false;
    // Nothing else calls InitItemData, so the tables fill on first use.
    static ItemData() => InitItemData();
    /// <summary>
    /// 加载item表
    /// </summary>
    public static void InitItemData()
    {
        // An explicit call always finds this already true, because the static constructor has
        // already filled the tables before that call runs.
        if (isInit)
        {
            return;
        }
        // The flag is set before any Add. If an Add throws partway, the tables stay partly filled
        // and later calls will not retry.
        isInit = true;


        ItemTable.Add(0, new Item(0, "银锭", "银锭", "ItemIcon_0.png", 0));
        ItemTable.Add(1, new Item(1, "金锭", "金锭", "ItemIcon_1.png", 0));
        ItemTable.Add(2, new Item(2, "布匹", "布匹", "ItemIcon_2.png", 0));
        ItemTable.Add(3, new Item(3, "食材", "食材", "ItemIcon_3.png", 0));
        ItemTable.Add(4, new Item(4, "玉石", "玉石", "ItemIcon_4.png", 0));
        ItemTable.Add(5, new Item(5, "体力丹", "体力丹", "ItemIcon_5.png", 0));
        ItemTable.Add(6, new Item(6, "楔子", "楔子", "ItemIcon_6.png", 0));
        ItemTable.Add(7, new Item(7, "羊皮卷", "羊皮卷", "ItemIcon_7.png", 0));
        ItemTable.Add(8, new Item(8, "租契碎片", "租契碎片", "ItemIcon_8.png", 0));
        ItemTable.Add(9, new Item(9, "地契碎片", "地契碎片", "ItemIcon_9.png", 0));
        ItemTable.Add(10, new Item(10, "NPC碎片", "NPC碎片", "ItemIcon_10.png", 0));
        ItemTable.Add(11, new Item(11, "月卡宝箱", "月卡宝箱", "ItemIcon_11.png", 0));
        ItemTable.Add(12, new Item(12, "红包", "红包", "ItemIcon_12.png", 0));
        ItemTable.Add(16, new Item(16, "驿站地契(一)", "驿站地契(一)", "ItemIcon_16.png", 0));
        ItemTable.Add(17, new Item(17, "客栈地契(一)", "客栈地契(一)", "ItemIcon_17.png", 0));
        ItemTable.Add(18, new Item(18, "码头地契(一)", "码头地契(一)", "ItemIcon_18.png", 0));
        ItemTable.Add(19, new Item(19, "戏院地契(一)", "戏院地契(一)", "ItemIcon_19.png", 0));
        ItemTable.Add(20, new Item(20, "药行地契(一)", "药行地契(一)", "ItemIcon_20.png", 0));
        ItemTable.Add(21, new Item(21, "果园地契(一)", "果园地契(一)", "ItemIcon_21.png", 0));
        ItemTable.Add(22, new Item(22, "酒楼地契(一)", "酒楼地契(一)", "ItemIcon_22.png", 0));
        ItemTable.Add(23, new Item(23, "瓷器坊地契(一)", "瓷器坊地契(一)", "ItemIcon_23.png", 0));
        ItemTable.Add(24, new Item(24, "良田地契(一)", "良田地契(一)", "ItemIcon_24.png", 0));
        ItemTable.Add(25, new Item(25, "屠肆地契(一)", "屠肆地契(一)", "ItemIcon_25.png", 0));
        ItemTable.Add(26, new Item(26, "驿站地契(二)", "驿站地契(二)", "ItemIcon_26.png", 0));
        ItemTable.Add(27, new Item(27, "客栈地契(二)", "客栈地契(二)", "ItemIcon_27.png", 0));
        ItemTable.Add(28, new Item(28, "码头地契(二)", "码头地契(二)", "ItemIcon_28.png", 0));
        ItemTable.Add(29, new Item(29, "戏院地契(二)", "戏院地契(二)", "ItemIcon_29.png", 0));
        ItemTable.Add(30, new Item(30, "药行地契(二)", "药行地契(二)", "ItemIcon_30.png", 0));
        ItemTable.Add(31, new Item(31, "果园地契(二)", "果园地契(二)", "ItemIcon_31.png", 0));
        ItemTable.Add(32, new Item(32, "酒楼地契(二)", "酒楼地契(二)", "ItemIcon_32.png", 0));
        ItemTable.Add(33, new Item(33, "瓷器坊地契(二)", "瓷器坊地契(二)", "ItemIcon_33.png", 0));
        ItemTable.Add(34, new Item(34, "良田地契(二)", "良田地契(二)", "ItemIcon_34.png", 0));
        ItemTable.Add(35, new Item(35, "屠肆地契(二)", "屠肆地契(二)", "ItemIcon_35.png", 0));
        ItemTable.Add(36, new Item(36, "驿站地契(三)", "驿站地契(三)", "ItemIcon_36.png", 0));
        ItemTable.Add(37, new Item(37, "客栈地契(三)", "客栈地契(三)", "ItemIcon_37.png", 0));
        ItemTable.Add(38, new Item(38, "码头地契(三)", "码头地契(三)", "ItemIcon_38.png", 0));
        ItemTable.Add(39, new Item(39, "戏院地契(三)", "戏院地契(三)", "ItemIcon_39.png", 0));
        ItemTable.Add(40, new Item(40, "药行地契(三)", "药行地契(三)", "ItemIcon_40.png", 0));
        ItemTable.Add(41, new Item(41, "果园地契(三)", "果园地契(三)", "ItemIcon_41.png", 0));
        ItemTable.Add(42, new Item(42, "酒楼地契(三)", "酒楼地契(三)", "ItemIcon_42.png", 0));
        ItemTable.Add(43, new Item(43, "瓷器坊地契(三)", "瓷器坊地契(三)", "ItemIcon_43.png", 0));
        ItemTable.Add(44, new Item(44, "良田地契(三)", "良田地契(三)", "ItemIcon_44.png", 0));
        ItemTable.Add(45, new Item(45, "屠肆地契(三)", "屠肆地契(三)", "ItemIcon_45.png", 0));
        // Repeated ids are told apart by level. A lookup by id and level takes the first key, in
        // key order, whose entry matches both.
        IndustryTable.Add(1, new Item(1, "织布鸟(临时)", "织布鸟(临时)", "IndustryIcon_1.png", 0));
        IndustryTable.Add(2, new Item(2, "磨稻驴(临时)", "磨稻驴(临时)", "IndustryIcon_2.png", 0));
        IndustryTable.Add(3, new Item(3, "土拨鼠(临时)", "土拨鼠(临时)", "IndustryIcon_3.png", 0));

        IndustryTable.Add(4, new Item(1, "黄道姑", "黄道姑", "IndustryIcon_1.png", 1));
        IndustryTable.Add(5, new Item(2, "李小夫", "李小夫", "IndustryIcon_2.png", 1));
        IndustryTable.Add(6, new Item(3, "武大郎", "武大郎", "IndustryIcon_3.png", 1));

        IndustryTable.Add(7, new Item(1, "织布机", "织布机", "IndustryIcon_1.png", 2));
        IndustryTable.Add(8, new Item(2, "石磨", "石磨", "IndustryIcon_2.png", 2));
        IndustryTable.Add(9, new Item(3, "炸药包", "炸药包", "IndustryIcon_3.png", 2));

        // Keys 10 to 21 hold ids 7, 8 and 9, four entries each. For example, GetIndustryName(8,
        // lv) can only land on one of keys 14 to 17, depending on lv.
        IndustryTable.Add(10, new Item(7, "美食府", "美食府", "IndustryIcon_7.png", 1));
        IndustryTable.Add(11, new Item(7, "美食府", "美食府", "IndustryIcon_7.png", 2));
        IndustryTable.Add(12, new Item(7, "美食府", "美食府", "IndustryIcon_7.png", 3));
        IndustryTable.Add(13, new Item(7, "美食府", "美食府", "IndustryIcon_7.png", 4));

        IndustryTable.Add(14, new Item(8, "珍宝斋", "珍宝斋", "IndustryIcon_8.png", 1));
        IndustryTable.Add(15, new Item(8, "珍宝斋", "珍宝斋", "IndustryIcon_8.png", 2));
        IndustryTable.Add(16, new Item(8, "珍宝斋", "珍宝斋", "IndustryIcon_8.png", 3));
        IndustryTable.Add(17, new Item(8, "珍宝斋", "珍宝斋", "IndustryIcon_8.png", 4));

        IndustryTable.Add(18, new Item(9, "成衣铺", "成衣铺", "IndustryIcon_9.png", 1));
        IndustryTable.Add(19, new Item(9, "成衣铺", "成衣铺", "IndustryIcon_9.png", 2));
        IndustryTable.Add(20, new Item(9, "成衣铺", "成衣铺", "IndustryIcon_9.png", 3));
        IndustryTable.Add(21, new Item(9, "成衣铺", "成衣铺", "IndustryIcon_9.png", 4));
        //单号地
        IndustryTable.Add(22, new Item(10, "镖局(一)", "镖局(一)", "IndustryIcon_10.png", 0));
        IndustryTable.Add(23, new Item(11, "客栈(一)", "客栈(一)", "IndustryIcon_11.png", 0));
        IndustryTable.Add(24, new Item(12, "点心铺(一)", "点心铺(一)", "IndustryIcon_12.png", 0));
        IndustryTable.Add(25, new Item(13, "戏院(一)", "戏院(一)", "IndustryIcon_13.png", 0));
        IndustryTable.Add(26, new Item(14, "饰品铺(一)", "饰品铺(一)", "IndustryIcon_14.png", 0));
        IndustryTable.Add(27, new Item(15, "果园(一)", "果园(一)", "IndustryIcon_15.png", 0));
        

    }

    /// <summary>
    /// 判断是否有这个物品
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static bool IsHave(int id)
    {
        // This checks ItemTable only; industry ids go through IsIndustryHave.
        return ItemTable.ContainsKey(id);
    }

    /// <summary>
    /// 临时判断是否有行业对应的id,及等级
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static bool IsIndustryHave(int id, int lv = 0)
    {
        // A linear scan is needed because the match is on entry fields, not on the dictionary key.
        // Only a bool is returned, so visiting order does not matter.
        foreach (var data in IndustryTable.Values)
        {
            if (data.id == id && data.level == lv)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 读取物品图片
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static Sprite GetImage(int id)
    {
        // There are three outcomes. A known id with a loadable sprite returns that sprite. A known
        // id whose load gives null logs an error and returns the default. An unknown id logs a
        // different error and returns the same default.
        if (IsHave(id))
        {
            var image = HDMAssetsLoad.LoadAssets<Sprite>(ItemTable[id].imageUrl);
            if (image != null)
                return image;
            else
            {
                Debug.LogError("图片存在定义,但资源不存在. 使用默认图片");
                return HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_item_007@3x.png");
            }
        }
        else
        {
            Debug.LogError("缺少图片资源,快找美术！");
            return HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_item_007@3x.png");
        }
    }

    /// <summary>
    /// 读取物品名
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetName(int id)
    {
        // An id not in ItemTable yields null, so callers must check before using the string.
        if (IsHave(id))
        {
            return ItemTable[id].name;
        }

        return null; //默认值
    }
    
    /// <summary>
    /// This uses the same lookup and null rule as GetName, but reads deviceName.
    /// </summary>
    public static string GetDeviceName(int id)
    {
        if (IsHave(id))
        {
            return ItemTable[id].deviceName;
        }

        return null; //默认值
    }

    //行业

    /// <summary>
    /// 读取行业图片
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static Sprite GetIndustryImage(int id)
    {
        // This passes when some entry has field id equal to id at level 0. The sprite is then read
        // from that level-0 entry.
        if (IsIndustryHave(id, 0))
        {
            // The table is scanned twice, once by IsIndustryHave and again here. The overload
            // below would return the default sprite by itself, so the check mainly adds the error
            // log.
            return GetIndustryImage(id, 0);
        }
        else
        {
            Debug.LogError("缺少图片资源,快找美术！");
            return HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_item_007@3x.png");
        }

    }

    /// <summary>
    /// 通过类型和等级索引读图
    /// </summary>
    /// <param name="type"></param>
    /// <param name="lv"></param>
    /// <returns></returns>
    public static Sprite GetIndustryImage(int type, int lv)
    {
        // Example: for type 2 the candidates are keys 2, 5 and 8, and the loop stops at the first
        // of these whose level equals lv. With no match it falls through to the default sprite
        // without logging.
        for (int i = 1; i <= IndustryTable.Count; i++)
        {
            if (IndustryTable[i].id == type && IndustryTable[i].level == lv)
            {
                return (HDMAssetsLoad.LoadAssets<Sprite>(IndustryTable[i].imageUrl));
            }
        }

        return (HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_item_007@3x.png"));
    }

    /// <summary>
    /// 读取行业名
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetIndustryName(int id)
    {
        // This uses the same level-0 check as GetIndustryImage(int). The name is then read from
        // that level-0 entry.
        if (IsIndustryHave(id, 0))
        {
            // A level-0 match was just found, so this call returns that entry's name rather than
            // null.
            return GetIndustryName(id, 0);
        }

        return null; //默认值
    }

    //临时 通过类型和等级索引读名字
    public static string GetIndustryName(int type, int lv)
    {
        // This uses the same scan and key-range rule as GetIndustryImage(int, int), but returns
        // null instead of a default when nothing matches.
        for (int i = 1; i <= IndustryTable.Count; i++)
        {
            if (IndustryTable[i].id == type && IndustryTable[i].level == lv)
            {
                return IndustryTable[i].name;
            }
        }

        return null;
    }
}
