namespace TGServerCommon
{
    /// <summary>
    /// Members take implicit values 0, 1 and 2; reordering or inserting changes them.
    /// </summary>
    public enum MasterServerMessageType
    {
        RegisterHost,       // The host is sending message to make itself know
        RequestHostList,    // The client is retrieving host info
        RequestIntroduction // The client request for hosts introduction
    }
}
