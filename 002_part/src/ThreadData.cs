/// <summary>
/// The rows one worker thread of imgEdit.resize scales: from start up to end, and the slot it
/// marks as finished.
/// </summary>
public class ThreadData
{
    public int start;
    public int end;
    public int Index;

    public ThreadData(int start, int end, int index)
    {
        this.start = start;
        this.end = end;
        this.Index = index;
    }
}
