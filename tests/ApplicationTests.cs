/*
 * Tests the window application, the resource manager's event switching, the event lookup and the
 * display mode through raw offsets. Each test allocates its native objects with New at the byte
 * sizes the code uses, fills fields by offset, and checks the results by reading them back. The
 * current event sits two links away: at +24 of the resource manager is the event manager, and at
 * +0x1C of that is its current event. The window test needs a real message queue, and the display
 * test needs the screen mode it names.
 */
using System.Diagnostics;
using System.Threading;
using Xunit;
using static Native;

public unsafe class ApplicationTests
{
    /// <summary>
    /// Follows rm +24 to the event manager, then reads its current event at +0x1C; 0 means none is
    /// current.
    /// </summary>
    static int Current(CResourceManager* rm) => *(int*)(*(int*)((byte*)rm + 24) + 0x1C);

    [Fact]
    public void WindowApplicationRunsFramesWhileActiveAndQuitsOnDestroy()
    {
        var app = New<CWindowApplication>(1064);
        // The style 0x10CF0000 makes an overlapped, visible window, so activation messages are
        // queued for it.
        HWND__* hWnd = Module.CreateWindowExA(0, null, null, 0x10CF0000, 0, 0, 640, 480, null, null, null, null);
        *(int*)((byte*)app + 4) = (int)hWnd;
        *(int*)((byte*)app + 1036) = 640;
        *(int*)((byte*)app + 1040) = 480;
        Assert.True(Module.WindowApplicationCreate(app));
        // WindowApplicationCreate stores the resource manager at +1048 of the application.
        var rm = (CResourceManager*)*(int*)((byte*)app + 1048);
        int main = Current(rm);
        Assert.NotEqual(0, main);

        // The visible window's activation is the first message.
        var msg = New<tagMSG>(28);
        Assert.Equal(1, Module.PeekMessageA(msg, null, 0, 0, 1));
        // The message is 6, WM_ACTIVATE; the test passes its wParam on so that WindowProc marks
        // the window active.
        Assert.Equal(6u, *(uint*)((byte*)msg + 4));
        Module.WindowProc((CWindow*)app, hWnd, 6, *(uint*)((byte*)msg + 8), 0);
        Assert.True(Module.WindowIsActive((CWindow*)app));

        // Active: within a few passes a frame runs ResourceManagerUpdate, which drops the unknown
        // event requested.
        Module.ResourceManagerSetEvent(rm, 7);
        // The two-second limit ends the loop if no frame ever runs, so the test fails instead of
        // hanging.
        var clock = Stopwatch.StartNew();
        while (Current(rm) != 0 && clock.ElapsedMilliseconds < 2000) Module.WindowApplicationIdle(app);
        Assert.Equal(0, Current(rm));
        // Once a frame has run, the last frame time has caught up with the current one.
        Assert.Equal(Module.frameTimeNow, Module.frameTimeLast);

        // Inactive: no frame runs, however long it waits.
        Module.WindowProc((CWindow*)app, hWnd, 6, 0, 0);
        // A wParam of 0 deactivates the window.
        Assert.False(Module.WindowIsActive((CWindow*)app));
        Module.ResourceManagerSetEvent(rm, 0);
        // The 50 ms pause would be long enough for an active window to run a frame; event 0 still
        // never becomes current.
        Thread.Sleep(50);
        Module.WindowApplicationIdle(app);
        Assert.Equal(0, Current(rm));

        // WM_DESTROY posts WM_QUIT.
        Module.WindowProc((CWindow*)app, hWnd, 2, 0, 0);
        Assert.Equal(1, Module.PeekMessageA(msg, null, 0, 0, 1));
        Assert.Equal(0x12u, *(uint*)((byte*)msg + 4));

        Module.WindowApplicationRelease(app);
        // Release clears the resource manager link at +1048, and the second call below runs with
        // it already 0.
        Assert.Equal(0, *(int*)((byte*)app + 1048));
        Module.WindowApplicationRelease(app);
    }

    [Fact]
    public void CurrentEventSwitchesByRequestedId()
    {
        // The resource manager is 116 bytes.
        var rm = Module.ResourceManagerConstruct(New<CResourceManager>(116));
        Assert.True(Module.ResourceManagerCreate(rm, null, 0, 640, 480));
        int main = Current(rm);
        // The main event has ID 0, and its +8 points back to the resource manager.
        Assert.Equal(0, Module.EventBaseGetID((CEventBase*)main));
        Assert.Equal((int)rm, *(int*)(main + 8));

        Module.ResourceManagerSetEvent(rm, 5);
        Module.ResourceManagerUpdate(rm);
        Module.ResourceManagerRender(rm);
        // No event has ID 5, so nothing is current, and Render with no current event does nothing.
        Assert.Equal(0, Current(rm));
        Module.ResourceManagerSetEvent(rm, 0);
        Module.ResourceManagerUpdate(rm);
        // Asking for ID 0 again finds the main event in the list and makes it current.
        Assert.Equal(main, Current(rm));

        Module.ResourceManagerDestroy(rm);
        Assert.Equal(0, *(int*)((byte*)rm + 24));
        // With +24 already 0, ResourceManagerRelease returns at once.
        Module.ResourceManagerRelease(rm);
    }

    [Fact]
    public void FindEventTakesTheFirstEventOfTheId()
    {
        var manager = New<CEventManager>(36);
        var list = (std.EventVector*)((byte*)manager + 4);
        // Three slots are bought; the list keeps its first slot at +4 and its end at +8, and +8 is
        // set to first + 12 to mark all three filled.
        Assert.True(Module.EventVectorBuy(list, 3));
        int first = *(int*)((byte*)list + 4);
        // The repeated ID 8 shows that the lookup returns the earlier of two matches.
        int[] ids = { 3, 8, 8 };
        for (int i = 0; i < 3; i++)
        {
            var e = Module.EventBaseInit(New<CEventBase>(16));
            *(int*)((byte*)e + 4) = ids[i];
            *(int*)(first + 4 * i) = (int)e;
        }
        *(int*)((byte*)list + 8) = first + 12;

        Assert.Equal(*(int*)(first + 4), (int)Module.EventManagerFindEvent(manager, 8));
        Assert.True(Module.EventManagerFindEvent(manager, 4) == null);
        Module.EventManagerSetEvent(manager, 3);
        // Setting the event by ID makes the matching event current at +0x1C.
        Assert.Equal(*(int*)first, *(int*)((byte*)manager + 0x1C));
        Module.EventVectorTidy(list);
    }

    [Fact]
    public void DisplayModeReadsTheScreen()
    {
        // The 156 bytes are a DEVMODEA, and its dmSize field at +36 is set to that size.
        var display = New<CDisplay>(156);
        Assert.True(Module.DisplayCreate(display));
        Assert.Equal(156, *(short*)((byte*)display + 36));
        Assert.Equal(1024, *(int*)((byte*)display + 108));
        Assert.Equal(768, *(int*)((byte*)display + 112));
        // An NT-family system: the refresh rate's flag and value too.
        Assert.Equal(0x180000 | 0x400000, *(int*)((byte*)display + 40));
        Assert.Equal(60, *(int*)((byte*)display + 120));
        Module.DisplayChange(display);
        Assert.True(Module.DisplayDelete(display, 1) == display);
    }
}
