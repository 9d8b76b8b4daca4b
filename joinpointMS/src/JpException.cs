using System;
using System.Runtime.InteropServices;

/// <summary>
/// An error or message raised by the engine: its text (a copy the exception owns) and how
/// serious it is. The engine throws it wrapped in a JpExceptionError.
/// </summary>
public unsafe struct JpException
{
    public sbyte* sMessage;
    public Level eLevel;

    public enum Level
    {
        Message,
        Skippable
    }

    public static JpException* Create(sbyte* sMessage, Level eLevel)
    {
        JpException* x = (JpException*)Module1.@new((uint)sizeof(JpException));
        x->sMessage = (sbyte*)Marshal.StringToHGlobalAnsi(sMessage == null ? "" : new string(sMessage));
        x->eLevel = eLevel;
        return x;
    }

    public static Level GetLevel(JpException* x)
    {
        return x->eLevel;
    }

    public static sbyte* GetMessage(JpException* x)
    {
        return x->sMessage;
    }
}

/// <summary>The managed exception that carries a JpException out of the engine.</summary>
public unsafe class JpExceptionError : Exception
{
    private readonly JpException* gpException;

    public JpExceptionError(JpException* pException)
        : base(new string(JpException.GetMessage(pException)))
    {
        gpException = pException;
    }

    public JpException* GetException()
    {
        return gpException;
    }
}
