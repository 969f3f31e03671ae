namespace sanguoprotocol
{
    // The ids that requests carry in their prototype field: the message type they are sent as.
    public enum ProtocolID
    {
        PID_CS_PVP_FIND_TARGET = (int)ProtocolType.CS_PVP_FIND_RES_TARGET,
        PID_CS_RES_PRODUCE_HARVEST_RES_UNIT = (int)ProtocolType.CS_RES_PRODUCE_GET_RES,
        PID_CS_RES_PRODUCE_OPEN_RES_UNIT = (int)ProtocolType.CS_RES_PRODUCE_OPEN_RES_UNIT,
        PID_CS_RES_PRODUCE_SET_RES_UNIT_ATTRIBUTE = (int)ProtocolType.CS_RES_PRODUCE_SET_RES_UNIT_ATTRIBUTE,
    }
}
