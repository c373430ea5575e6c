using UnityEngine;

/// <summary>
/// One entry of the collection book: a machine (type, landType), its tab and whether it is owned.
/// </summary>
public class BookData
{
    public int type;
    public int landType;
    public BookDataType bookType;
    public bool own;

    public Sprite Img => MachineData.GetGalleryImage(type, landType);
}
