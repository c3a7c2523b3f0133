/// <summary>
/// The kind of a dialog demand or result.
/// </summary>
internal enum DR_TYPE
{
    STATUS_DR,
    MESSAGE_DR,
    NPC_DR,
    SELECT_DR
}
