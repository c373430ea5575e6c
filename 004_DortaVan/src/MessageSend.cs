using MessageProtocol.Send;

/// <summary>
/// Socket requests: each sender wraps its body and hands it to NetWork under its MsgEnum id; the
/// replies come back to the shown panels' OnMessage.
/// </summary>
public static class MessageSend
{
    public static void SendMessagePack(string messageID, object messageDate = null)
    {
        DrateNia.NetWork.Get.SendMessagePack(messageID, messageDate);
    }

    /// <summary>
    /// type picks one currency of the backpack; -1, the default, asks for all of them.
    /// </summary>
    public static void SendBackPackData(int type = -1)
    {
        SendMessagePack(MsgEnum.GetBackPackData, new GetBackPackData { type = type });
    }

    public static void SendGetMachineDefs()
    {
        SendMessagePack(MsgEnum.GetMachineDefs, new GetMachineDefs());
    }

    public static void SendMachineQuery(int type)
    {
        SendMessagePack(MsgEnum.MachineQuery, new MachineQuery { type = type });
    }

    public static void SendMachineUnlock(int type, int landType, int count, int itemsType)
    {
        SendMessagePack(MsgEnum.MachineUnlock, new MachineUnlock { type = type, landType = landType, count = count, itemsType = itemsType });
    }

    public static void SendMachineAddStamina(int id, double count)
    {
        SendMessagePack(MsgEnum.MachineAddStamina, new MachineAddStamina { id = id, count = count });
    }

    public static void SendMachineRenewal(int id)
    {
        SendMessagePack(MsgEnum.MachineRenewal, new MachineRenewal { id = id });
    }

    public static void SendMachineHarvest(int id)
    {
        SendMessagePack(MsgEnum.MachineHarvest, new MachineHarvest { id = id });
    }

    public static void SendMachineHarvestAllByLevel(int type)
    {
        SendMessagePack(MsgEnum.MachineHarvestAllByLevel, new MachineHarvestAllByLevel { type = type });
    }
}
