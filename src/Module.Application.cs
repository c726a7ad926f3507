/*
 * Binds native functions from the C runtime, user32, gdi32, kernel32, winmm and opengl32, and uses
 * them through raw byte offsets into native-layout objects. Helpers copy, fill and move runs of
 * 4-byte CObjectView pointers with memmove and plain stores. The display record is filled as a
 * DEVMODEA from the screen's device caps, and DisplayChange later applies it with
 * ChangeDisplaySettingsA. WindowApplicationCreate takes the window DC, builds a 116-byte resource
 * manager and loads a cursor. WindowApplicationIdle then runs ResourceManagerUpdate and
 * ResourceManagerRender at most once per 34 ms while the window is active, and
 * WindowApplicationRelease frees the manager and the DC.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using CFace = Game.CFace;

internal partial class Module
{
    /// <summary>
    /// The three delete overloads bind the same export with pointer, signed and unsigned arguments,
    /// so callers can pass an address in whichever form they hold it.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReleaseDC(HWND__* p0, HDC__* p1);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetDeviceCaps(HDC__* p0, int p1);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HDC__* GetDC(HWND__* p0);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint GetVersion();

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ChangeDisplaySettingsA(_devicemodeA* p0, uint p1);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strlen(sbyte* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DefWindowProcA(HWND__* p0, uint p1, uint p2, int p3);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void PostQuitMessage(int p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HICON__* SetCursor(HICON__* p0);

    /// <summary>
    /// The move helpers below use memmove rather than a plain copy, so a range can be shifted
    /// within the same buffer even when source and target overlap.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    [DllImport("winmm", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint timeGetTime();

    /// <summary>
    /// Returns the allocated address as an int; callers cast it to a typed pointer, and
    /// WindowApplicationCreate checks it against null before use.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int @new(uint p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void delete(int p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void delete(uint p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete_array(void* p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void delete_array(uint p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sqrt(double p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double cos(double p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sin(double p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double acos(double p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int fclose(int p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* fgets(sbyte* p0, int p1, int p2);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fopen(sbyte* p0, sbyte* p1);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteDC(HDC__* p0);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteObject(void* p0);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int BitBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int StretchDIBits(HDC__* p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, void* p9, tagBITMAPINFO* p10, uint p11, uint p12);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MoveToEx(HDC__* p0, int p1, int p2, void* p3);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LineTo(HDC__* p0, int p1, int p2);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HBRUSH__* CreateSolidBrush(uint p0);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* SelectObject(HDC__* p0, void* p1);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int Ellipse(HDC__* p0, int p1, int p2, int p3, int p4);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HDC__* CreateCompatibleDC(HDC__* p0);

    [DllImport("gdi32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateDIBitmap(HDC__* p0, void* p1, uint p2, void* p3, tagBITMAPINFO* p4, uint p5);

    [DllImport("opengl32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void glColor4f(float p0, float p1, float p2, float p3);

    [DllImport("opengl32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void glPopMatrix();

    [DllImport("opengl32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void glPushMatrix();

    [DllImport("opengl32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void glFlush();

    [DllImport("opengl32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void glClear(uint p0);

    [DllImport("opengl32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wglDeleteContext(HGLRC__* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* CreateWindowExA(uint p0, sbyte* p1, sbyte* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, void* p9, HINSTANCE__* p10, void* p11);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PeekMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

    /// <summary>
    /// Bit 1 records that frameTimeNow has been seeded and bit 2 that frameTimeLast has been
    /// seeded; WindowApplicationIdle sets both on its first active pass, and no code in this class
    /// clears them.
    /// </summary>
    public static uint frameTimeGuard;

    /// <summary>
    /// Millisecond reading from timeGetTime, refreshed on each active idle pass and compared
    /// against frameTimeLast to pace frames.
    /// </summary>
    public static uint frameTimeNow;

    /// <summary>
    /// Time of the last update and render pass; it is the base for the next interval check.
    /// </summary>
    public static uint frameTimeLast;

    /// <summary>
    /// Stores the 4-byte value at _Val into each slot from _First up to _Last, stepping 4 bytes at
    /// a time. The loop stops only when _Dest equals _Last exactly, so the two pointers must be a
    /// whole number of slots apart; for a 3-slot range the value is written three times.
    /// </summary>
    public static unsafe void Fill(CObjectView** _First, CObjectView** _Last, CObjectView** _Val)
    {
        // An empty range returns at once, because the do-while would otherwise write one slot
        // before it tests for the end.
        if (_First == _Last)
        {
            return;
        }
        CObjectView** _Dest = _First;
        do
        {
            *(int*)_Dest = *(int*)_Val;
            _Dest = (CObjectView**)((byte*)_Dest + 4);
        }
        while (_Dest != _Last);
    }

    /// <summary>
    /// Forwards to the tagged overload below, supplying the scalar-pointer tag that selects its
    /// memmove path.
    /// </summary>
    public static unsafe CObjectView** MoveBackward(CObjectView** _First, CObjectView** _Last, CObjectView** _Dest)
    {
        std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
        return (MoveBackward(_First, _Last, _Dest, tag));
    }

    /// <summary>
    /// Reserves room for _Count pointers of 4 bytes each through the C runtime, and the hint is
    /// ignored; for _Count = 5 it requests 20 bytes.
    /// </summary>
    public static unsafe CObjectView** Allocate(uint _Count, CObjectView** hint)
    {
        return ((CObjectView**)@new(_Count * 4));
    }

    /// <summary>
    /// Always reports the scalar-pointer category because both arguments are raw pointer arrays,
    /// and it never reads the arguments.
    /// </summary>
    public static unsafe std._Scalar_ptr_iterator_tag PointerCategory(CObjectView** _First, CObjectView** _Last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Copies the slots of [_First, _Last) to _Dest and returns the end of the copied run at _Dest,
    /// so a caller can keep writing right after it.
    /// </summary>
    public static unsafe CObjectView** Move(CObjectView** _First, CObjectView** _Last, CObjectView** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        // The byte distance is shifted down to a slot count and scaled back up, which rounds it
        // down to whole 4-byte slots; for _First = 0x1000 and _Last = 0x100C the count is 3 and 12
        // bytes are copied.
        uint byteCount = (uint)(((int)_Last - (int)_First >> 2) * 4);
        memmove(_Dest, _First, byteCount);
        return ((CObjectView**)((int)_Dest + byteCount));
    }

    /// <summary>
    /// Does nothing, because the slots hold plain pointers that need no teardown; the objects they
    /// point to are left alone.
    /// </summary>
    public static unsafe void DestroyRange(CObjectView** _First, CObjectView** _Last, std.ObjectViewAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Writes the value at _Val into _Count consecutive slots starting at _First and ignores the
    /// allocator, so it behaves like FillN.
    /// </summary>
    public static unsafe void UninitializedFillN(CObjectView** _First, uint _Count, CObjectView** _Val, std.ObjectViewAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        // A zero count returns before the do-while, which would otherwise write once and then wrap
        // _Ucount around to its maximum value.
        if (0U >= _Count)
        {
            return;
        }
        uint _Ucount = _Count;
        CObjectView** _Dest = _First;
        do
        {
            *(int*)_Dest = *(int*)_Val;
            _Dest = (CObjectView**)((byte*)_Dest + 4);
            --_Ucount;
        }
        while (0U < _Ucount);
    }

    /// <summary>
    /// Forwards to the tagged overload below with the scalar-pointer tag.
    /// </summary>
    public static unsafe CObjectView** UninitializedMove(CObjectView** _First, CObjectView** _Last, CObjectView** _Dest, std.ObjectViewAllocator* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
        return (UninitializedMove(_First, _Last, _Dest, _Al, tag));
    }

    /// <summary>
    /// Treats _Dest as one past the end of the target, copies [_First, _Last) so that it ends
    /// there, and returns the start of the copied block.
    /// </summary>
    public static unsafe CObjectView** MoveBackward(CObjectView** _First, CObjectView** _Last, CObjectView** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(((int)_Last - (int)_First >> 2) * 4);
        // Finds the destination start by stepping back the full byte count from _Dest; for three
        // slots and _Dest = 0x2010 the block is written at 0x2004.
        _Dest = (CObjectView**)((int)_Dest - byteCount);
        // memmove keeps the copy correct even when the target overlaps the source.
        memmove(_Dest, _First, byteCount);
        return (_Dest);
    }

    /// <summary>
    /// Writes the value at _Val into _Count slots from _First; the zero check guards the do-while
    /// in the same way as in UninitializedFillN.
    /// </summary>
    public static unsafe void FillN(CObjectView** _First, uint _Count, CObjectView** _Val)
    {
        if (0U >= _Count)
        {
            return;
        }
        uint _Ucount = _Count;
        do
        {
            *(int*)_First = *(int*)_Val;
            _First = (CObjectView**)((byte*)_First + 4);
            --_Ucount;
        }
        while (0U < _Ucount);
    }

    /// <summary>
    /// Uses the same arithmetic as Move: the byte count rounds down to whole slots, the allocator
    /// is not used, and the result points one past the last slot written at _Dest.
    /// </summary>
    public static unsafe CObjectView** UninitializedMove(CObjectView** _First, CObjectView** _Last, CObjectView** _Dest, std.ObjectViewAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(((int)_Last - (int)_First >> 2) * 4);
        memmove(_Dest, _First, byteCount);
        return ((CObjectView**)((int)_Dest + byteCount));
    }

    /// <summary>
    /// Leaves the object untouched and returns it; DisplayCreate fills the fields later.
    /// </summary>
    [SpecialName]
    public static unsafe CDisplay* DisplayConstruct(CDisplay* _this)
    {
        return _this;
    }

    /// <summary>
    /// Empty, so nothing is released when a display is destroyed.
    /// </summary>
    public static unsafe void DisplayDestroy(CDisplay* _this)
    {
    }

    /// <summary>
    /// Fills the record in DEVMODEA layout with the current screen mode, so DisplayChange can pass
    /// it straight to ChangeDisplaySettingsA. It always returns true, whatever GetDC returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool DisplayCreate(CDisplay* _this)
    {
        // A null window gives the DC of the whole screen. Offset 36 gets 156, the DEVMODEA size,
        // and offsets 108 and 112 get the screen width and height from GetDeviceCaps indexes 8 and
        // 10 (HORZRES and VERTRES). Offset 40 gets the field mask that marks those two values as
        // set.
        HDC__* hDC = GetDC(null);
        *((short*)((int)_this + 36)) = 156;
        *((int*)((int)_this + 108)) = GetDeviceCaps(hDC, 8);
        *((int*)((int)_this + 112)) = GetDeviceCaps(hDC, 10);
        *((int*)((int)_this + 40)) = 1572864;
        // The high bit of GetVersion is clear on NT-based Windows. Only there is the refresh rate
        // read from GetDeviceCaps index 116 (VREFRESH) into offset 120, with its matching bit
        // added to the mask at offset 40.
        if ((GetVersion() & 2147483648U) == 0U)
        {
            *((int*)((int)_this + 40)) |= 4194304;
            *((int*)((int)_this + 120)) = GetDeviceCaps(hDC, 116);
        }
        // The screen DC is released before returning, because the record keeps only copied
        // numbers, not the handle.
        ReleaseDC(null, hDC);
        return true;
    }

    public static unsafe void DisplayChange(CDisplay* _this)
    {
        // Passes the record as a DEVMODEA with flags 0, which changes the mode only for the
        // current session. The return code is discarded, so callers get no report when the mode
        // change is refused.
        ChangeDisplaySettingsA((_devicemodeA*)_this, 0U);
    }

    /// <summary>
    /// Links three pointer slots to the face's own storage, then derives plane data from the
    /// embedded game face, and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool FaceCreate(CFace* _this)
    {
        CGameFace* pGameFace;
        uint _Count;
        CFace* _Dest;
        CFace* _Val;
        // Slots at offsets 20, 24 and 28 receive the addresses of offsets 40, 52 and 64 of the
        // same object, stepping 4 bytes per slot and 12 per target. Because these pointers refer
        // into the object itself, a bytewise copy of the object would still point at the original.
        _Dest = (CFace*)((int)_this + 20);
        _Val = (CFace*)((int)_this + 40);
        _Count = 3U;
        do
        {
            *(int*)_Dest = (int)_Val;
            _Dest = (CFace*)((int)_Dest + 4);
            _Val = (CFace*)((int)_Val + 12);
            --_Count;
        }
        while (0U < _Count);
        // The three calls run in this order on the embedded game face at offset 4: normal,
        // normalization, then distance.
        pGameFace = (CGameFace*)((int)_this + 4);
        GameFaceComputeNormal(pGameFace);
        GameFaceNormalize(pGameFace);
        GameFaceComputeDistance(pGameFace);
        return true;
    }

    /// <summary>
    /// Empty, so nothing is freed when a face is released.
    /// </summary>
    public static unsafe void FaceRelease(CFace* _this)
    {
    }

    public static unsafe void bcq(CFaceView* _this)
    {
    }

    /// <summary>
    /// Writes the NUL-terminated string, without its terminator, to the stream whose FILE pointer
    /// sits in the object's first 4 bytes. fwrite is asked for one item of strlen bytes, so it
    /// returns 1 when the whole string was written and 0 otherwise; an empty string also gives 0.
    /// </summary>
    public static unsafe int FileWrite(CFile* _this, sbyte* pData)
    {
        uint length;
        length = strlen(pData);
        return (int)fwrite(pData, length, 1U, (_iobuf*)(*((int*)_this)));
    }

    /// <summary>
    /// Zeroes every byte from offset 0 through 112 except the four floats at 88 to 100, which get
    /// 35, 45, 35.5 and 45. The two loops cover the ints at 0, 4 and 8 and at 56, 60 and 64. Every
    /// write stays below the 116 bytes that WindowApplicationCreate allocates.
    /// </summary>
    [SpecialName]
    public static unsafe CResourceManager* ResourceManagerConstruct(CResourceManager* _this)
    {
        int* _Dest = (int*)_this;
        uint _Count = 3U;
        do
        {
            *_Dest = default(int);
            ++_Dest;
            --_Count;
        }
        while (0U < _Count);
        *((int*)((int)_this + 12)) = default(int);
        *((int*)((int)_this + 16)) = default(int);
        *((int*)((int)_this + 20)) = default(int);
        *((int*)((int)_this + 24)) = default(int);
        *((int*)((int)_this + 28)) = default(int);
        *((int*)((int)_this + 32)) = default(int);
        *((int*)((int)_this + 36)) = default(int);
        *((int*)((int)_this + 40)) = default(int);
        *((int*)((int)_this + 44)) = default(int);
        *((int*)((int)_this + 48)) = default(int);
        *((int*)((int)_this + 52)) = default(int);
        *((int*)((int)_this + 68)) = default(int);
        *((int*)((int)_this + 72)) = default(int);
        *((int*)((int)_this + 76)) = default(int);
        *((int*)((int)_this + 80)) = default(int);
        *((sbyte*)((int)_this + 84)) = default(sbyte);
        *((sbyte*)((int)_this + 85)) = default(sbyte);
        *((sbyte*)((int)_this + 86)) = default(sbyte);
        *((sbyte*)((int)_this + 87)) = default(sbyte);
        *((float*)((int)_this + 88)) = 35.0F;
        *((float*)((int)_this + 92)) = 45.0F;
        *((float*)((int)_this + 96)) = 35.5F;
        *((float*)((int)_this + 100)) = 45.0F;
        *((int*)((int)_this + 104)) = default(int);
        *((int*)((int)_this + 108)) = default(int);
        *((sbyte*)((int)_this + 112)) = default(sbyte);
        int* _Dest4 = (int*)((int)_this + 56);
        uint _Count5 = 3U;
        do
        {
            *_Dest4 = default(int);
            ++_Dest4;
            --_Count5;
        }
        while (0U < _Count5);
        return _this;
    }

    /// <summary>
    /// Hands teardown to ResourceManagerRelease. The caller frees the memory itself, as
    /// WindowApplicationRelease and ResourceManagerDelete do.
    /// </summary>
    public static unsafe void ResourceManagerDestroy(CResourceManager* _this)
    {
        ResourceManagerRelease(_this);
    }

    /// <summary>
    /// Frees the object when bit 0 of _Flags is set and returns the same pointer either way. Unlike
    /// ResourceManagerDelete, it runs no teardown first, and the returned pointer must not be used
    /// after a freeing call.
    /// </summary>
    public static unsafe void* DisplayDelete(CDisplay* _this, uint _Flags)
    {
        if ((_Flags & 1U) != 0U)
        {
            delete(_this);
        }
        return _this;
    }

    /// <summary>
    /// Passes the values at offsets 24 and 104 to EventManagerUpdate; both are zero right after
    /// ResourceManagerConstruct.
    /// </summary>
    public static unsafe void ResourceManagerUpdate(CResourceManager* _this)
    {
        EventManagerUpdate(*(int*)((int)_this + 24), *(int*)((int)_this + 104));
    }

    /// <summary>
    /// Passes the same offset-24 value that ResourceManagerUpdate uses.
    /// </summary>
    public static unsafe void ResourceManagerRender(CResourceManager* _this)
    {
        EventManagerRender(*(int*)((int)_this + 24));
    }

    /// <summary>
    /// Does no setup and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool WindowCreate(CWindow* _this)
    {
        return true;
    }

    public static unsafe void WindowRelease(CWindow* _this)
    {
    }

    public static unsafe void WindowIdle(CWindow* _this)
    {
    }

    /// <summary>
    /// Every path ends in DefWindowProcA, so the messages handled here also get default processing.
    /// Message 2 (WM_DESTROY) first posts a quit message with exit code 0.
    /// </summary>
    public static unsafe int WindowProc(CWindow* _this, HWND__* hWnd, uint uMsg, uint wParam, int lParam)
    {
        switch (uMsg)
        {
        case 2U:
            PostQuitMessage(0);
            break;
        case 6U:
            // Message 6 is WM_ACTIVATE: a nonzero wParam means the window is active, and zero means
            // it is inactive. The flag at offset 1044 gates frame updates in WindowApplicationIdle.
            if (wParam != 0U)
            {
                *((sbyte*)((int)_this + 1044)) = 1;
                break;
            }
            *((sbyte*)((int)_this + 1044)) = 0;
            break;
        default:
            return DefWindowProcA(hWnd, uMsg, wParam, lParam);
        }
        return DefWindowProcA(hWnd, uMsg, wParam, lParam);
    }

    /// <summary>
    /// Reads the activation flag that WindowProc writes at offset 1044; a nonzero value means the
    /// window is active.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool WindowIsActive(CWindow* _this)
    {
        return (*((sbyte*)((int)_this + 1044)) != 0);
    }

    /// <summary>
    /// The object is also used as a CWindow, so offsets 4 (window handle), 8 (instance) and 1044
    /// follow the CWindow layout. An early false return leaves partial state in the object, and
    /// WindowApplicationRelease cleans that up.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool WindowApplicationCreate(CWindowApplication* _this)
    {
        CResourceManager* pResourceManager;
        // The window DC is stored before it is checked, so field 1052 holds 0 when the call fails,
        // and WindowApplicationRelease later releases whatever is stored there.
        int hDC = (int)GetDC(*((HWND__**)((int)_this + 4)));
        *((int*)((int)_this + 1052)) = hDC;
        if (hDC == 0)
        {
            return false;
        }
        // _Execute is set in both branches, so the finally block frees the memory only when
        // ResourceManagerConstruct throws.
        bool _Execute = false;
        // The 116-byte allocation must cover ResourceManagerConstruct's writes, which reach offset 112.
        CResourceManager* pMemory = (CResourceManager*)@new(116U);
        try
        {
            if (pMemory != null)
            {
                pResourceManager = ResourceManagerConstruct(pMemory);
                _Execute = true;
            }
            else
            {
                pResourceManager = null;
                _Execute = true;
            }
        }
        finally
        {
            if (!_Execute)
            {
                delete(pMemory);
            }
        }
        *((int*)((int)_this + 1048)) = (int)pResourceManager;
        // A failed allocation stores null in field 1048 and reports failure.
        if (pResourceManager == null)
        {
            return false;
        }
        // The resource manager gets the window DC and the values at offsets 1036 and 1040. On
        // failure it stays in field 1048, and WindowApplicationRelease frees it.
        if (!ResourceManagerCreate(pResourceManager, (CWindow*)_this, *((int*)((int)_this + 1052)), *((int*)((int)_this + 1036)), *((int*)((int)_this + 1040))))
        {
            return false;
        }
        *((int*)((int)_this + 1056)) = (int)LoadCursorA(*((HINSTANCE__**)((int)_this + 8)), (sbyte*)104);
        return true;
    }

    /// <summary>
    /// Handles a partly failed create as well: a null field 1048 skips the manager teardown.
    /// </summary>
    public static unsafe void WindowApplicationRelease(CWindowApplication* _this)
    {
        CResourceManager* pResourceManager = (CResourceManager*)(*((int*)((int)_this + 1048)));
        if (pResourceManager != null)
        {
            // Destroy runs before delete so the manager releases its contents while its memory is
            // still valid. The field is then zeroed so a second call does not free it again.
            ResourceManagerDestroy(pResourceManager);
            delete(pResourceManager);
            *((int*)((int)_this + 1048)) = 0;
        }
        // The DC is released even when no resource manager exists, which pairs it with the GetDC
        // in WindowApplicationCreate.
        ReleaseDC(*((HWND__**)((int)_this + 4)), *((HDC__**)((int)_this + 1052)));
    }

    /// <summary>
    /// Runs teardown first, then frees the memory only when bit 0 of _Flags is set, and returns the
    /// pointer in both cases.
    /// </summary>
    public static unsafe void* ResourceManagerDelete(CResourceManager* _this, uint _Flags)
    {
        ResourceManagerDestroy(_this);
        if ((_Flags & 1U) != 0U)
        {
            delete(_this);
        }
        return _this;
    }

    /// <summary>
    /// Sets the cursor on each call. While the activation flag at 1044 is set, it then either runs
    /// one update and render or sleeps 2 ms. Field 1048 is read without a null check, so the call
    /// is valid only after WindowApplicationCreate has succeeded.
    /// </summary>
    public static unsafe void WindowApplicationIdle(CWindowApplication* _this)
    {
        SetCursor(*((HICON__**)((int)_this + 1056)));
        if (*((sbyte*)((int)_this + 1044)) != 0)
        {
            // The first active pass seeds frameTimeNow once. The value is read again below, so
            // this seed matters only for deriving frameTimeLast.
            if ((frameTimeGuard & 1U) == 0U)
            {
                frameTimeGuard |= 1U;
                frameTimeNow = timeGetTime();
            }
            if ((frameTimeGuard & 2U) == 0U)
            {
                // The first-call guards seed frameTimeLast as 33 ms before frameTimeNow, so the next
                // comparison sees a difference of about 33 and the first active pass draws only once
                // more than 33 ms have elapsed.
                frameTimeGuard |= 2U;
                frameTimeLast = frameTimeNow - 33U;
            }
            frameTimeNow = timeGetTime();
            // Unsigned subtraction keeps the interval correct across the timeGetTime wraparound;
            // for example frameTimeNow = 5 and frameTimeLast = 4294967290 gives 11. The strict ">"
            // means an update happens only after at least 34 ms.
            if (frameTimeNow - frameTimeLast > 33U)
            {
                // ResourceManagerUpdate must run before ResourceManagerRender on the same resource
                // manager in each frame; frameTimeLast is advanced only after both have run.
                ResourceManagerUpdate((CResourceManager*)(*((int*)((int)_this + 1048))));
                ResourceManagerRender((CResourceManager*)(*((int*)((int)_this + 1048))));
                frameTimeLast = frameTimeNow;
            }
            else
            {
                // Sleeping 2 ms when the interval is too short keeps the idle loop from
                // busy-waiting until the next frame is due.
                Sleep(2U);
            }
        }
    }
}
