/// <summary>
/// Server message types of the equipment and the troops.
/// </summary>
public enum MessageID
{
    MSG_EQUIPMENT_ASSET = 5120,
    MSG_EQUIPMENT_DEPLOY_ASSET = 5121,
    MSG_EQUIPMENT_OPEN_RESULT = 5122,
    MSG_EQUIPMENT_UPGRADE = 5123,
    MSG_TROOPS_ROLE_CHANGED_RESULT = 5124,
}
