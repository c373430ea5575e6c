/// <summary>
/// One row of ItemData's item and industry tables.
/// </summary>
public class Item
{
    public int id;
    public string name;
    public string deviceName;
    public string imageUrl;
    public int level;

    public Item(int id, string name, string deviceName, string imageUrl, int level)
    {
        this.id = id;
        this.name = name;
        this.deviceName = deviceName;
        this.imageUrl = imageUrl;
        this.level = level;
    }
}
