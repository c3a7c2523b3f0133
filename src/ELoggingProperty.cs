/// <summary>
/// A log setting that LogSetProperty changes.
/// </summary>
internal enum ELoggingProperty
{
    ELP_TIME
}
