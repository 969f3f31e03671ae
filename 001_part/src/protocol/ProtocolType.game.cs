namespace protocol.game
{
    // Message types written under this older name; CS_TASK_FINISHED is the number the task request
    // carries in its prototype field.
    public enum ProtocolType
    {
        CS_TASK_FINISHED = 19,
        MG_CG_REQ_BUY = 2109,
    }
}
