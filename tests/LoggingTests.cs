/*
 * Exercises the global logging state held in Module1, and its file and folder helpers, against
 * real paths in the temp folder. LogStart records a tick count, LogSetProperty toggles the time
 * flag, and LogToFile switches the logging type between file and none. LogFinish leaves logging
 * off with no open handle.
 */
using System.IO;
using DialogEditor;
using Xunit;
using static Native;

public unsafe class LoggingTests
{
    [Fact]
    public void Logging_ToAFileAndOff()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        File.WriteAllText(path, "old");
        sbyte* name = stackalloc sbyte[256];
        uint before = Module1.GetCurrentTickCount();
        Module1.LogStart();
        Assert.InRange(Module1.StartLogTime, before, Module1.GetLogTickCount());
        Module1.LogSetProperty(ELoggingProperty.ELP_TIME, 1);
        Assert.True(Module1.LoggingWithTime);
        Module1.LogToFile(Put(name, path));
        Assert.Equal(ELoggingType.ELT_FILE, Module1.LoggingType);
        // Opening the log truncates the existing file, so the "old" text written above is gone.
        Assert.Equal(0, new FileInfo(path).Length);
        // A null name switches file logging off and clears the handle.
        Module1.LogToFile(null);
        Assert.Equal(ELoggingType.ELT_NONE, Module1.LoggingType);
        Assert.True(Module1.m_hLogFile == null);
        Module1.LogToFile(name);
        Module1.LogFinish();
        Assert.Equal(ELoggingType.ELT_NONE, Module1.LoggingType);
        Assert.True(Module1.m_hLogFile == null);
        File.Delete(path);
    }

    [Fact]
    public void LogToFile_WithAPathThatCannotBeOpenedLeavesLoggingOff()
    {
        sbyte* name = stackalloc sbyte[256];
        // The random folder in this path does not exist, so the log file cannot be created.
        Module1.LogToFile(Put(name, Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "log.txt")));
        Assert.True(Module1.m_hLogFile == null);
        Assert.Equal(ELoggingType.ELT_NONE, Module1.LoggingType);
        Module1.LogSetProperty(ELoggingProperty.ELP_TIME, 0);
        Assert.False(Module1.LoggingWithTime);
    }

    [Fact]
    public void Files_AndFolders()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        sbyte* name = stackalloc sbyte[256];
        Assert.NotEqual(0, Module1.CreateDirectory(Put(name, path), null));
        // A second create of the same folder returns zero. Likewise, DeleteFile returns zero once
        // the file is gone.
        Assert.Equal(0, Module1.CreateDirectory(name, null));
        Assert.True(Directory.Exists(path));
        Directory.Delete(path);
        File.WriteAllText(path, "x");
        Assert.NotEqual(0, Module1.DeleteFile(name));
        Assert.False(File.Exists(path));
        Assert.Equal(0, Module1.DeleteFile(name));
    }
}
