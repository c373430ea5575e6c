using DortaVan.Hotfix;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// The game's switches, read on first use from the settings that the start class holds: its
/// "NetRoot" part fills the fields and its "server" part gives HttpInformationManager its address.
/// </summary>
public class NetRoot
{
    private static NetRoot _instance;
    private static VALVIVOPackageStart _start;
    public static NetRoot instance
    {
        get
        {
            // Read again when another start object runs the game.
            var start = Object.FindObjectOfType<VALVIVOPackageStart>();
            if (_instance == null || start != _start)
            {
                _start = start;
                _instance = new NetRoot();
                if (start != null && !string.IsNullOrEmpty(start.settings))
                {
                    JObject settings = JObject.Parse(start.settings);
                    if (settings["NetRoot"] != null)
                        JsonConvert.PopulateObject(settings["NetRoot"].ToString(), _instance);
                    if (settings["server"] != null)
                        HttpInformationManager.address = $"http://{settings["server"]["address"]}:{settings["server"]["port"]}";
                }
            }
            return _instance;
        }
    }

    /// <summary>
    /// Review mode: the wallpaper app opens instead of the game.
    /// </summary>
    public bool isAndroidShenHe;
    /// <summary>
    /// Internal test: phone login, no invite or withdraw buttons.
    /// </summary>
    public bool isNeiCe;
    /// <summary>
    /// Test login: the phone button logs in with phoneNum and Passward at once.
    /// </summary>
    public bool isTest;
    public bool DebugMode;
    public string phoneNum = "";
    public string Passward = "";
    /// <summary>
    /// Sends the guide back to its start.
    /// </summary>
    public bool resetGuide;
}
