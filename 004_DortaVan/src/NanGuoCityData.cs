/*
 * Keeps three player data blobs (profile, cart and addresses) in PlayerPrefs as JSON. The static
 * constructor loads all three on the first use of NanGuoData and substitutes empty stores when a
 * key is missing. Each Save method writes the current static object back under its own key.
 * Callers change the static objects in place and must call the matching Save for a change to
 * persist.
 */
using DortaVan.Hotfix;
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;

public class NanGuoUserData
{
    public string name;
    public string signature;
    public string phoneNum;

}

public class NanGuoCartData
{
    public Dictionary<int, CartItem> cartItems;
    public int nextId;

}
public class NanGuoAddressData
{
    public Dictionary<int, NanGuoAddress> addresses;
    public int nextId;
}
public class CartItem
{
    public string iconName;
    [JsonIgnore]
    public Sprite icon => HDMAssetsLoad.LoadAssets<Sprite>(iconName + ".png");
    public int cartAddId;
    public string name;
    public string desc;
    public float price;
    public bool toggleOn;
}

public class NanGuoAddress
{
    public int id;
    public string partA;
    public string partB;

    public string name;
    public string phone;
    public bool isDefault;
    public bool selected;
}


public class NanGuoData
{
    /// <summary>
    /// nameof makes each key string equal to its constant's own name.
    /// </summary>
    public const string NanGuoUserDataKey = nameof(NanGuoUserDataKey);
    public static NanGuoUserData UserData;

    public const string NanGuoCartDataKey = nameof(NanGuoCartDataKey);
    public static NanGuoCartData CartData;
    public const string NanGuoAddressDataKey = nameof(NanGuoAddressDataKey);
    public static NanGuoAddressData AddressData;
    /// <summary>
    /// Null fields are left out only by SaveUserData; the cart and address saves serialize without
    /// these settings.
    /// </summary>
    public static JsonSerializerSettings settings = new()
    {
        NullValueHandling = NullValueHandling.Ignore
    };
    static NanGuoData()
    {
        LoadUserData();
        LoadCartData();
        LoadAddressData();
    }

    public static void SaveUserData()
    {
        var json = JsonConvert.SerializeObject(UserData, settings);
        PlayerPrefs.SetString(NanGuoUserDataKey, json);
    }
    public static void SaveAddressData()
    {
        var json = JsonConvert.SerializeObject(AddressData);
        PlayerPrefs.SetString(NanGuoAddressDataKey, json);
    }

    public static void SaveCartData()
    {
        var json = JsonConvert.SerializeObject(CartData);
        PlayerPrefs.SetString(NanGuoCartDataKey, json);
    }
    private static void LoadAddressData()
    {
        string json = PlayerPrefs.GetString(NanGuoAddressDataKey);

        if (string.IsNullOrEmpty(json))
        {
            // A fresh store starts with nextId 0 and an empty dictionary, and nothing in this
            // class advances nextId.
            AddressData = new()
            {
                addresses = new(),
                nextId = 0
            };
        }
        else
        {
            AddressData = JsonConvert.DeserializeObject<NanGuoAddressData>(json, settings);
        }
    }

    private static void LoadCartData()
    {
        string json = PlayerPrefs.GetString(NanGuoCartDataKey);

        if (string.IsNullOrEmpty(json))
        {
            CartData = new()
            {
                nextId = 0,
                cartItems = new(),
            };
        }
        else
        {
            // Only cart data recovers from unreadable JSON, by starting empty. A bad address or
            // user blob throws out of the static constructor, which callers see as
            // TypeInitializationException.
            try
            {
                CartData = JsonConvert.DeserializeObject<NanGuoCartData>(json, settings);
            }
            catch (System.Exception)
            {
                CartData = new()
                {
                    nextId = 0,
                    cartItems = new(),
                };
            }
        }
    }

    private static void LoadUserData()
    {
        string singlePlayerDataJson = PlayerPrefs.GetString(NanGuoUserDataKey);

        if (string.IsNullOrEmpty(singlePlayerDataJson))
        {
            UserData = new();
        }
        else
        {
            UserData = JsonConvert.DeserializeObject<NanGuoUserData>(singlePlayerDataJson, settings);
        }
    }
}
