/*
 * Static helpers that act on native objects through raw pointers and fixed byte offsets. They
 * cover bitmap drawing and release through GDI, 4x4 float matrix and 3-component vector math, icon
 * hit testing and drawing, a small OpenGL wrapper, and pointer-vector bookkeeping for events,
 * icons and object blocks. Pointers are stored and compared as 4-byte integers, so every offset
 * assumes 4-byte pointers and must match the native layout exactly. The event, icon and
 * object-block vectors all count their size from the pointers at offsets 4 and 8, and a null
 * pointer at 4 means empty. The scale, rotation, ortho and viewport builders call
 * GameMatrixIdentity first and then overwrite only the elements they change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

unsafe partial class Module
{
    /// <summary>
    /// Frees the blocks at 0x08 and 0x14 always, and the header and bits at 0x1C and 0x20 only
    /// when the int at 0x04 is zero; the DC at 0x2C and the object at 0x30 are then passed to
    /// DeleteDC and DeleteObject unconditionally.
    /// </summary>
    public static void DibRelease(CDIB* _this)
    {
        // A zero address means no block is held in that slot, so each slot is tested before
        // delete.
        uint block;
        block = *(uint*)((byte*)_this + 0x08);
        if (block != 0)
        {
            delete((void*)block);
        }
        block = *(uint*)((byte*)_this + 0x14);
        if (block != 0)
        {
            delete((void*)block);
        }
        // The same int at 0x04 also picks the drawing path in DibDraw: zero means BitBlt from the
        // DC at 0x2C, and non-zero means StretchDIBits from the bits and header fields.
        if (*(int*)((byte*)_this + 0x04) == 0)
        {
            block = *(uint*)((byte*)_this + 0x1C);
            if (block != 0)
            {
                delete((void*)block);
            }
            block = *(uint*)((byte*)_this + 0x20);
            if (block != 0)
            {
                delete((void*)block);
            }
        }
        DeleteDC(*(HDC__**)((byte*)_this + 0x2C));
        DeleteObject(*(void**)((byte*)_this + 0x30));
    }


    public static void EventBaseRelease(CEventBase* _this)
    {
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public static bool EventBaseUpdate(CEventBase* _this)
    {
        return true;
    }


    public static HWND__* WindowGetHandle(CWindow* _this)
    {
        return *(HWND__**)((byte*)_this + 0x04);
    }


    /// <summary>
    /// Stores the resource manager at 0x08 and cannot fail; EventMainCreate reaches this same slot
    /// through its base cast.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool EventBaseCreate(CEventBase* _this, CResourceManager* pResourceManager)
    {
        *(CResourceManager**)((byte*)_this + 0x08) = pResourceManager;
        return true;
    }


    /// <summary>
    /// The cast keeps the address unchanged, so the base part of an event-main object starts at
    /// offset 0. EventMainCreate depends on that when it passes _this as a CEventBase.
    /// </summary>
    public static CEventBase* EventMainAsEventBase(CEventMain* _this)
    {
        return (CEventBase*)_this;
    }


    /// <summary>
    /// Width and height are plain ints at 0x40C and 0x410 of the window object; they are read from
    /// memory, not queried from the system.
    /// </summary>
    public static int WindowGetWidth(CWindow* _this)
    {
        return *(int*)((byte*)_this + 0x40C);
    }


    public static int WindowGetHeight(CWindow* _this)
    {
        return *(int*)((byte*)_this + 0x410);
    }


    /// <summary>
    /// This float overload and the sin one below widen to double, call the double version and
    /// narrow the result, so precision is that of the double routine rounded to float.
    /// </summary>
    public static float cos(float _X)
    {
        return (float)cos((double)_X);
    }

    public static float sin(float _X)
    {
        return (float)sin((double)_X);
    }

    /// <summary>
    /// Multiplies by an approximation of pi and divides by 180; for example, 90 gives 90 * 3.141592
    /// / 180 = 1.570796, slightly below the exact value.
    /// </summary>
    public static float ConvertToRadian(float fAngle)
    {
        return fAngle * 3.141592f / 180.0f;
    }


    /// <summary>
    /// Zeroes all 16 floats from 0x00 to 0x3C, giving the zero matrix rather than identity, so
    /// callers that need identity must call GameMatrixIdentity.
    /// </summary>
    [SpecialName]
    public static CGameMatrix* GameMatrixConstruct(CGameMatrix* _this)
    {
        *(float*)((byte*)_this + 0x00) = 0.0f;
        *(float*)((byte*)_this + 0x04) = 0.0f;
        *(float*)((byte*)_this + 0x08) = 0.0f;
        *(float*)((byte*)_this + 0x0C) = 0.0f;
        *(float*)((byte*)_this + 0x10) = 0.0f;
        *(float*)((byte*)_this + 0x14) = 0.0f;
        *(float*)((byte*)_this + 0x18) = 0.0f;
        *(float*)((byte*)_this + 0x1C) = 0.0f;
        *(float*)((byte*)_this + 0x20) = 0.0f;
        *(float*)((byte*)_this + 0x24) = 0.0f;
        *(float*)((byte*)_this + 0x28) = 0.0f;
        *(float*)((byte*)_this + 0x2C) = 0.0f;
        *(float*)((byte*)_this + 0x30) = 0.0f;
        *(float*)((byte*)_this + 0x34) = 0.0f;
        *(float*)((byte*)_this + 0x38) = 0.0f;
        *(float*)((byte*)_this + 0x3C) = 0.0f;
        return _this;
    }


    /// <summary>
    /// Delegates to GameMatrixMultiplyTo with the output as the middle argument and returns that
    /// output so the call can be nested; pM1 and pM2 keep the order given.
    /// </summary>
    public static CGameMatrix* GameMatrixMultiply(CGameMatrix* pM1, CGameMatrix* result, CGameMatrix* pM2)
    {
        GameMatrixMultiplyTo(pM1, result, pM2);
        return result;
    }


    /// <summary>
    /// Writes 0 to the twelve off-diagonal floats and 1 to the four diagonal ones at 0x00, 0x14,
    /// 0x28 and 0x3C, which are elements 0, 5, 10 and 15 of the 16-float array.
    /// </summary>
    public static void GameMatrixIdentity(CGameMatrix* _this)
    {
        *(float*)((byte*)_this + 0x1C) = 0.0f;
        *(float*)((byte*)_this + 0x18) = 0.0f;
        *(float*)((byte*)_this + 0x10) = 0.0f;
        *(float*)((byte*)_this + 0x0C) = 0.0f;
        *(float*)((byte*)_this + 0x08) = 0.0f;
        *(float*)((byte*)_this + 0x04) = 0.0f;
        *(float*)((byte*)_this + 0x38) = 0.0f;
        *(float*)((byte*)_this + 0x34) = 0.0f;
        *(float*)((byte*)_this + 0x30) = 0.0f;
        *(float*)((byte*)_this + 0x2C) = 0.0f;
        *(float*)((byte*)_this + 0x24) = 0.0f;
        *(float*)((byte*)_this + 0x20) = 0.0f;
        *(float*)((byte*)_this + 0x3C) = 1.0f;
        *(float*)((byte*)_this + 0x28) = 1.0f;
        *(float*)((byte*)_this + 0x14) = 1.0f;
        *(float*)((byte*)_this + 0x00) = 1.0f;
    }


    /// <summary>
    /// Uniform scale: identity with elements 0, 5 and 10 replaced by fScale while element 15 stays
    /// 1, so a scale of 2 doubles x, y and z alike.
    /// </summary>
    public static void GameMatrixScale(CGameMatrix* _this, float fScale)
    {
        GameMatrixIdentity(_this);
        *(float*)((byte*)_this + 0x00) = fScale;
        *(float*)((byte*)_this + 0x14) = fScale;
        *(float*)((byte*)_this + 0x28) = fScale;
    }


    /// <summary>
    /// Rotation about x: elements 5 and 10 get cos, element 6 gets sin and element 9 gets -sin,
    /// leaving elements 0 to 3 as in identity. For fRads = 0 the matrix stays identity.
    /// </summary>
    public static void GameMatrixRotateX(CGameMatrix* _this, float fRads)
    {
        GameMatrixIdentity(_this);
        *(float*)((byte*)_this + 0x14) = (float)Math.Cos(fRads);
        *(float*)((byte*)_this + 0x18) = (float)Math.Sin(fRads);
        *(float*)((byte*)_this + 0x24) = (float)-Math.Sin(fRads);
        *(float*)((byte*)_this + 0x28) = (float)Math.Cos(fRads);
    }


    /// <summary>
    /// Rotation about y: elements 0 and 10 get cos, element 2 gets -sin and element 8 gets sin.
    /// Math.Cos and Math.Sin work in double and are narrowed to float.
    /// </summary>
    public static void GameMatrixRotateY(CGameMatrix* _this, float fRads)
    {
        GameMatrixIdentity(_this);
        *(float*)((byte*)_this + 0x00) = (float)Math.Cos(fRads);
        *(float*)((byte*)_this + 0x08) = (float)-Math.Sin(fRads);
        *(float*)((byte*)_this + 0x20) = (float)Math.Sin(fRads);
        *(float*)((byte*)_this + 0x28) = (float)Math.Cos(fRads);
    }


    /// <summary>
    /// Orthographic projection that maps left..right to -1..1 on x and bottom..top to -1..1 on y,
    /// with z scaled by -2/depth. Equal left and right, top and bottom, or near and far make a
    /// divisor zero, which gives infinities or NaN in float arithmetic instead of an exception.
    /// </summary>
    public static void GameMatrixOrtho(CGameMatrix* _this, float left, float top, float right, float bottom, float nearValue, float farValue)
    {
        float width;
        float height;
        float depth;
        width = right - left;
        height = top - bottom;
        depth = farValue - nearValue;
        // Translation goes into elements 12 to 14 (0x30 to 0x38). Example: left 0 and right 640
        // give width 640, element 0 = 2/640 = 0.003125 and element 12 = -640/640 = -1, so x = left
        // maps to -1.
        GameMatrixIdentity(_this);
        *(float*)((byte*)_this + 0x00) = 2.0f / width;
        *(float*)((byte*)_this + 0x14) = 2.0f / height;
        *(float*)((byte*)_this + 0x28) = -2.0f / depth;
        *(float*)((byte*)_this + 0x30) = -(left + right) / width;
        *(float*)((byte*)_this + 0x34) = -(top + bottom) / height;
        *(float*)((byte*)_this + 0x38) = -(nearValue + farValue) / depth;
    }


    /// <summary>
    /// Returns the address of the DC field at 0x2C, not its value, so a caller can store a DC into
    /// the bitmap object; DibRelease later passes whatever is stored there to DeleteDC.
    /// </summary>
    public static HDC__** DibGetDCPointer(CDIB* _this)
    {
        return (HDC__**)((byte*)_this + 0x2C);
    }


    /// <summary>
    /// The DC here is read from 0x140 of the OpenGL object, while OpenGLPresent draws into the DC
    /// stored at 0x110.
    /// </summary>
    public static HDC__* OpenGLGetDC(CGraphicsOpenGL* _this)
    {
        return *(HDC__**)((byte*)_this + 0x140);
    }


    /// <summary>
    /// Reuses the base create through a cast, which works because the base part sits at the same
    /// address, as EventMainAsEventBase shows.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool EventMainCreate(CEventMain* _this, CResourceManager* pResourceManager)
    {
        return EventBaseCreate((CEventBase*)_this, pResourceManager);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public static bool EventMainUpdate(CEventMain* _this)
    {
        return true;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public static bool EventMainRender(CEventMain* _this)
    {
        return true;
    }


    public static void EventMainRelease(CEventMain* _this)
    {
    }


    [SpecialName]
    public static std.EventConstIterator* EventConstIteratorAssign(std.EventConstIterator* _this, std.EventConstIterator* other)
    {
        return _this;
    }


    [SpecialName]
    public static std.EventIterator* EventIteratorAssign(std.EventIterator* _this, std.EventIterator* other)
    {
        return _this;
    }


    [SpecialName]
    public static std.EventList* EventListAssign(std.EventList* _this, std.EventList* other)
    {
        return _this;
    }


    /// <summary>
    /// The view pointer is kept as a 4-byte int at 0x2C and turned back into a pointer on read.
    /// </summary>
    public static CObjectView* ObjectCastGetView(CObjectCast* _this)
    {
        return (CObjectView*)*(int*)((byte*)_this + 0x2C);
    }


    public static int EventBaseGetID(CEventBase* _this)
    {
        return *(int*)((byte*)_this + 0x04);
    }


    /// <summary>
    /// Stores whatever EventManagerFindEvent returns for iID as the current event at 0x1C,
    /// overwriting the previous one whatever the lookup yields.
    /// </summary>
    public static void EventManagerSetEvent(CEventManager* _this, int iID)
    {
        *(CEventBase**)((byte*)_this + 0x1C) = EventManagerFindEvent(_this, iID);
    }


    public static void EventManagerSetEvent(CEventManager* _this, CEventBase* pEvent)
    {
        *(CEventBase**)((byte*)_this + 0x1C) = pEvent;
    }


    /// <summary>
    /// Counts 4-byte pointer slots between the begin pointer at offset 4 and the last pointer at
    /// offset 8. Example: begin 0x1000 and last 0x100C give (0x100C - 0x1000) &gt;&gt; 2 = 3. A
    /// null begin returns 0 without reading offset 8.
    /// </summary>
    public static uint EventVectorSize(std.EventVector* _this)
    {
        uint first;
        int retVal;
        first = *(uint*)((byte*)_this + 4);
        if (first == 0)
        {
            retVal = 0;
        }
        else
        {
            // In C#, subtraction binds tighter than >>, so the byte difference is taken first and
            // then divided by 4.
            retVal = *(int*)((byte*)_this + 8) - (int)first >> 2;
        }
        return (uint)retVal;
    }


    /// <summary>
    /// Sets begin, last and end at offsets 4, 8 and 12 to zero so Size reports 0; the word at
    /// offset 0 is left as it was.
    /// </summary>
    [SpecialName]
    public static std.EventVector* EventVectorConstruct(std.EventVector* _this)
    {
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
        return _this;
    }


    /// <summary>
    /// Frees the block owned through the begin pointer and resets all three pointers, so Size
    /// returns 0 afterwards and a second call deletes nothing.
    /// </summary>
    public static void EventVectorTidy(std.EventVector* _this)
    {
        uint first = *(uint*)((byte*)_this + 4);
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
    }


    /// <summary>
    /// Copies the begin pointer into the caller's iterator, a single 4-byte pointer, and returns
    /// that iterator.
    /// </summary>
    public static std.EventVector.iterator* EventVectorBegin(std.EventVector* _this, std.EventVector.iterator* result)
    {
        *(int*)result = *(int*)((byte*)_this + 4);
        return result;
    }


    [SpecialName]
    public static std.EventVector.iterator* EventIteratorConstruct(std.EventVector.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }


    /// <summary>
    /// Returns the stored position as a pointer to the current slot; dereferencing it gives the
    /// CEventBase pointer held there.
    /// </summary>
    public static CEventBase** EventIteratorGet(std.EventVector.iterator* _this)
    {
        return *(CEventBase***)_this;
    }


    /// <summary>
    /// Reserves room for _Capacity pointers without adding elements. The three pointers are zeroed
    /// first, so a zero capacity leaves an empty vector and returns false. 0x3fffffff is the
    /// largest count whose byte size fits in 32 bits: 0x3fffffff * 4 = 0xFFFFFFFC.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool EventVectorBuy(std.EventVector* _this, uint _Capacity)
    {
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // Counts above the limit go to EventVectorLengthError before any allocation is attempted.
        if ((uint)(0x3fffffff) < _Capacity)
        {
            EventVectorLengthError(_this);
        }

        byte* first;
        // last starts equal to first (size 0), and end sits byteCount bytes past first, marking the
        // capacity.
        uint byteCount = _Capacity * 4;
        // With _Capacity 8 the block is 32 bytes and holds eight pointer slots.
        first = (byte*)@new(byteCount);
        *(int*)((byte*)_this + 4) = (int)first;
        *(int*)((byte*)_this + 8) = (int)first;
        *(int*)((byte*)_this + 12) = (int)(first + byteCount);
        return true;
    }


    public static void EventVectorDestroyRange(std.EventVector* _this, CEventBase** _First, CEventBase** _Last)
    {
    }


    /// <summary>
    /// Same steps as EventVectorTidy: free through the begin pointer, then zero all three pointers
    /// so the vector reads as empty.
    /// </summary>
    public static void EventVectorDestroy(std.EventVector* _this)
    {
        uint first = *(uint*)((byte*)_this + 4);
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
    }


    [SpecialName]
    public static std.EventVectorVal* EventVectorValConstruct(std.EventVectorVal* _this, std.EventAllocator* _Al)
    {
        return _this;
    }


    [SpecialName]
    public static std.EventAllocator* EventAllocatorConstruct(std.EventAllocator* _this)
    {
        return _this;
    }


    [SpecialName]
    public static std.EventVector.iterator* EventIteratorConstruct(std.EventVector.iterator* _this, CEventBase** _Ptr)
    {
        *(CEventBase***)_this = _Ptr;
        return _this;
    }


    /// <summary>
    /// Moves by _Off slots by adding _Off * 4 bytes to the stored address; _Off 3 adds 12, and a
    /// negative _Off moves backward. No bounds are checked.
    /// </summary>
    public static std.EventVector.iterator* EventIteratorAdvance(std.EventVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        return _this;
    }


    [SpecialName]
    public static std.EventVector.const_iterator* EventConstIteratorConstruct(std.EventVector.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }


    public static CEventBase** EventConstIteratorGet(std.EventVector.const_iterator* _this)
    {
        return *(CEventBase***)_this;
    }


    /// <summary>
    /// Same bound as in EventVectorBuy, which keeps count * 4 within 32 bits.
    /// </summary>
    public static uint EventVectorMaxSize(std.EventVector* _this)
    {
        return 0x3fffffff;
    }


    [SpecialName]
    public static std.EventAllocator* EventAllocatorConstruct(std.EventAllocator* _this, std.EventAllocator* other)
    {
        return _this;
    }


    public static void EventAllocatorDeallocate(std.EventAllocator* _this, CEventBase** _Ptr, uint count)
    {
        delete(_Ptr);
    }


    /// <summary>
    /// Requests _Count * 4 bytes; counts above EventAllocatorMaxSize wrap in the shift (0x40000000
    /// &lt;&lt; 2 is 0), so callers keep counts within that bound.
    /// </summary>
    public static CEventBase** EventAllocatorAllocate(std.EventAllocator* _this, uint _Count)
    {
        return (CEventBase**)@new(_Count << 2);
    }


    [SpecialName]
    public static std.EventVector.const_iterator* EventConstIteratorConstruct(std.EventVector.const_iterator* _this, CEventBase** _Ptr)
    {
        *(CEventBase***)_this = _Ptr;
        return _this;
    }


    public static uint EventAllocatorMaxSize(std.EventAllocator* _this)
    {
        return 0x3fffffff;
    }


    public static void EventDestroyRange(CEventBase** _First, CEventBase** _Last, std.EventAllocator* _Al)
    {
    }


    /// <summary>
    /// Same allocation as EventAllocatorAllocate; hint is not used.
    /// </summary>
    public static CEventBase** EventAllocate(uint _Count, CEventBase** hint)
    {
        return (CEventBase**)@new(_Count << 2);
    }


    /// <summary>
    /// The returned tag carries no data; its type is what the copy, fill and destroy overloads
    /// below take.
    /// </summary>
    public static std._Scalar_ptr_iterator_tag EventPtrCategory(CEventBase** first, CEventBase** last)
    {
        return new std._Scalar_ptr_iterator_tag();
    }


    /// <summary>
    /// Copies the pointers from _First up to _Last into _Dest with memmove and returns _Dest
    /// advanced past the last slot written. The byte count is rounded down to whole 4-byte slots.
    /// Example: a 3-slot range copies 12 bytes and returns _Dest + 3.
    /// </summary>
    public static CEventBase** EventCopyImpl(CEventBase** _First, CEventBase** _Last, CEventBase** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(int)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        return (CEventBase**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }


    public static void EventDestroyRange(CEventBase** _First, CEventBase** _Last, std.EventAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }


    /// <summary>
    /// Writes the pointer held at *_Val into _Count consecutive slots from _First; a zero _Count
    /// writes nothing because the loop is guarded before its first pass.
    /// </summary>
    public static void EventUninitializedFill(CEventBase** _First, uint _Count, CEventBase** _Val, std.EventAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        uint index;
        CEventBase** current;
        current = _First;
        if (0 < _Count)
        {
            index = _Count;
            do
            {
                *(int*)current = *(int*)_Val;
                current = (CEventBase**)((byte*)current + 4);
                index = index - 1;
            } while (0 < index);
        }
    }


    /// <summary>
    /// Copies the range so that it ends at _Dest, starting byteCount bytes before it; memmove handles
    /// overlapping ranges, which a backward copy within the same buffer needs.
    /// </summary>
    public static CEventBase** EventCopyBackward(CEventBase** _First, CEventBase** _Last, CEventBase** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount;
        byteCount = (uint)(int)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // The return value is the start of the destination range, _Dest minus the byte count; for
        // a 2-slot range that is _Dest - 2.
        return (CEventBase**)memmove((void*)((byte*)_Dest - (int)byteCount), _First, byteCount);
    }


    /// <summary>
    /// Same copy as EventCopyImpl: memmove into _Dest, then return the slot after the last one
    /// written. No construction step is needed for plain pointers.
    /// </summary>
    public static CEventBase** EventUninitializedCopy(CEventBase** _First, CEventBase** _Last, CEventBase** _Dest, std.EventAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount;
        byteCount = (uint)(int)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        return (CEventBase**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }


    /// <summary>
    /// Stores the ID at 0x68 of the resource manager with no lookup or range check.
    /// </summary>
    public static void ResourceManagerSetEvent(CResourceManager* _this, int iID)
    {
        *(int*)((byte*)_this + 0x68) = iID;
    }


    /// <summary>
    /// Draws the whole bitmap with its top-left corner at (x, y), using the width at 0x24 and the
    /// height at 0x28.
    /// </summary>
    public static void DibDraw(CDIB* _this, HDC__* hDC, int x, int y)
    {
        // With the flag at 0x04 zero, the image is copied from the memory DC at 0x2C; otherwise it
        // is drawn from the bits at 0x0C and the header at 0x1C. Both branches pass the same
        // raster-operation value.
        if (*(int*)((byte*)_this + 0x04) == 0)
        {
            BitBlt(hDC, x, y, *(int*)((byte*)_this + 0x24), *(int*)((byte*)_this + 0x28), *(HDC__**)((byte*)_this + 0x2C), 0, 0, 0xcc0020);
        }
        else
        {
            int height;
            int width;
            height = *(int*)((byte*)_this + 0x28);
            width = *(int*)((byte*)_this + 0x24);
            // Source and destination sizes are equal, so StretchDIBits copies without scaling.
            StretchDIBits(hDC, x, y, width, height, 0, 0, width, height, (void*)*(int*)((byte*)_this + 0x0C), (tagBITMAPINFO*)*(int*)((byte*)_this + 0x1C), 0u, 0xcc0020);
        }
        return;
    }


    /// <summary>
    /// Runs the base initialisation on the title object through a cast and returns the same address
    /// as a base pointer.
    /// </summary>
    public static CEventBase* EventTitleInit(CEventTitle* _this)
    {
        EventBaseInit((CEventBase*)_this);
        return (CEventBase*)_this;
    }


    /// <summary>
    /// Same size rule as EventVectorSize: (last - begin) / 4 from offsets 8 and 4, or 0 for a null
    /// begin.
    /// </summary>
    public static uint IconVectorSize(std.IconVector* _this)
    {
        uint first;
        int retVal;
        first = *(uint*)((byte*)_this + 4);
        if (first == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = *(int*)((byte*)_this + 8) - (int)first >> 2;
        }
        return (uint)retVal;
    }


    public static std.IconVector.iterator* IconVectorBegin(std.IconVector* _this, std.IconVector.iterator* result)
    {
        *(int*)result = *(int*)((byte*)_this + 4);
        return result;
    }


    public static CIcon** IconIteratorGet(std.IconVector.iterator* _this)
    {
        return *(CIcon***)_this;
    }


    [SpecialName]
    public static std.IconVector.iterator* IconIteratorConstruct(std.IconVector.iterator* _this, CIcon** _Ptr)
    {
        *(CIcon***)_this = _Ptr;
        return _this;
    }


    /// <summary>
    /// Advances by _Off pointer slots, adding _Off * 4 bytes, as the event iterator does.
    /// </summary>
    public static std.IconVector.iterator* IconIteratorAdvance(std.IconVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        return _this;
    }


    public static CIcon** IconConstIteratorGet(std.IconVector.const_iterator* _this)
    {
        return *(CIcon***)_this;
    }


    [SpecialName]
    public static std.IconVector.const_iterator* IconConstIteratorConstruct(std.IconVector.const_iterator* _this, CIcon** _Ptr)
    {
        *(CIcon***)_this = _Ptr;
        return _this;
    }


    /// <summary>
    /// Scales each component by f into result. Each component of _this is read before the matching
    /// component of result is written, so result may be the same vector as _this.
    /// </summary>
    public static CGameVec3* GameVec3Multiply(CGameVec3* _this, CGameVec3* result, float f)
    {
        float y;
        float z;
        z = *(float*)((byte*)_this + 8) * f;
        y = *(float*)((byte*)_this + 4) * f;
        *(float*)result = *(float*)_this * f;
        *(float*)((byte*)result + 4) = y;
        *(float*)((byte*)result + 8) = z;
        return result;
    }

    /// <summary>
    /// Delegates to GameVec3Transform and returns result so the call can be nested.
    /// </summary>
    public static CGameVec3* GameVec3Multiply(CGameVec3* _this, CGameVec3* result, CGameMatrix* pMatrix)
    {
        GameVec3Transform(_this, result, pMatrix);
        return result;
    }

    /// <summary>
    /// Divides in place; an f of zero gives infinities or NaN under float rules and does not throw.
    /// </summary>
    public static void GameVec3Divide(CGameVec3* _this, float f)
    {
        *(float*)_this = *(float*)_this / f;
        *(float*)((byte*)_this + 4) = *(float*)((byte*)_this + 4) / f;
        *(float*)((byte*)_this + 8) = *(float*)((byte*)_this + 8) / f;
        return;
    }


    /// <summary>
    /// Sum of componentwise products; for (1, 2, 3) and (4, 5, 6) it is 18 + 10 + 4 = 32.
    /// </summary>
    public static float GameVec3Dot(CGameVec3* _this, CGameVec3* v)
    {
        return *(float*)((byte*)v + 8) * *(float*)((byte*)_this + 8) + *(float*)((byte*)v + 4) * *(float*)((byte*)_this + 4) + *(float*)v * *(float*)_this;
    }


    [SpecialName]
    public static CGameVec4* GameVec4Construct(CGameVec4* _this, float _x, float _y, float _z, float _w)
    {
        *(float*)_this = _x;
        *(float*)((byte*)_this + 4) = _y;
        *(float*)((byte*)_this + 8) = _z;
        *(float*)((byte*)_this + 12) = _w;
        return _this;
    }


    /// <summary>
    /// Maps normalized coordinates onto a w by h viewport at (x, y): x scale w/2, y scale -h/2
    /// (flipping y), z scale maxz - minz with offset minz. Halving uses integer division before
    /// conversion to float, so w 641 gives 320, and h 480 gives -240 with a y translation of 240 +
    /// y.
    /// </summary>
    public static void GameMatrixViewport(CGameMatrix* _this, int x, int y, int w, int h, float minz, float maxz)
    {
        int width;
        GameMatrixIdentity(_this);
        width = w / 2;
        *(float*)((byte*)_this + 0x00) = width;
        *(float*)((byte*)_this + 0x14) = h / -2;
        *(float*)((byte*)_this + 0x28) = maxz - minz;
        *(float*)((byte*)_this + 0x30) = width + x;
        *(float*)((byte*)_this + 0x34) = h / 2 + y;
        *(float*)((byte*)_this + 0x38) = minz;
        return;
    }


    public static void GraphicsClear(CGraphics* _this)
    {
    }


    public static void GraphicsSetColor(CGraphics* _this, int r, int g, int b)
    {

    }

    public static void GraphicsSetColor(CGraphics* _this, int iID, ushort iValue)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool GraphicsInitialize(CGraphics* _this)
    {
        return true;
    }

    public static void GraphicsRelease(CGraphics* _this)
    {

    }

    public static void GraphicsEndScene(CGraphics* _this)
    {
    }

    public static byte* DibGetBits(CDIB* _this)
    {
        return (byte*)*(int*)((byte*)_this + 0x18);
    }


    /// <summary>
    /// Maps 0–255 components to 0–1 (255 gives 1.0, 128 about 0.502) and passes alpha 0.
    /// </summary>
    public static void OpenGLSetColor(CGraphicsOpenGL* _this, int r, int g, int b)
    {
        glColor4f(r / 255.0f, g / 255.0f, b / 255.0f, 0f);
    }


    /// <summary>
    /// Reports whether the pixel at (iX, iY) differs in colour from any of its eight neighbours, in
    /// a packed buffer of 3 bytes per pixel whose width is at 0x04. The pixel itself is read
    /// without a bounds check, so (iX, iY) must lie inside the image.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool OpenGLIsEdge(CGraphicsOpenGL* _this, byte* pBuffer, int iX, int iY)
    {
        byte r;
        byte g;
        byte b;
        byte* pBuffer2;
        // Row stride is width * 3 bytes with no padding; with width 4, pixel (1, 2) starts at byte
        // (4 * 2 + 1) * 3 = 27.
        pBuffer2 = pBuffer + (*(int*)((byte*)_this + 0x04) * iY + iX) * 3;
        r = *pBuffer2;
        pBuffer2 = pBuffer2 + 1;
        g = *pBuffer2;
        b = pBuffer2[1];
        // Neighbours are tested one at a time, and the first one that differs ends the search with
        // true.
        if (OpenGLIsEdge(_this, pBuffer, iX + 1, iY, r, g, b))
        {
            return true;
        }
        if (OpenGLIsEdge(_this, pBuffer, iX, iY + 1, r, g, b))
        {
            return true;
        }
        if (OpenGLIsEdge(_this, pBuffer, iX + 1, iY + 1, r, g, b))
        {
            return true;
        }
        if (OpenGLIsEdge(_this, pBuffer, iX + -1, iY, r, g, b))
        {
            return true;
        }
        if (OpenGLIsEdge(_this, pBuffer, iX, iY + -1, r, g, b))
        {
            return true;
        }
        if (OpenGLIsEdge(_this, pBuffer, iX + -1, iY + -1, r, g, b))
        {
            return true;
        }
        if (OpenGLIsEdge(_this, pBuffer, iX + 1, iY + -1, r, g, b))
        {
            return true;
        }
        return OpenGLIsEdge(_this, pBuffer, iX + -1, iY + 1, r, g, b);
    }


    /// <summary>
    /// Returns true only when (iX, iY) lies inside the width at 0x04 and the height at 0x08 and its
    /// three bytes differ from r, g and b. Off-image positions return false, so the image border
    /// alone never marks an edge.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool OpenGLIsEdge(CGraphicsOpenGL* _this, byte* pBuffer, int iX, int iY, byte r, byte g, byte b)
    {
        if (-1 < iX && -1 < iY)
        {
            int width;
            width = *(int*)((byte*)_this + 0x04);
            if (iX < width && iY < *(int*)((byte*)_this + 0x08))
            {
                int offset;

                offset = (width * iY + iX) * 3;
                if (*(pBuffer + offset) == r && *(pBuffer + offset + 1) == g && *(pBuffer + offset + 2) == b)
                {
                    return false;
                }
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Deletes the GL context at 0x10C, then frees the frame buffer at 0x1BC and zeroes the field
    /// so a later release skips the delete, and finally runs the base GraphicsRelease.
    /// </summary>
    public static void OpenGLRelease(CGraphicsOpenGL* _this)
    {
        wglDeleteContext(*(HGLRC__**)((byte*)_this + 0x10C));
        uint mpFrameBuffer;
        mpFrameBuffer = *(uint*)((byte*)_this + 0x1BC);
        if (mpFrameBuffer != 0)
        {
            delete((void*)mpFrameBuffer);
            *(int*)((byte*)_this + 0x1BC) = 0;
        }
        GraphicsRelease((CGraphics*)_this);
        return;
    }


    /// <summary>
    /// glPopMatrix removes the top of the current matrix stack, so each scene needs a matching
    /// glPushMatrix before this point; glFlush then submits the queued GL commands.
    /// </summary>
    public static void OpenGLEndScene(CGraphicsOpenGL* _this)
    {
        glPopMatrix();
        glFlush();
        return;
    }


    /// <summary>
    /// Copies the bitmap embedded at 0x114 to (0, 0) of the DC stored at 0x110.
    /// </summary>
    public static void OpenGLPresent(CGraphicsOpenGL* _this)
    {
        DibDraw((CDIB*)((byte*)_this + 0x114), *(HDC__**)((byte*)_this + 0x110), 0, 0);
        return;
    }


    /// <summary>
    /// Ignores r and g. Red comes from the byte at 0x1CD, which is the high byte of the 16-bit
    /// counter at 0x1CC on a little-endian machine; green comes from its low byte and blue from b.
    /// The counter then grows by one and wraps from 0xFFFF to 0. Example: counter 0x0102 gives red
    /// 1/255 and green 2/255.
    /// </summary>
    public static void OpenGLRenderSetColor(CGraphicsOpenGLRender* _this, int r, int g, int b)
    {
        glColor4f(*(byte*)((byte*)_this + 0x1cd) / 255.0f, (ushort)(*(ushort*)((byte*)_this + 0x1cc) & 0xff) / 255.0f, b / 255.0f, 0.0f);
        *(short*)((byte*)_this + 0x1cc) = (short)(*(ushort*)((byte*)_this + 0x1cc) + 1);
    }


    /// <summary>
    /// Encodes the high byte of iValue as red, its low byte as green and iID as blue, each divided
    /// by 255; iValue 0x0305 with iID 7 gives 3/255, 5/255 and 7/255. The shared counter at 0x1CC
    /// still advances.
    /// </summary>
    public static void OpenGLRenderSetColor(CGraphicsOpenGLRender* _this, int iID, ushort iValue)
    {
        glColor4f((iValue >> 8) / 255.0f, (ushort)(iValue & 0xff) / 255.0f, iID / 255.0f, 0.0f);
        *(short*)((byte*)_this + 0x1cc) = (short)(*(ushort*)((byte*)_this + 0x1cc) + 1);
    }


    /// <summary>
    /// Resets the counter to 0 before clearing, so the counter-based colour sequence starts again
    /// after each clear.
    /// </summary>
    public static void OpenGLRenderClear(CGraphicsOpenGLRender* _this)
    {
        *(short*)((byte*)_this + 0x1cc) = 0;
        OpenGLClear((CGraphicsOpenGL*)_this);
    }


    /// <summary>
    /// Inclusive rectangle test that hits when iX is in [x, x + width] and iY is in [y, y +
    /// height], using the fields at 0x0C to 0x18. Example: an icon at (10, 20) sized 30 by 40 hits
    /// at x 40 but not at 41.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IconHitTest(CIcon* _this, int iX, int iY)
    {
        int iIconX;
        int iIconY;
        iIconX = *(int*)((byte*)_this + 0x0C);
        // iIconY is assigned inside the last operand; || short-circuits, but reaching the next
        // test means all three operands ran, so iIconY is set there.
        if (((iX < iIconX) || (iIconX + *(int*)((byte*)_this + 0x14) < iX)) || (iY < (iIconY = *(int*)((byte*)_this + 0x10))))
        {
            return false;
        }
        if (iIconY + *(int*)((byte*)_this + 0x18) < iY)
        {
            return false;
        }
        return true;
    }


    /// <summary>
    /// Stores the resource manager, position, size and event ID before loading, so these fields are
    /// set even when a load fails. The off image loads into the bitmap at 0x1C and the on image
    /// into the one at 0x54; if the off load fails, the on image is not tried.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IconCreate(CIcon* _this, CResourceManager* pResourceManager, int iEventID, sbyte* szFilePathOff, sbyte* szFilePathOn, int iX, int iY, int iWidth, int iHeight)
    {
        *(CResourceManager**)((byte*)_this + 0x04) = pResourceManager;
        *(int*)((byte*)_this + 0x0C) = iX;
        *(int*)((byte*)_this + 0x10) = iY;
        *(int*)((byte*)_this + 0x14) = iWidth;
        *(int*)((byte*)_this + 0x18) = iHeight;
        *(int*)((byte*)_this + 0x08) = iEventID;
        if (!DibLoad((CDIB*)((byte*)_this + 0x1C), szFilePathOff))
        {
            return false;
        }
        return DibLoad((CDIB*)((byte*)_this + 0x54), szFilePathOn);
    }


    public static void IconRelease(CIcon* _this)
    {
    }


    /// <summary>
    /// When bAbsolute is false, iX and iY are offsets from the icon's stored position, so an icon
    /// at (10, 20) with offsets (5, 5) draws at (15, 25); otherwise they are used as given. This
    /// draws the bitmap at 0x54.
    /// </summary>
    public static void IconDrawOn(CIcon* _this, HDC__* hDC, int iX, int iY, [MarshalAs(UnmanagedType.U1)] bool bAbsolute)
    {
        if (!bAbsolute)
        {
            iX = *(int*)((byte*)_this + 0x0C) + iX;
            iY = *(int*)((byte*)_this + 0x10) + iY;
        }
        DibDraw((CDIB*)((byte*)_this + 0x54), hDC, iX, iY);
    }


    /// <summary>
    /// Same placement rule as IconDrawOn, but draws the bitmap at 0x1C, which IconCreate loads from
    /// szFilePathOff.
    /// </summary>
    public static void IconDrawOff(CIcon* _this, HDC__* hDC, int iX, int iY, [MarshalAs(UnmanagedType.U1)] bool bAbsolute)
    {
        if (!bAbsolute)
        {
            iX = *(int*)((byte*)_this + 0x0C) + iX;
            iY = *(int*)((byte*)_this + 0x10) + iY;
        }
        DibDraw((CDIB*)((byte*)_this + 0x1C), hDC, iX, iY);
    }


    /// <summary>
    /// Draws a closed outline 4 pixels outside the icon bounds with the DC's current pen; an icon
    /// at left 10 with width 30 gets vertical lines at x 6 and 44. MoveToEx gets null because the
    /// previous position is not needed.
    /// </summary>
    public static void IconDrawFrame(CIcon* _this, HDC__* hDC)
    {
        int left = *(int*)((byte*)_this + 0x0C);
        int top = *(int*)((byte*)_this + 0x10);
        int width = *(int*)((byte*)_this + 0x14);
        int height = *(int*)((byte*)_this + 0x18);
        MoveToEx(hDC, left - 4, top - 4, null);
        LineTo(hDC, left + width + 4, top - 4);
        LineTo(hDC, left + width + 4, top + height + 4);
        LineTo(hDC, left - 4, top + height + 4);
        LineTo(hDC, left - 4, top - 4);
        return;
    }

    public static void ObjectBaseGetRect(CObjectBase* _this, int* iX, int* iY, int* iWidth, int* iHeight)
    {
    }


    public static void ObjectBaseSetPosition(CObjectBase* _this, int iX, int iY)
    {
    }


    /// <summary>
    /// Stores the resource manager at 0x04 and returns true in every case.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ObjectBaseCreate(CObjectBase* _this, CResourceManager* pResourceManager)
    {
        *(CResourceManager**)((byte*)_this + 0x04) = pResourceManager;
        return true;
    }


    public static void ObjectBaseRelease(CObjectBase* _this)
    {
    }


    /// <summary>
    /// Adds componentwise into result; all three sums are computed before any write, so result may
    /// alias _this or pt.
    /// </summary>
    public static CGameVec3* GameVec3Add(CGameVec3* _this, CGameVec3* result, CGameVec3* pt)
    {
        float fZ, fY;
        float fX;
        fZ = *(float*)((byte*)pt + 8) + *(float*)((byte*)_this + 8);
        fY = *(float*)((byte*)pt + 4) + *(float*)((byte*)_this + 4);
        fX = *(float*)pt + *(float*)_this;

        *(float*)result = fX;
        *(float*)((byte*)result + 4) = fY;
        *(float*)((byte*)result + 8) = fZ;
        return result;
    }


    /// <summary>
    /// The default vector is (0, 0, 0, 1): x, y and z are zero and w is 1.
    /// </summary>
    [SpecialName]
    public static CGameVec4* GameVec4Construct(CGameVec4* _this)
    {
        *(float*)_this = 0f;
        *(float*)((byte*)_this + 4) = 0f;
        *(float*)((byte*)_this + 8) = 0f;
        *(float*)((byte*)_this + 12) = 1f;
        return _this;
    }


    /// <summary>
    /// Zeroes the int at 0x00, the floats at 0x04 to 0x0C and the ints at 0x10 to 0x18, covering
    /// 0x1C bytes in all.
    /// </summary>
    [SpecialName]
    public static CGameFace* GameFaceConstruct(CGameFace* _this)
    {
        *(int*)_this = 0;
        *(float*)((byte*)_this + 0x04) = 0f;
        *(float*)((byte*)_this + 0x08) = 0f;
        *(float*)((byte*)_this + 0x0C) = 0f;
        *(int*)((byte*)_this + 0x18) = 0;
        *(int*)((byte*)_this + 0x14) = 0;
        *(int*)((byte*)_this + 0x10) = 0;
        return _this;
    }


    /// <summary>
    /// Sets the int at 0x04 to 0 and the bytes at 0x08 and 0x09 to 1, then clears two embedded
    /// polygon entries and the int at 0x64.
    /// </summary>
    [SpecialName]
    public static CObjectBlock.CFace* FaceConstruct(CObjectBlock.CFace* _this)
    {
        *(int*)((byte*)_this + 0x04) = 0;
        *(sbyte*)((byte*)_this + 0x08) = 1;
        *(sbyte*)((byte*)_this + 0x09) = 1;
        byte* pacPolygon;
        pacPolygon = (byte*)_this + 0x0C;
        uint iIndex;
        // The loop runs twice (iIndex 2, then 1) over entries 0x24 bytes apart starting at 0x0C,
        // so the entries span 0x0C to 0x54. Each pass zeroes the same fields as GameFaceConstruct
        // and leaves bytes 0x1C to 0x23 of each entry as they were.
        iIndex = 2;
        do
        {
            *(int*)pacPolygon = 0;
            *(float*)(pacPolygon + 0x04) = 0.0f;
            *(float*)(pacPolygon + 0x08) = 0.0f;
            *(float*)(pacPolygon + 0x0C) = 0.0f;
            *(int*)(pacPolygon + 0x18) = 0;
            *(int*)(pacPolygon + 0x14) = 0;
            *(int*)(pacPolygon + 0x10) = 0;
            pacPolygon = pacPolygon + 0x24;
            iIndex = iIndex - 1;
        } while (0 < iIndex);
        *(int*)((byte*)_this + 0x64) = 0;
        return _this;
    }


    public static void FaceRelease(CObjectBlock.CFace* _this)
    {
    }


    public static ushort FaceGetFlags(CObjectBlock.CFace* _this)
    {
        return *(ushort*)((byte*)_this + 0x0A);
    }


    public static CObjectShape* ObjectBlockGetShape(CObjectBlock* _this)
    {
        return (CObjectShape*)*(int*)((byte*)_this + 0x304);
    }


    /// <summary>
    /// Block release adds nothing of its own and forwards to the base release through a cast.
    /// </summary>
    public static void ObjectBlockRelease(CObjectBlock* _this)
    {
        ObjectBaseRelease((CObjectBase*)_this);
        return;
    }


    /// <summary>
    /// Same counting as EventVectorSize: pointer slots from offset 4 to offset 8, or 0 when the
    /// begin pointer is null.
    /// </summary>
    public static uint ObjectBlockVectorSize(std.ObjectBlockVector* _this)
    {
        uint first;
        int retVal;
        first = *(uint*)((byte*)_this + 4);
        if (first == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = *(int*)((byte*)_this + 8) - (int)first >> 2;
        }
        return (uint)retVal;
    }


    public static std.ObjectBlockVector.iterator* ObjectBlockVectorBegin(std.ObjectBlockVector* _this, std.ObjectBlockVector.iterator* result)
    {
        *(int*)result = *(int*)((byte*)_this + 4);
        return result;
    }


    public static CObjectBlock** ObjectBlockIteratorGet(std.ObjectBlockVector.iterator* _this)
    {
        return *(CObjectBlock***)_this;
    }

    [SpecialName]
    public static std.ObjectBlockVector.iterator* ObjectBlockIteratorConstruct(std.ObjectBlockVector.iterator* _this, CObjectBlock** _Ptr)
    {
        *(CObjectBlock***)_this = _Ptr;
        return _this;
    }

    /// <summary>
    /// Advances _Off pointer slots by adding _Off * 4 bytes; a negative _Off moves backward.
    /// </summary>
    public static std.ObjectBlockVector.iterator* ObjectBlockIteratorAdvance(std.ObjectBlockVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        return _this;
    }


    public static CObjectBlock** ObjectBlockConstIteratorGet(std.ObjectBlockVector.const_iterator* _this)
    {
        return *(CObjectBlock***)_this;
    }


    [SpecialName]
    public static std.ObjectBlockVector.const_iterator* ObjectBlockConstIteratorConstruct(std.ObjectBlockVector.const_iterator* _this, CObjectBlock** _Ptr)
    {
        *(CObjectBlock***)_this = _Ptr;
        return _this;
    }


    public static float fabsf(float _X)
    {
        return Math.Abs(_X);
    }


    [SpecialName]
    public static CGameVec2* GameVec2Construct(CGameVec2* _this)
    {
        return _this;
    }


    /// <summary>
    /// The squared length avoids the square root; (3, 4) gives 25.
    /// </summary>
    public static float GameVec2LengthSquared(CGameVec2* _this)
    {
        float y;
        float x;
        y = *(float*)((byte*)_this + 4);
        x = *(float*)_this;

        return x * x + y * y;
    }


    /// <summary>
    /// Square root of the squared length, computed in double and narrowed to float; (3, 4) gives 5.
    /// </summary>
    public static float GameVec2Length(CGameVec2* _this)
    {
        float y;
        float x;
        y = *(float*)((byte*)_this + 4);
        x = *(float*)_this;

        float lengthSquared = x * x + y * y;

        return (float)Math.Sqrt(lengthSquared);
    }


    /// <summary>
    /// Works componentwise in place; passing the same vector as pt yields the zero vector.
    /// </summary>
    public static void GameVec3Subtract(CGameVec3* _this, CGameVec3* pt)
    {
        *(float*)_this = *(float*)_this - *(float*)pt;
        *(float*)((byte*)_this + 4) = *(float*)((byte*)_this + 4) - *(float*)((byte*)pt + 4);
        *(float*)((byte*)_this + 8) = *(float*)((byte*)_this + 8) - *(float*)((byte*)pt + 8);
        return;
    }


    /// <summary>
    /// Multiplies each component of _this in place by the matching component of v.
    /// </summary>
    public static void GameVec3MultiplyComponents(CGameVec3* _this, CGameVec3* v)
    {
        *(float*)_this = *(float*)v * *(float*)_this;
        *(float*)((byte*)_this + 4) = *(float*)((byte*)v + 4) * *(float*)((byte*)_this + 4);
        *(float*)((byte*)_this + 8) = *(float*)((byte*)v + 8) * *(float*)((byte*)_this + 8);
        return;
    }


    /// <summary>
    /// Box bounds are min x, y, z at 0x00 to 0x08 and max x, y, z at 0x0C to 0x14. Both ends are
    /// inclusive, so a point on a face counts as inside, and a NaN component fails every comparison
    /// and gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool GameBoxContains(CGameBox* _this, CGameVec3* v)
    {
        float x = *(float*)v;
        float y = *(float*)((byte*)v + 4);
        float z = *(float*)((byte*)v + 8);
        if (x <= *(float*)((byte*)_this + 0x0C) && x >= *(float*)_this && y <= *(float*)((byte*)_this + 0x10) && y >= *(float*)((byte*)_this + 0x04) && z <= *(float*)((byte*)_this + 0x14) && z >= *(float*)((byte*)_this + 0x08))
        {
            return true;
        }
        return false;
    }


}
