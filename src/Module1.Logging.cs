/*
 * Manages a single log file handle and logging mode shared across the class, wraps tick-count
 * timing, and checks template variables. LogToFile opens or replaces the handle and sets file
 * logging, while LogFinish closes it and resets the mode to none.
 */
using System;
using System.Runtime.InteropServices;

namespace DialogEditor;

internal unsafe partial class Module1
{
    internal static int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        return CreateDirectoryA(lpPathName, lpSecurityAttributes);
    }

    internal static void LogStart()
    {
        StartLogTime = GetTickCount();
    }

    internal static void LogToFile(sbyte* fname)
    {
        // Any open log is closed first, so calling with null simply stops file logging.
        if (m_hLogFile != null)
        {
            CloseHandle(m_hLogFile);
            m_hLogFile = null;
            LoggingType = ELoggingType.ELT_NONE;
        }
        if (fname != null)
        {
            // Opens for write, shared for reading, always creating a new file, which truncates an
            // existing one.
            m_hLogFile = CreateFileA(fname, 1073741824u, 1u, null, 2u, 2147483648u, null);
            // A failure returns INVALID_HANDLE_VALUE (-1), not null, so it is normalised to null
            // and the mode stays none.
            if ((IntPtr)m_hLogFile == new IntPtr(-1))
            {
                m_hLogFile = null;
            }
            else
            {
                LoggingType = ELoggingType.ELT_FILE;
            }
        }
    }

    internal static void LogFinish()
    {
        if (m_hLogFile != null)
        {
            CloseHandle(m_hLogFile);
            m_hLogFile = null;
        }
        LoggingType = ELoggingType.ELT_NONE;
    }

    internal static void LogSetProperty(ELoggingProperty prop, int val)
    {
        if (prop == ELoggingProperty.ELP_TIME)
        {
            LoggingWithTime = val != 0;
        }
    }

    internal static uint GetLogTickCount()
    {
        return GetTickCount();
    }

    internal static uint GetCurrentTickCount()
    {
        return GetTickCount();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInvalidTemplateVar(TemplateVar* var)
    {
        // Valid only with a nonzero type, a non-empty name and min ≤ init ≤ max; for example, min
        // 0, max 10 and init 11 returns true.
        if (var->nVarType != 0 && StringLength(&var->strVarName) != 0U)
        {
            if (var->nMinVal <= var->nMaxVal && var->nInitVal >= var->nMinVal && var->nInitVal <= var->nMaxVal)
            {
                return false;
            }
        }
        return true;
    }
}
