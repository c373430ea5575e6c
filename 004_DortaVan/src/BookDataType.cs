/// <summary>
/// Kinds of book data; the explicit values keep saved numbers stable.
/// </summary>
public enum BookDataType
{
    //门客生图数据
    MenKe = 0,
    //商铺指导书
    ShangPu = 1,
    //产业指导书
    ChanYe = 2,
}
