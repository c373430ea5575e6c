/*
 * Holds one machine's client-side state, including its id, type, landType, production rate,
 * remaining energy and protocol data. The name, background sprite and definition are looked up
 * again on every read from type and landType, using MachineData, bgImgMap and WorkShopView.defs.
 * Three shared static placeholders, one per landType, stand in for empty slots.
 */
using System.Collections.Generic;
using DortaVan.Hotfix;
using MessageProtocol.Receive;
using UnityEngine;

public class MenKe
{
    /// <summary>
    /// Keyed by landType. Keys 0 and 1 share the same image, and any landType outside 0–2 makes the
    /// bgImg getter throw KeyNotFoundException.
    /// </summary>
    public static Dictionary<int, string> bgImgMap = new Dictionary<int, string>
    {
        { 0, "becurrent_quality_009_low@3x.png" },
        { 1, "becurrent_quality_009_low@3x.png" },
        { 2, "becurrent_quality_010_ordi@3x.png" },
    };

    /// <summary>
    /// 门客id，如果是占位门客，id是0
    /// </summary>
    public int id;

    public string name
    {
        get
        {
            return MachineData.GetName(type, landType);
        }
    }
    public string rankName;
    internal Sprite sprite;
    public double prodRate;
    public double remainingEngergy;

    public int type;

    /// <summary>
    /// 租借类型 0-派遣 1-能量 2-租赁
    /// </summary>
    public int landType;
    /// <summary>
    /// Only landType 2 (lease) uses the durability label; dispatch and energy both use the stamina
    /// label.
    /// </summary>
    public string EnergyName
    {
        get
        {
            return landType != 2 ? "体力" : "耐久";
        }
    }
    public Sprite bgImg
    {
        get
        {
            return HDMAssetsLoad.LoadAssets<Sprite>(bgImgMap[landType]);
        }
    }
    /// <summary>
    /// 派遣中
    /// </summary>
    public bool working;

    public bool isPlaceHolder;

    /// <summary>
    /// The (type, landType) pair must already be in WorkShopView.defs, or the dictionary indexer
    /// throws.
    /// </summary>
    public MachineDef def
    {
        get
        {
            return WorkShopView.defs[(type, landType)];
        }
    }

    /// <summary>
    /// 门客协议数据
    /// </summary>
    public MachineQueryData protocolData;

    internal bool placeHolder = false;
    /// <summary>
    /// Each placeholder has placeHolder set and id left at 0; all callers share the same instances.
    /// </summary>
    public static MenKe PlaceHolder0 = new MenKe { placeHolder = true, landType = 0 },
                        PlaceHolder1 = new MenKe { placeHolder = true, landType = 1 },
                        PlaceHolder2 = new MenKe { placeHolder = true, landType = 2 };
}
