/// <summary>
/// Save writer states from ready through saving to error or complete, with Count coming last.
/// </summary>
public enum WriterStatus
{
    IsReady,
    IsSaving,
    SaveError,
    IsComplete,
    Count
}
