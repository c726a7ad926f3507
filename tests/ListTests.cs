/*
 * Tests the pointer list and string helpers directly on native memory. A list keeps its first slot
 * at +4 and its end at +8, and each test sets those fields by hand to control the size. That lets
 * buying, filling, iterating, moving and tidying be checked slot by slot, including a slot past
 * the end that must not change. The string test covers short text held inline at +4, long text
 * moved to the heap, assigning a string from its own text, and tidying back to empty.
 */
using System;
using Xunit;
using std;
using static Native;

public unsafe class ListTests
{
    /// <summary>
    /// Reads the 4-byte slot at index i.
    /// </summary>
    static int Slot(CObjectView** slots, int i) => *(int*)((byte*)slots + 4 * i);

    [Fact]
    public void ViewListIsBoughtFilledWalkedCopiedAndTidied()
    {
        var list = Module.ConstructVector(New<ObjectViewVector>(16));
        Assert.True(Module.Buy(list, 4));
        Assert.Equal(4u, Module.Capacity(list));
        var first = (CObjectView**)*(int*)((byte*)list + 4);
        // The slot after the three filled keeps its value.
        *(int*)((byte*)first + 12) = 99;
        var value = New<CObjectView>(8);
        *(int*)value = 0x1234;
        // Copies the value's first int into three slots and returns the end, 12 bytes after the
        // start.
        var last = Module.UninitializedFill(list, first, 3, (CObjectView**)value);
        Assert.Equal(12, (int)((byte*)last - (byte*)first));
        *(int*)((byte*)list + 8) = (int)last;
        // Size counts the slots between +4 and the end stored at +8.
        Assert.Equal(3u, Module.Size(list));
        Assert.Equal(99, Slot(first, 3));

        var it = New<ObjectViewVector.iterator>(8);
        Module.Begin(list, it);
        Module.Advance(it, 2);
        Assert.Equal(0x1234, *(int*)Module.Dereference(it));
        Module.End(list, it);
        Assert.Equal((int)last, *(int*)it);

        // Copied forward, one slot on, then back to where it ends at the first slot's end.
        *(int*)first = 1;
        *(int*)((byte*)first + 4) = 2;
        // Copies slots 0 and 1 one slot on, so 1, 2 becomes 1, 1, 2.
        Module.UninitializedMove(list, first, (CObjectView**)((byte*)first + 8), (CObjectView**)((byte*)first + 4));
        Assert.Equal(new[] { 1, 1, 2 }, new[] { Slot(first, 0), Slot(first, 1), Slot(first, 2) });
        // Copies slot 2 backward so that it ends at slot 1's start: the 2 lands in slot 0, and the
        // returned start is the first slot.
        var start = Module.MoveBackward((CObjectView**)((byte*)first + 8), (CObjectView**)((byte*)first + 12), (CObjectView**)((byte*)first + 4));
        Assert.True(start == first);
        Assert.Equal(2, Slot(first, 0));

        Module.Tidy(list);
        Assert.Equal(0u, Module.Size(list));
        // After Tidy, buying 0 slots returns false.
        Assert.False(Module.Buy(list, 0));
    }

    [Fact]
    public void ListsPastTheirMaximumThrow()
    {
        // 0x40000000 slots of 4 bytes come to 2^32, which wraps a 32-bit count, so Buy throws the
        // "too long" error.
        Assert.Throws<InvalidOperationException>(() => Module.Buy(New<ObjectViewVector>(16), 0x40000000));
        Assert.Throws<InvalidOperationException>(() => Module.EventVectorBuy(New<std.EventVector>(16), 0x40000000));
    }

    [Fact]
    public void StringsKeepShortTextInlineAndLongTextOnTheHeap()
    {
        var s = Module.StringConstruct(New<basic_string>(28), Text("short"));
        Assert.Equal("short", Read(Module.StringCStr(s)));
        // Five characters fit in the inline buffer at +4.
        Assert.True(Module.StringCStr(s) == (sbyte*)((byte*)s + 4));

        var longer = Module.StringConstruct(New<basic_string>(28), Text("twenty characters ok"));
        Assert.Equal(20u, Module.StringSize(longer));
        // 20 characters give 20 | 15 = 31 as the heap capacity.
        Assert.Equal(31, *(int*)((byte*)longer + 24));
        Assert.Equal("twenty characters ok", Read(Module.StringData(longer)));

        var copy = Module.StringConstruct(New<basic_string>(28), longer);
        Assert.Equal("twenty characters ok", Read(Module.StringCStr(copy)));
        // The copy gets its own buffer.
        Assert.False(Module.StringCStr(copy) == Module.StringCStr(longer));

        // Assigned from its own text, on the heap and inline.
        Module.StringAssign(copy, Module.StringCStr(copy) + 7, 10);
        Assert.Equal("characters", Read(Module.StringCStr(copy)));
        // With no count given, all of the text from offset 2 on is assigned.
        Module.StringAssign(s, Module.StringCStr(s) + 2);
        Assert.Equal("ort", Read(Module.StringCStr(s)));
        Assert.Equal(3u, Module.StringSize(s));

        Module.StringTidy(longer);
        // Tidy goes back to the inline capacity of 15 and empty text.
        Assert.Equal(15, *(int*)((byte*)longer + 24));
        Assert.Equal("", Read(Module.StringCStr(longer)));
    }
}
