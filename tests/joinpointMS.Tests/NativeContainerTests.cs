/*
 * Calls the native layer's container and string routines through Module1 on stack or calloc'd
 * memory. The first test appends many values and checks the count and the items at given indexes.
 * The second checks that assignment and copy construction keep their text, whether it is shorter
 * or longer than the inline buffer.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// The native layer's containers and strings, through Module1's own functions, on the 64-bit process.
public unsafe class NativeContainerTests
{
    /// <summary>
    /// This text is 37 characters long, and the string test compares its length with the reported
    /// length.
    /// </summary>
    private const string LongText = "a text longer than the inline buffer.";

    [Fact]
    public void VectorsOfDoublesAndIntsGrowIndexAndReportTheirSize()
    {
        // Starts zeroed and is passed by address to each call that changes or reads it.
        std.hy doubles = default;
        for (int i = 0; i < 100; i++)
        {
            double value = i * 1.5;
            Module1.DoubleVecPushBack(&doubles, &value);
        }
        Assert.Equal(100u, Module1.DoubleVecCount(&doubles));
        Assert.Equal(0.0, *Module1.DoubleVecItem(&doubles, 0));
        // Item 99 holds 99 × 1.5 = 148.5, the last of the 100 values appended.
        Assert.Equal(99 * 1.5, *Module1.DoubleVecItem(&doubles, 99));
        Module1.DoubleVecDestroy(&doubles);

        std.hx ints = default;
        for (int i = 0; i < 1000; i++)
        {
            int value = i * 3;
            Module1.AddInt(&ints, &value);
        }
        Assert.Equal(1000u, Module1.IntVecCount(&ints));
        // Item i holds i × 3, so index 999 is 2997 and index 10 is 30, after 1000 appends.
        Assert.Equal(2997, *Module1.IntVectorBAt(&ints, 999));
        Assert.Equal(30, *Module1.IntVectorBAt(&ints, 10));
    }

    [Fact]
    public void StringsKeepTextShorterAndLongerThanTheInlineBuffer()
    {
        // calloc zero-fills, so each object starts zeroed before the first assign or copy
        // construct.
        JpString* js = (JpString*)Module1.calloc(1, (uint)sizeof(JpString));
        JpString* copy = (JpString*)Module1.calloc(1, (uint)sizeof(JpString));
        std.hd* s = (std.hd*)Module1.calloc(1, (uint)sizeof(std.hd));
        // These are unmanaged null-terminated ANSI copies, and the finally block frees them.
        IntPtr shortText = Marshal.StringToHGlobalAnsi("short");
        IntPtr longText = Marshal.StringToHGlobalAnsi(LongText);
        try
        {
            Module1.JpStringAssign(js, (sbyte*)shortText);
            Assert.Equal("short", new string(Module1.JpStringData(js)));
            Module1.JpStringAssign(js, (sbyte*)longText);
            Assert.Equal(LongText, new string(Module1.JpStringData(js)));
            // The copy is made while js holds the long text; reassigning js afterwards must not
            // change the copy, as the next checks show.
            Module1.JpStringCopyConstruct(copy, js);
            Module1.JpStringAssign(js, (sbyte*)shortText);
            Assert.Equal("short", new string(Module1.JpStringData(js)));
            Assert.Equal(LongText, new string(Module1.JpStringData(copy)));

            Module1.StdStringAssign(s, (sbyte*)longText);
            Assert.Equal((uint)LongText.Length, Module1.GetStringLength(s));
            Assert.Equal(LongText, new string(Module1.GetStringChars(s)));
            Module1.StdStringAssign(s, (sbyte*)shortText);
            // After a long value is replaced by "short", the reported length falls to 5.
            Assert.Equal(5u, Module1.GetStringLength(s));
            Assert.Equal("short", new string(Module1.GetStringChars(s)));
        }
        finally
        {
            Module1.JpStringDestroy(js);
            Module1.JpStringDestroy(copy);
            Module1.StringDestroy(s);
            Marshal.FreeHGlobal(shortText);
            Marshal.FreeHGlobal(longText);
        }
    }
}
