/*
 * Static lookup table of building and worker kinds, keyed by the pair (type, landType). The static
 * constructor fills machineDefs with 24 MachineDefine entries, sets desc and then selfPromote on
 * them in two passes keyed by the same pair, and then fills buildingDefs with six entries. Each
 * static getter reads one field by key; sprite getters load assets on every call, and the product
 * and material getters pass an item id on to ItemData. A lookup with an absent key throws
 * KeyNotFoundException, except GetBuildingName(int), which returns null.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MachineData
{
    /// <summary>
    /// Pairs a building's display name with a machine type number, which holds a MachineType
    /// constant.
    /// </summary>
    public class BuildingDefine
    {
        public string name;
        public int machineType;
    }
    /// <summary>
    /// Types 1–3 and 7–9 have entries for landType 0, 1 and 2; types 10–15 have only landType 0, so
    /// a key such as (10, 1) has no entry.
    /// </summary>
    private static Dictionary<(int, int), MachineDefine> machineDefs = new();
    /// <summary>
    /// Holds entries only for the Buildings values 1–3 and 7–9; the other enum values have none.
    /// </summary>
    private static Dictionary<Buildings, BuildingDefine> buildingDefs = new();

    /// <summary>
    /// Runs once, before the first use of MachineData. Dictionary.Add throws on a duplicate key,
    /// which would make the whole type fail to initialize.
    /// </summary>
    static MachineData() //静态构造器
    {
        #region machineDefs
        // Each entry's type and landType fields repeat its dictionary key, and the desc and
        // selfPromote passes below switch on those fields. Types 1–3 set productId (2, 3 or 4, by
        // type) but never set inputMaterialType, so their material lookups read the int default 0.
        machineDefs.Add((1, 0), new()
        {
            name = "织布鸟",
            type = 1,
            landType = 0,
            industryType = IndustryType.ZuoFang,//产业类型
            rankName = "凡品",
            showTypeName = "门客",
            productId = 2,
            img = "IndustryIcon_1.png",
            imgGallery = "织布鸟图鉴@3x.png",
            animatorController = "SGZG_ZS_DJ_11Contro.controller"
        });
        machineDefs.Add((1, 1), new()
        {
            name = "黄道姑",
            type = 1,
            landType = 1,
            industryType = IndustryType.ZuoFang,//产业类型
            rankName = "极品",
            showTypeName = "门客",
            productId = 2,
            img = "IndustryIcon_4.png",
            imgGallery = "黄道姑图鉴@3x.png",
            animatorController = "SGZG_ZS_DJ_07Contro.controller"
        });
        machineDefs.Add((1, 2), new()
        {
            name = "织布机",
            type = 1,
            landType = 2,
            industryType = IndustryType.ZuoFang,//产业类型
            rankName = "道具",
            showTypeName = "道具",
            productId = 2,
            img = "IndustryIcon_7.png",
            imgGallery = "织布机图鉴@3x.png",
            animatorController = "SGZG_ZS_DJ_13Contro.controller"
        });
        machineDefs.Add((2, 0), new()
        {
            name = "磨道驴",
            type = 2,
            landType = 0,
            industryType = IndustryType.ZuoFang,//产业类型
            rankName = "凡品",
            showTypeName = "门客",
            productId = 3,
            img = "IndustryIcon_2.png",
            imgGallery = "磨道驴图鉴@3x.png",
            animatorController = "SGZG_ZS_JC_09Contro.controller"
        });

        machineDefs.Add((2, 1), new()
        {
            name = "李小夫",
            type = 2,
            landType = 1,
            industryType = IndustryType.ZuoFang,//产业类型
            rankName = "极品",
            showTypeName = "门客",
            productId = 3,
            img = "IndustryIcon_5.png",
            imgGallery = "李小夫图鉴@3x.png",
            animatorController = "SGZG_ZS_DJ_08Contro.controller"
        });
        machineDefs.Add((2, 2), new()
        {
            name = "石磨",
            type = 2,
            landType = 2,
            industryType = IndustryType.ZuoFang,//产业类型
            rankName = "道具",
            showTypeName = "道具",
            productId = 3,
            img = "IndustryIcon_8.png",
            imgGallery = "石磨图鉴@3x.png",
            animatorController = "SGZG_ZS_DJ_12Contro.controller"
        });
        machineDefs.Add((3, 0), new()
        {
            name = "土拨鼠",
            type = 3,
            landType = 0,
            industryType = IndustryType.ZuoFang,//产业类型
            rankName = "凡品",
            showTypeName = "门客",
            productId = 4,
            img = "IndustryIcon_3.png",
            imgGallery = "土拨鼠图鉴@3x.png",
            animatorController = "SGZG_ZS_DJ_10Contro.controller"
        });

        machineDefs.Add((3, 1), new()
        {
            name = "武大郎",
            type = 3,
            landType = 1,
            industryType = IndustryType.ZuoFang,//产业类型
            rankName = "极品",
            showTypeName = "门客",
            productId = 4,
            img = "IndustryIcon_6.png",
            imgGallery = "武大郎图鉴@3x.png",
            animatorController = "SGZG_ZS_DJ_05.controller"
        });
        machineDefs.Add((3, 2), new()
        {
            name = "炸药包",
            type = 3,
            landType = 2,
            industryType = IndustryType.ZuoFang,//产业类型
            rankName = "道具",
            showTypeName = "道具",
            productId = 4,
            img = "IndustryIcon_9.png",
            imgGallery = "炸药包图鉴@3x.png",
            animatorController = "SGZG_ZS_DJ_14Contro.controller"
        });
        // Types 7–9 set productId to 0, inputMaterialType to a nonzero id (3 for type 7, 4 for
        // type 8, 2 for type 9), animatorController to null and rankName to an empty string.
        machineDefs.Add((7, 0), new()
        {
            name = "美食摊",
            type = 7,
            landType = 0,
            industryType = IndustryType.ShangPu,//产业类型
            animatorController = null,
            rankName = "",
            showTypeName = "商铺",
            productId = 0,
            img = "IndustryIcon_16.png",
            imgGallery = "美食摊@3x.png",
            inputMaterialType = 3
        });
        machineDefs.Add((7, 1), new()
        {
            name = "美食铺",
            type = 7,
            landType = 1,
            industryType = IndustryType.ShangPu,//产业类型
            animatorController = null,
            rankName = "",
            showTypeName = "商铺",
            productId = 0,
            img = "IndustryIcon_17.png",
            imgGallery = "美食铺@3x.png",
            inputMaterialType = 3
        });
        machineDefs.Add((7, 2), new()
        {
            name = "美食府",
            type = 7,
            landType = 2,
            industryType = IndustryType.ShangPu,//产业类型
            animatorController = null,
            rankName = "",
            showTypeName = "商铺",
            productId = 0,
            img = "IndustryIcon_18.png",
            imgGallery = "美食府@3x.png",
            inputMaterialType = 3
        });
        machineDefs.Add((8, 0), new()
        {
            name = "珍宝坊",
            type = 8,
            landType = 0,
            industryType = IndustryType.ShangPu,//产业类型
            animatorController = null,
            rankName = "",
            showTypeName = "商铺",
            productId = 0,
            img = "IndustryIcon_19.png",
            imgGallery = "珍宝坊@3x.png",
            inputMaterialType = 4
        });
        machineDefs.Add((8, 1), new()
        {
            name = "珍宝轩",
            type = 8,
            landType = 1,
            industryType = IndustryType.ShangPu,//产业类型
            animatorController = null,
            rankName = "",
            showTypeName = "商铺",
            productId = 0,
            img = "IndustryIcon_20.png",
            imgGallery = "珍宝轩@3x.png",
            inputMaterialType = 4
        });
        machineDefs.Add((8, 2), new()
        {
            name = "珍宝斋",
            type = 8,
            landType = 2,
            industryType = IndustryType.ShangPu,//产业类型
            animatorController = null,
            rankName = "",
            showTypeName = "商铺",
            productId = 0,
            img = "IndustryIcon_21.png",
            imgGallery = "珍宝斋@3x.png",
            inputMaterialType = 4
        });
        machineDefs.Add((9, 0), new()
        {
            name = "成衣坊",
            type = 9,
            landType = 0,
            industryType = IndustryType.ShangPu,//产业类型
            animatorController = null,
            rankName = "",
            showTypeName = "商铺",
            productId = 0,
            img = "IndustryIcon_22.png",
            imgGallery = "成衣坊@3x.png",
            inputMaterialType = 2
        });
        machineDefs.Add((9, 1), new()
        {
            name = "成衣铺",
            type = 9,
            landType = 1,
            industryType = IndustryType.ShangPu,//产业类型
            animatorController = null,
            rankName = "",
            showTypeName = "商铺",
            productId = 0,
            img = "IndustryIcon_23.png",
            imgGallery = "成衣铺@3x.png",
            inputMaterialType = 2
        });
        machineDefs.Add((9, 2), new()
        {
            name = "成衣阁",
            type = 9,
            landType = 2,
            industryType = IndustryType.ShangPu,
            animatorController = null,
            rankName = "",
            showTypeName = "商铺",
            productId = 0,
            img = "IndustryIcon_24.png",
            imgGallery = "成衣阁@3x.png",
            inputMaterialType = 2
        });
        // Each of types 10–15 has only a landType 0 entry, which is ChanYe with productId 0 and
        // inputMaterialType 2. Each gets the default desc arm, because the desc switch has no arm
        // for these types.
        machineDefs.Add((10, 0), new()
        {
            animatorController = null,
            name = "镖局地契",
            type = 10,
            landType = 0,
            industryType = IndustryType.ChanYe,
            rankName = "",
            showTypeName = "产业",
            productId = 0,
            img = "IndustryIcon_25.png",
            imgGallery = "镖局地契@3x.png",
            inputMaterialType = 2
        });
        machineDefs.Add((11, 0), new()
        {
            name = "客栈地契",
            type = 11,
            landType = 0,
            industryType = IndustryType.ChanYe,
            animatorController = null,
            rankName = "",
            showTypeName = "产业",
            productId = 0,
            img = "IndustryIcon_26.png",
            imgGallery = "客栈地契@3x.png",
            inputMaterialType = 2
        });
        machineDefs.Add((12, 0), new()
        {
            name = "点心铺地契",
            type = 12,
            landType = 0,
            industryType = IndustryType.ChanYe,
            animatorController = null,
            rankName = "",
            showTypeName = "产业",
            productId = 0,
            img = "IndustryIcon_27.png",
            imgGallery = "点心铺地契@3x.png",
            inputMaterialType = 2
        });
        machineDefs.Add((13, 0), new()
        {
            name = "戏园地契",
            type = 13,
            landType = 0,
            industryType = IndustryType.ChanYe,
            animatorController = null,
            rankName = "",
            showTypeName = "产业",
            productId = 0,
            img = "IndustryIcon_28.png",
            imgGallery = "戏园地契@3x.png",
            inputMaterialType = 2
        });
        machineDefs.Add((14, 0), new()
        {
            name = "饰品铺地契",
            type = 14,
            landType = 0,
            industryType = IndustryType.ChanYe,
            animatorController = null,
            rankName = "",
            showTypeName = "产业",
            productId = 0,
            img = "IndustryIcon_29.png",
            imgGallery = "饰品铺地契@3x.png",
            inputMaterialType = 2
        });
        machineDefs.Add((15, 0), new()
        {
            name = "果园地契",
            type = 15,
            landType = 0,
            industryType = IndustryType.ChanYe,
            animatorController = null,
            rankName = "",
            showTypeName = "产业",
            productId = 0,
            img = "IndustryIcon_30.png",
            imgGallery = "果园地契@3x.png",
            inputMaterialType = 2
        });


        #endregion
        #region MachineDefs的描述
        // Switches on the (type, landType) tuple of every stored define, so this pass must run
        // after all the Add calls; an entry added later would keep a null desc. Pairs without
        // their own arm fall to the default arm, which always assigns a string.
        foreach (var def in machineDefs.Values)
        {
            def.desc = (def.type, def.landType) switch
            {
                (1, 0) => "织布鸟：观看广告，招募必得永久门客，看广告补充体力1条可补充6小时，自动生产布匹，助你轻松玩转布艺世界！",
                (1, 1) => "黄道姑：83.33333银锭招募，永久为你高效生产！体力不足？使用体力丹，1颗补充3小时工作时长，自动生产布匹，为你提供源源不断的纺织资源！",
                (1, 2) => "织布机：166.66666银锭租赁45天，为你增产增效！使用楔子，1个增加3小时耐久度，持续高效运转，为你提供源源不断的纺织资源！",
                (2, 0) => "磨道驴：观看广告，招募必得永久门客！体力不足？看广告补充，1条可补充6小时，自动生产食材，为你提供丰富资源，助力美食制作！",
                (2, 1) => "李小夫：83.33333银锭招募，永久为你加工食材！体力不足？使用体力丹，1颗补充3小时工作时长，自动加工食材，为你提供源源不断的美味资源！",
                (2, 2) => "石磨：166.66666银锭租赁45天，大幅提升食材产量！使用楔子，1个增加3小时耐久度，持续高效运转！为你提供源源不断的美味资源！",
                (3, 0) => "土拨鼠：观看广告，招募必得永久门客！体力不足？看广告补充，1条可补充6小时，持续为你生产珍贵玉石！",
                (3, 1) => "武大郎：83.33333银锭招募，永久为你高效开采！体力不足？使用体力丹，1颗补充3小时工作时长，自动挖掘玉石，为你提供源源不断的珍贵资源！",
                (3, 2) => "炸药包：166.66666银锭租赁45天，大幅提升玉石产量！使用楔子，1个增加3小时耐久度，持续高效运转！为你提供源源不断的玉石资源！",
                (7, 0) => "美食摊：2500银锭租赁35天，补充食材，稳定经营，轻松赚取银锭收益，助你快速积累财富！",
                (7, 1) => "美食铺：9500银锭租赁35天，补充食材，稳定经营，轻松赚取银锭收益，助你快速积累财富！",
                (7, 2) => "美食府：20000银锭租赁35天，补充食材，稳定经营，轻松赚取银锭收益，助你快速积累财富！",
                (8, 0) => "珍宝坊：2500银锭租赁35天，补充玉石，稳定经营，轻松赚取银锭收益！",
                (8, 1) => "珍宝轩：9500银锭租赁35天，补充玉石，稳定经营，轻松赚取银锭收益！",
                (8, 2) => "珍宝斋：20000银锭租赁35天，补充玉石，稳定经营，轻松赚取银锭收益！",
                (9, 0) => "成衣坊：2500银锭租赁35天，补充布料，稳定经营，轻松赚取银锭收益！",
                (9, 1) => "成衣铺：9500银锭租赁35天，补充布料，稳定经营，轻松赚取银锭收益！",
                (9, 2) => "成衣阁：20000银锭租赁35天，补充布料，稳定经营，轻松赚取银锭收益！",
                _ => ""
            };
        }
        #endregion
        #region MachineDefs的自我推广描述
        // Second pass of the same shape as the desc pass, filling selfPromote for each pair and
        // using the default arm for the rest.
        foreach (var def in machineDefs.Values)
        {
            def.selfPromote = (def.type, def.landType) switch
            {
                (1, 0) => "",
                (1, 1) => "",
                (1, 2) => "",
                (2, 0) => "",
                (2, 1) => "",
                (2, 2) => "",
                (3, 0) => "",
                (3, 1) => "",
                (3, 2) => "",
                (7, 0) => "",
                (7, 1) => "",
                (7, 2) => "",
                (8, 0) => "",
                (8, 1) => "",
                (8, 2) => "",
                (9, 0) => "",
                (9, 1) => "",
                (9, 2) => "",
                _ => ""
            };
        }
        #endregion

        #region BuildingDefs
        // Each machineType is the MachineType constant whose number equals the Buildings value;
        // for example, Buildings.ShiCaiFang (2) maps to MoDaoLv (2).
        buildingDefs.Add(Buildings.BuZhuang, new()
        {
            name = "布庄",
            machineType = MachineType.ZhiBuNiao
        });
        buildingDefs.Add(Buildings.ShiCaiFang, new()
        {
            name = "食材坊",
            machineType = MachineType.MoDaoLv
        });
        buildingDefs.Add(Buildings.YuShan, new()
        {
            name = "玉山",
            machineType = MachineType.TuBoShu
        });
        // For types 7–9 the building name is the same string as the name of that type's landType 2
        // machine entry; for example, MeiShiFu matches machineDefs[(7, 2)].
        buildingDefs.Add(Buildings.MeiShiFu, new()
        {
            name = "美食府",
            machineType = MachineType.MeiShiFu,
        });  
        buildingDefs.Add(Buildings.ZhenBaoZhai, new()
        {
            name = "珍宝斋",
            machineType = MachineType.ZhenBaoZhai,
        });
        buildingDefs.Add(Buildings.ChengYiPu, new()
        {
            name = "成衣阁",
            machineType = MachineType.ChengYiPu,
        });
        #endregion
    }

    /// <summary>
    /// Loads the imgGallery asset through spriteGallery on every call.
    /// </summary>
    public static Sprite GetGalleryImage(int type, int landType)
    {
        return machineDefs[(type, landType)].spriteGallery;
    }
    /// <summary>
    /// The quality background is chosen by landType, not by type. For example, GetRankImage(3, 1)
    /// reads the (3, 1) entry, whose landType is 1, and loads quaBgs[1].
    /// </summary>
    public static Sprite GetRankImage(int type, int landType)
    {
        return machineDefs[(type, landType)].spriteQuality;
    }
    /// <summary>
    /// Loads img on every call; MachineDefine keeps no loaded sprite.
    /// </summary>
    public static Sprite GetImage(int type, int landType)
    {
        return machineDefs[(type, landType)].sprite;
    }
    /// <summary>
    /// Two-step lookup: the pair gives productId, then ItemData resolves the image.
    /// GetProductImage(2, 0) asks ItemData for item 3, and types 7–15 ask for item 0.
    /// </summary>
    public static Sprite GetProductImage(int type, int landType)
    {
        return ItemData.GetImage(GetProductId(type, landType));
    }

    /// <summary>
    /// Returns ZuoFang for types 1–3, ShangPu for types 7–9 and ChanYe for types 10–15.
    /// </summary>
    public static IndustryType GetIndustryType(int type, int landType)
    {
        return machineDefs[(type, landType)].industryType;
    }
    /// <summary>
    /// Same path as GetProductImage, ending in ItemData.GetName instead.
    /// </summary>
    public static string GetProductName(int type, int landType)
    {
        return ItemData.GetName(GetProductId(type, landType));
    }
    public static int GetProductId(int type, int landType)
    {
        return machineDefs[(type, landType)].productId;
    }
    public static string GetShowTypeName(int type, int landType)
    {
        return machineDefs[(type, landType)].showTypeName;
    }
    public static string GetName(int type, int landType)
    {
        return machineDefs[(type, landType)].name;
    }
    /// <summary>
    /// Reads the desc set by the static constructor's switch pass, so it is never null for a key
    /// that exists.
    /// </summary>
    public static string GetDesc(int type, int landType)
    {
        return machineDefs[(type, landType)].desc;
    }
    public static string GetSelfPromote(int type, int landType)
    {
        return machineDefs[(type, landType)].selfPromote;
    }
    /// <summary>
    /// Reverse lookup by machine type: scans the buildingDefs values and returns the first matching
    /// name, or null when there is no match. For example, 10 gives null and 1 gives the BuZhuang
    /// name. An int argument selects this overload rather than the Buildings one.
    /// </summary>
    public static string GetBuildingName(int menKeType)
    {
        return buildingDefs.Values.Where(bd => bd.machineType == menKeType).FirstOrDefault()?.name;
    }
    /// <summary>
    /// Indexes the dictionary directly, so Buildings values from 10 upward throw
    /// KeyNotFoundException.
    /// </summary>
    public static string GetBuildingName(Buildings building)
    {
        return buildingDefs[building].name;
    }
    /// <summary>
    /// Returns the stored MachineType constant; for example, Buildings.YuShan gives TuBoShu (3).
    /// </summary>
    public static int GetBuildingMenKeType(Buildings building)
    {
        return buildingDefs[building].machineType;
    }
    
    /// <summary>
    /// Uses inputMaterialType as an item id for ItemData, so types 1–3 ask for item 0.
    /// </summary>
    public static Sprite GetMaterialItemImage(int type, int landType)
    {
        return ItemData.GetImage(GetMaterialItemType(type, landType));
    }
    /// <summary>
    /// Returns the raw field: 3 for type 7, 4 for type 8, 2 for types 9–15 and 0 for types 1–3.
    /// </summary>
    public static int GetMaterialItemType(int type, int landType)
    {
        return machineDefs[(type, landType)].inputMaterialType;
    }

    /// <summary>
    /// Uses the same id as GetMaterialItemImage, resolved to a name by ItemData.
    /// </summary>
    internal static string GetMaterialItemName(int type, int landType)
    {
        return ItemData.GetName(GetMaterialItemType(type, landType));
    }

    /// <summary>
    /// Returns the empty string that the entries for types 7–15 store.
    /// </summary>
    public static string GetRankName(int type, int landType)
    {
        return machineDefs[(type, landType)].rankName;
    }

    /// <summary>
    /// Returns null for types 7–15, whose entries store null.
    /// </summary>
    internal static string GetMachineAnimator(int type, int landType)
    {
        return machineDefs[(type, landType)].animatorController;
    }

    /// <summary>
    /// 建筑机器类型
    /// </summary>
    public enum Buildings
    {
        /// <summary>
        /// The numbers match the type keys of machineDefs. Values 16–21 have neither machine
        /// entries nor building entries here.
        /// </summary>
        BuZhuang = 1,
        ShiCaiFang = 2,
        YuShan = 3,
        MeiShiFu = 7,
        ZhenBaoZhai = 8,
        ChengYiPu = 9,
        BiaoJu = 10,
        KeZhan = 11,
        DianXinPu = 12,
        XiYuan =13,
        ShiPinPu = 14,
        GuoYuan = 15,
        CaoYao = 16, MaoCaiKu = 17, JiaJu = 18, FaQiKu = 19, CaiLiao = 20, ZhenJi = 21
    }
    /// <summary>
    /// 产业类型
    /// </summary>
    public enum IndustryType
    {
        ZuoFang = 0,//作坊
        ShangPu = 1,//商铺
        ChanYe = 2,//产业
    }
    /// <summary>
    /// The constants are ints, so they compare directly with machineDefs type keys and
    /// BuildingDefine.machineType. None (-1) matches no key.
    /// </summary>
    public static class MachineType
    {
        public const int None = -1;
        // 门客
        public const int ZhiBuNiao = 1;
        public const int MoDaoLv = 2;
        public const int TuBoShu = 3;
        // 商铺
        public const int MeiShiFu = 7;
        public const int ZhenBaoZhai = 8;
        public const int ChengYiPu = 9;
        // 产业

        public const int BiaoJu = 10;   
        public const int KeZhan = 11;
        public const int DianXinPu = 12;
        public const int XiYuan = 13;
        public const int ShiPinPu = 14;
        public const int GuoYuan = 15;
    }
    /// <summary>
    /// One row of the table. The three Sprite properties have no backing field and call
    /// HDMAssetsLoad.LoadAssets with the stored file name on every read.
    /// </summary>
    public class MachineDefine
    {
        public string name;
        public int type;//建筑类型
        public int landType;//地皮类型
        public IndustryType industryType;
        public Sprite sprite => HDMAssetsLoad.LoadAssets<Sprite>(img);
        /// <summary>
        /// quaBgs holds three names, so landType must lie in 0–2; every entry in the table does.
        /// </summary>
        public Sprite spriteQuality => HDMAssetsLoad.LoadAssets<Sprite>(quaBgs[landType]);
        public Sprite spriteGallery => HDMAssetsLoad.LoadAssets<Sprite>(imgGallery);
        public string rankName;
        public string showTypeName;

        public int productId;//产品类型
        /// <summary>
        /// An instance field, so each define holds its own copy of the array.
        /// </summary>
        private string[] quaBgs = new string[] {
            "becurrent_quality_006_low@3x.png",
            "becurrent_quality_007_ordi@3x.png",
            "becurrent_quality_008_pole@3x.png"
            };
        public string img;
        public string imgGallery;

        public string animatorController;
        public string desc;
        public int inputMaterialType;


        /// <summary>
        /// 自我推广的描述
        /// </summary>
        internal string selfPromote;


    }

}
