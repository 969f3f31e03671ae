namespace protocol.game
{
    // The two message types the shop and task code name under this older name.
    public static class ProtocolType
    {
        public const sanguoprotocol.ProtocolType CS_TASK_FINISHED = sanguoprotocol.ProtocolType.CS_TASK_FINISHED;
        public const sanguoprotocol.ProtocolType MG_CG_REQ_BUY = sanguoprotocol.ProtocolType.MG_CG_REQ_BUY;
    }
}
