/*
 * Drives CFileMngr through raw byte offsets into the struct: +8 is the size that bounds seeks, +12
 * the current position, +16 and +20 two owned buffers, and +24, +28 and +32 the output position, a
 * count and the output capacity. The tests check seeking, output growth, and which release call
 * clears which fields.
 */
using DialogEditor;
using Xunit;

public unsafe class FileBufferTests
{
    [Fact]
    public void FileBuffer_SeeksAndGrowsTheOutput()
    {
        CFileMngr file = default;
        byte* f = (byte*)&file;
        *(uint*)(f + 8) = 100;
        Module1.SetCurPos(&file, 99);
        Assert.Equal(99U, *(uint*)(f + 12));
        // The output buffer starts null here, so this call has to provide it. Its capacity is read
        // afterwards rather than assumed.
        Module1.SetPosOutBuf(&file, 10);
        Assert.Equal(10U, *(uint*)(f + 24));
        uint capacity = *(uint*)(f + 32);
        byte* first = *(byte**)(f + 20);
        first[0] = 7;
        first[capacity - 1] = 9;
        // Moving to the capacity itself forces a larger buffer, and the bytes written at both ends
        // must survive the move.
        Module1.SetPosOutBuf(&file, capacity);
        byte* grown = *(byte**)(f + 20);
        Assert.True(*(uint*)(f + 32) > capacity);
        Assert.Equal(capacity, *(uint*)(f + 24));
        Assert.Equal(7, grown[0]);
        Assert.Equal(9, grown[capacity - 1]);
        Module1.UnloadAll(&file);
        Assert.True(*(byte**)(f + 20) == null);
    }

    [Fact]
    public void Seeks_MoveOnlyBelowTheSize()
    {
        CFileMngr file = default;
        byte* f = (byte*)&file;
        *(uint*)(f + 8) = 100;
        // A target equal to the size is out of range, so the position stays 0.
        Module1.SetCurPos(&file, 100);
        Assert.Equal(0U, *(uint*)(f + 12));
        Module1.GoForward(&file, 60);
        Module1.GoForward(&file, 39);
        Assert.Equal(99U, *(uint*)(f + 12));
        // 60 + 39 = 99. One more step would reach 100, the size, so the position does not move.
        Module1.GoForward(&file, 1);
        Assert.Equal(99U, *(uint*)(f + 12));
    }

    [Fact]
    public void Releases_ClearWhatEachOneOwns()
    {
        CFileMngr file = default;
        byte* f = (byte*)&file;
        *(void**)(f + 16) = Module1.@new(8);
        *(void**)(f + 20) = Module1.@new(8);
        *(uint*)(f + 24) = *(uint*)(f + 28) = *(uint*)(f + 32) = 8;
        // UnloadFile only nulls the buffer at +16, while the output buffer and its capacity
        // remain.
        Module1.UnloadFile(&file);
        Assert.True(*(void**)(f + 16) == null);
        Assert.True(*(void**)(f + 20) != null);
        Assert.Equal(8U, *(uint*)(f + 32));
        *(void**)(f + 16) = Module1.@new(8);
        // ClearOutBuf is the reverse: it keeps +16 but nulls +20 and zeroes all three output
        // counters.
        Module1.ClearOutBuf(&file);
        Assert.True(*(void**)(f + 16) != null);
        Assert.True(*(void**)(f + 20) == null);
        Assert.Equal(0U, *(uint*)(f + 24) + *(uint*)(f + 28) + *(uint*)(f + 32));
        *(void**)(f + 20) = Module1.@new(8);
        *(uint*)(f + 28) = 8;
        Module1.UnloadAll(&file);
        Assert.True(*(void**)(f + 16) == null && *(void**)(f + 20) == null);
        Assert.Equal(0U, *(uint*)(f + 28));
    }
}
