/// <summary>
/// Where the log goes.
/// </summary>
internal enum ELoggingType
{
    ELT_NONE,
    ELT_FILE
}
