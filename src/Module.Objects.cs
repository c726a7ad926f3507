/*
 * Provides low-level routines that work on raw object memory. Casts step their animation frames
 * and draw by kind; views and toolboxes set up bars and report screen rectangles; shapes free
 * their buffers. There is also small vector, matrix and curve math, plus pointer lists for casts,
 * views and icons. Objects are read and written at fixed byte offsets from their pointers, using
 * 4-byte slots for pointers and integers. The lists share one layout: the first slot at +4, the
 * end of used slots at +8 and the end of storage at +12, with 0 at +4 meaning no storage; Buy
 * reserves storage on an empty list, iterators hold one raw slot pointer, and Tidy or Destroy free
 * the block and zero all three fields. ObjectViewCreate links a view and a cast in both
 * directions, and ObjectCastSetView writes the same link from the cast side.
 */
using System;
using System.Runtime.InteropServices;
using std;

internal partial class Module
{
    /// <summary>
    /// Steps a cast's animation: the frame index at +56 rises by one on every second call, and +60
    /// counts the half step in between. For example, with iFrameMax 4 and frame 3, the call that
    /// finds +60 at 1 raises the frame to 4. That is not below 4, so it becomes 0 when looping and
    /// stays 4 otherwise; later non-looping calls keep landing on 4.
    /// </summary>
    public unsafe static void ObjectCastAdvanceFrame(CObjectCast* _this, int iFrameMax, [MarshalAs(UnmanagedType.U1)] bool bLoop)
    {
        // When looping and the value at +48 differs from the copy kept at +52, the frame and
        // sub-step restart at 0, so a new value at +48 plays from its first frame. The copy at +52
        // is refreshed on every call, so this reset fires once per change; without bLoop it never
        // fires.
        if (bLoop && *(int*)((nint)_this + 48) != *(int*)((nint)_this + 52))
        {
            *(int*)((nint)_this + 56) = 0;
            *(int*)((nint)_this + 60) = 0;
        }

        *(int*)((nint)_this + 52) = *(int*)((nint)_this + 48);
        int subStep = *(int*)((nint)_this + 60);
        // A sub-step of 1 completes the pair: the frame advances and the sub-step returns to 0.
        // Any other value just counts up by one.
        if (subStep == 1)
        {
            *(int*)((nint)_this + 56) = *(int*)((nint)_this + 56) + 1;
            // The >= test catches the step past the last frame, so a looping animation runs frames
            // 0 to iFrameMax - 1.
            if (*(int*)((nint)_this + 56) >= iFrameMax)
            {
                *(int*)((nint)_this + 56) = (bLoop ? 0 : iFrameMax);
            }

            *(int*)((nint)_this + 60) = 0;
        }
        else
        {
            *(int*)((nint)_this + 60) = subStep + 1;
        }
    }

    /// <summary>
    /// Marks the cast's projected screen position with a filled circle 12 pixels across, using the
    /// floats at +180 (x) and +184 (y) truncated toward zero to ints.
    /// </summary>
    public unsafe static void ObjectCastDrawGDI(CObjectCast* _this, HDC__* hDC, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
        int x;
        int y;
        // A COLORREF of 0 is black, and Ellipse fills its interior with whatever brush is selected
        // in the DC.
        HBRUSH__* hbr = CreateSolidBrush(0u);
        HBRUSH__* hbrOld = (HBRUSH__*)SelectObject(hDC, hbr);
        y = (int)*(float*)((nint)_this + 184);
        x = (int)*(float*)((nint)_this + 180);
        // The bounding box runs from x-6 to x+6 and y-6 to y+6; a position of (100.7, 50.2) gives
        // a box from 94,44 to 106,56.
        Ellipse(hDC, x - 6, y - 6, x + 6, y + 6);
        // The previous brush goes back into the DC before DeleteObject, because GDI should not
        // delete an object that is still selected.
        SelectObject(hDC, hbrOld);
        DeleteObject(hbr);
    }

    /// <summary>
    /// Copies the kind at +64 into +68 before drawing, then picks the draw routine for that kind.
    /// </summary>
    public unsafe static void ObjectCastDraw(CObjectCast* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal)
    {
        int kind = *(int*)((nint)_this + 64);
        *(int*)((nint)_this + 68) = kind;
        // Kinds 1 and 2 share one routine, as do kinds 5 through 10. Kind 4, and any value outside
        // 0 to 10, draws nothing because the switch has no default.
        switch (kind)
        {
            case 0:
                ObjectCastDrawKind0(_this, pGraphics, matWorld, matTotal);
                break;
            case 1:
            case 2:
                ObjectCastDrawKind1And2(_this, pGraphics, matWorld, matTotal);
                break;
            case 3:
                ObjectCastDrawKind3(_this, pGraphics, matWorld, matTotal);
                break;
            case 4:
                break;
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
                ObjectCastDrawKind5To10(_this, pGraphics, matWorld, matTotal);
                break;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ata(CObjectCast* _this)
    {
        // Any nonzero byte at +164 reads as true.
        return *(sbyte*)((nint)_this + 164) != 0;
    }

    /// <summary>
    /// Returns a pointer into the object, not a copy. Writes through it move the drawn position
    /// that ObjectCastDrawGDI reads.
    /// </summary>
    public unsafe static CGameVec3* ObjectCastGetProjectedPosition(CObjectCast* _this)
    {
        return (CGameVec3*)((nint)_this + 180);
    }

    /// <summary>
    /// Only records pResourceManager at +24; it allocates nothing and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectCastManagerCreate(CObjectCastManager* _this, CResourceManager* pResourceManager)
    {
        *(int*)((nint)_this + 24) = (int)pResourceManager;
        return true;
    }

    /// <summary>
    /// Counts used slots as (end - first) shifted right by 2, turning bytes into 4-byte pointer
    /// slots. With first at 1000 and end at 1012 the result is 3. With no storage (+4 is 0) it
    /// returns 0 without reading +8.
    /// </summary>
    public unsafe static uint Size(ObjectCastVector* _this)
    {
        if (*(int*)((nint)_this + 4) != 0)
        {
            return (uint)((*(int*)((nint)_this + 8) - *(int*)((nint)_this + 4)) >> 2);
        }

        return 0u;
    }

    /// <summary>
    /// Leaves the list empty with no storage, so Size and Capacity report 0 and Destroy or Tidy
    /// skip the delete.
    /// </summary>
    public unsafe static ObjectCastVector* ConstructVector(ObjectCastVector* _this)
    {
        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
        return _this;
    }

    /// <summary>
    /// Frees the pointer array at +4 if there is one, then zeroes all three fields so the list
    /// reads as empty. The objects the slots point to are not touched. A second call is harmless
    /// because it sees 0 and skips the delete.
    /// </summary>
    public unsafe static void Destroy(ObjectCastVector* _this)
    {
        uint first = (uint)(*(int*)((nint)_this + 4));
        if (first != 0u)
        {
            delete(first);
        }

        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
    }

    /// <summary>
    /// Copies the first-slot field into result and returns result, so the call can be used inside
    /// an expression.
    /// </summary>
    public unsafe static ObjectCastVector.iterator* Begin(ObjectCastVector* _this, ObjectCastVector.iterator* result)
    {
        *(int*)result = *(int*)((nint)_this + 4);
        return result;
    }

    public unsafe static ObjectCastVector.iterator* ConstructIterator(ObjectCastVector.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Returns the slot address held by the iterator; the stored cast pointer is read or replaced
    /// through it.
    /// </summary>
    public unsafe static CObjectCast** Dereference(ObjectCastVector.iterator* _this)
    {
        return *(CObjectCast***)_this;
    }

    /// <summary>
    /// Works like Size but measures to the end of storage at +12, so it counts reserved slots;
    /// Capacity minus Size is the room left in the current block.
    /// </summary>
    public unsafe static uint Capacity(ObjectCastVector* _this)
    {
        if (*(int*)((nint)_this + 4) != 0)
        {
            return (uint)((*(int*)((nint)_this + 12) - *(int*)((nint)_this + 4)) >> 2);
        }

        return 0u;
    }

    /// <summary>
    /// End points one past the last used slot at +8, not at the end of storage.
    /// </summary>
    public unsafe static ObjectCastVector.iterator* End(ObjectCastVector* _this, ObjectCastVector.iterator* result)
    {
        *(int*)result = *(int*)((nint)_this + 8);
        return result;
    }

    /// <summary>
    /// Expects a list with no storage: the fields are zeroed first, so any earlier block at +4 is
    /// no longer referenced. A request of 0 leaves the list empty and returns false. With _Capacity
    /// 5, it allocates 20 bytes and points first and end at the block, with the storage end 20
    /// bytes later, so Size is 0 and Capacity is 5.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool Buy(ObjectCastVector* _this, uint _Capacity)
    {
        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        // 1073741823 is the largest count whose byte size, count * 4, still fits in 32 bits.
        // Larger requests go to ThrowLengthError.
        if (1073741823u < _Capacity)
        {
            ThrowLengthError(_this);
        }

        uint byteCount = _Capacity * 4;
        int storage = @new(byteCount);
        *(int*)((nint)_this + 4) = storage;
        *(int*)((nint)_this + 8) = storage;
        *(int*)((nint)_this + 12) = (int)byteCount + storage;
        return true;
    }

    /// <summary>
    /// Slots hold plain pointers, which have no destructor, so there is nothing to run over the
    /// range.
    /// </summary>
    public unsafe static void DestroyElements(ObjectCastVector* _this, CObjectCast** _First, CObjectCast** _Last)
    {
    }

    /// <summary>
    /// Follows the same steps as Destroy: free the block if there is one, then zero first, end and
    /// storage end.
    /// </summary>
    public unsafe static void Tidy(ObjectCastVector* _this)
    {
        uint first = (uint)(*(int*)((nint)_this + 4));
        if (first != 0u)
        {
            delete(first);
        }

        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
    }

    /// <summary>
    /// Writes _Count copies of the pointer *_Val starting at _Ptr and returns the slot just past
    /// them; with _Count 3 the result is _Ptr plus 12 bytes. The list itself is passed on as the
    /// allocator argument.
    /// </summary>
    public unsafe static CObjectCast** UninitializedFill(ObjectCastVector* _this, CObjectCast** _Ptr, uint _Count, CObjectCast** _Val)
    {
        _Scalar_ptr_iterator_tag tag = default;
        UninitializedFillN(_Ptr, _Count, _Val, (ObjectCastAllocator*)_this, tag);
        return (CObjectCast**)((int)(_Count * 4) + (nint)_Ptr);
    }

    /// <summary>
    /// The value and allocator parts hold no state here, so constructing them only returns the
    /// pointer.
    /// </summary>
    public unsafe static ObjectCastVectorVal* ConstructVectorVal(ObjectCastVectorVal* _this, ObjectCastAllocator* _Al)
    {
        return _this;
    }

    public unsafe static ObjectCastAllocator* ConstructAllocator(ObjectCastAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// Points the iterator at slot _Ptr; the one-argument overload sets it to null instead.
    /// </summary>
    public unsafe static ObjectCastVector.iterator* ConstructIterator(ObjectCastVector.iterator* _this, CObjectCast** _Ptr)
    {
        *(CObjectCast***)_this = _Ptr;
        return _this;
    }

    /// <summary>
    /// Moves the iterator by _Off slots of 4 bytes each; an _Off of -2 steps back 8 bytes.
    /// </summary>
    public unsafe static ObjectCastVector.iterator* Advance(ObjectCastVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        return _this;
    }

    public unsafe static ObjectCastVector.const_iterator* ConstructIterator(ObjectCastVector.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public unsafe static CObjectCast** Dereference(ObjectCastVector.const_iterator* _this)
    {
        return *(CObjectCast***)_this;
    }

    /// <summary>
    /// This is the same limit Buy checks: the largest count whose byte size still fits in 32 bits.
    /// </summary>
    public unsafe static uint MaxSize(ObjectCastVector* _this)
    {
        return 1073741823u;
    }

    public unsafe static ObjectCastAllocator* ConstructAllocator(ObjectCastAllocator* _this, ObjectCastAllocator* _Right)
    {
        return _this;
    }

    public unsafe static void Deallocate(ObjectCastAllocator* _this, CObjectCast** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocates 4 bytes per pointer, computing _Count * 4 as a shift by 2.
    /// </summary>
    public unsafe static CObjectCast** Allocate(ObjectCastAllocator* _this, uint _Count)
    {
        return (CObjectCast**)@new(_Count << 2);
    }

    public unsafe static ObjectCastVector.const_iterator* ConstructIterator(ObjectCastVector.const_iterator* _this, CObjectCast** _Ptr)
    {
        *(CObjectCast***)_this = _Ptr;
        return _this;
    }

    public unsafe static uint MaxSize(ObjectCastAllocator* _this)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Gives the slot distance between two iterators as the byte difference shifted right by 2. The
    /// arithmetic shift keeps the sign, so an iterator 8 bytes before _Right gives -2.
    /// </summary>
    public unsafe static int Difference(ObjectCastVector.const_iterator* _this, ObjectCastVector.const_iterator* _Right)
    {
        return (*(int*)_this - *(int*)_Right) >> 2;
    }

    public unsafe static void DestroyRange(CObjectCast** _First, CObjectCast** _Last, ObjectCastAllocator* _Al)
    {
    }

    /// <summary>
    /// Supplies the scalar tag and forwards to the tagged UninitializedFillN.
    /// </summary>
    public unsafe static void UninitializedFillN(CObjectCast** _First, uint _Count, CObjectCast** _Val, ObjectCastAllocator* _Al)
    {
        _Scalar_ptr_iterator_tag tag = default;
        UninitializedFillN(_First, _Count, _Val, _Al, tag);
    }

    /// <summary>
    /// Copies [_First, _Last) into fresh slots at _Ptr through the tagged UninitializedMove,
    /// passing the list as allocator, and returns the end of what was written.
    /// </summary>
    public unsafe static CObjectCast** UninitializedMove(ObjectCastVector* _this, CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Ptr)
    {
        _Scalar_ptr_iterator_tag tag = default;
        return UninitializedMove(_First, _Last, _Ptr, (ObjectCastAllocator*)_this, tag);
    }

    /// <summary>
    /// Stores *_Val into each slot of [_First, _Last), copying it as a 32-bit value; an empty range
    /// writes nothing.
    /// </summary>
    public unsafe static void Fill(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (CObjectCast**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Supplies the scalar tag and forwards to the tagged MoveBackward.
    /// </summary>
    public unsafe static CObjectCast** MoveBackward(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest)
    {
        _Scalar_ptr_iterator_tag tag = default;
        return MoveBackward(_First, _Last, _Dest, tag);
    }

    /// <summary>
    /// Uses the same byte computation as the allocator's Allocate.
    /// </summary>
    public unsafe static CObjectCast** Allocate(uint _Count, CObjectCast** hint)
    {
        return (CObjectCast**)@new(_Count << 2);
    }

    /// <summary>
    /// Returns the default scalar tag whatever range is passed.
    /// </summary>
    public unsafe static _Scalar_ptr_iterator_tag PointerCategory(CObjectCast** _First, CObjectCast** _Last)
    {
        return default;
    }

    /// <summary>
    /// Copies the range forward with memmove, so overlapping source and destination are handled,
    /// and returns _Dest plus the bytes copied. The count is rounded down to whole 4-byte slots:
    /// ranges 10 bytes apart copy 8 bytes.
    /// </summary>
    public unsafe static CObjectCast** Move(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest, _Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CObjectCast**)((nint)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Plain pointer slots have nothing to destroy, the same as in the untagged overload.
    /// </summary>
    public unsafe static void DestroyRange(CObjectCast** _First, CObjectCast** _Last, ObjectCastAllocator* _Al, _Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive slots from _First. The outer test matters because a
    /// do-while would otherwise write one slot when _Count is 0.
    /// </summary>
    public unsafe static void UninitializedFillN(CObjectCast** _First, uint _Count, CObjectCast** _Val, ObjectCastAllocator* _Al, _Scalar_ptr_iterator_tag tag)
    {
        uint index;
        CObjectCast** current = _First;
        if (0u < _Count)
        {
            index = _Count;
            do
            {
                *(int*)current = *(int*)_Val;
                current = (CObjectCast**)((nint)current + 4);
                index--;
            }
            while (index > 0);
        }
    }

    public unsafe static CObjectCast** UninitializedMove(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest, ObjectCastAllocator* _Al)
    {
        _Scalar_ptr_iterator_tag tag = default;
        return UninitializedMove(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Places the copy so that it ends at _Dest: it starts byteCount before _Dest, and that start
    /// is returned. With 3 slots and _Dest at 2000, the copy covers 1988 up to 2000 and 1988 is
    /// returned. memmove allows source and destination to overlap.
    /// </summary>
    public unsafe static CObjectCast** MoveBackward(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest, _Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CObjectCast**)memmove((void*)((nint)_Dest - (int)byteCount), _First, byteCount);
    }

    /// <summary>
    /// Behaves like the tagged UninitializedFillN without a return value; the 0 check again keeps
    /// the do-while from writing a slot when the count is 0.
    /// </summary>
    public unsafe static void FillN(CObjectCast** _First, uint _Count, CObjectCast** _Val)
    {
        if (0 < _Count)
        {
            uint index = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (CObjectCast**)((nint)_First + 4);
                index--;
            }
            while (index > 0);
        }
    }

    /// <summary>
    /// Forward copy like Move. It returns the end of the written range, so calls can be chained.
    /// </summary>
    public unsafe static CObjectCast** UninitializedMove(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest, ObjectCastAllocator* _Al, _Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CObjectCast**)((nint)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    public unsafe static CGameVec2* GameVec2Construct(CGameVec2* _this, float _x, float _y)
    {
        *(float*)_this = _x;
        *(float*)((nint)_this + 4) = _y;
        return _this;
    }

    /// <summary>
    /// Adds the 3-vector pt to the x, y and z of _this and writes it to result, carrying w over
    /// unchanged. All parts of _this are read before result is written, so result may be _this.
    /// </summary>
    public unsafe static CGameVec4* GameVec4Add(CGameVec4* _this, CGameVec4* result, CGameVec3* pt)
    {
        float w = *(float*)((nint)_this + 12);
        // For example, _this (1, 2, 3, 9) plus pt (10, 20, 30) gives (11, 22, 33, 9).
        float z = *(float*)((nint)pt + 8) + *(float*)((nint)_this + 8);
        float y = *(float*)((nint)pt + 4) + *(float*)((nint)_this + 4);
        *(float*)result = *(float*)pt + *(float*)_this;
        *(float*)((nint)result + 4) = y;
        *(float*)((nint)result + 8) = z;
        *(float*)((nint)result + 12) = w;
        return result;
    }

    /// <summary>
    /// Subtracts pt from the x, y and z of _this into result, keeping w, with the same aliasing rule as
    /// GameVec4Add.
    /// </summary>
    public unsafe static CGameVec4* GameVec4Subtract(CGameVec4* _this, CGameVec4* result, CGameVec3* pt)
    {
        float w = *(float*)((nint)_this + 12);
        // For example, (5, 5, 5, 1) minus (1, 2, 3) gives (4, 3, 2, 1).
        float z = *(float*)((nint)_this + 8) - *(float*)((nint)pt + 8);
        float y = *(float*)((nint)_this + 4) - *(float*)((nint)pt + 4);
        *(float*)result = *(float*)_this - *(float*)pt;
        *(float*)((nint)result + 4) = y;
        *(float*)((nint)result + 8) = z;
        *(float*)((nint)result + 12) = w;
        return result;
    }

    /// <summary>
    /// Stores dwID in the 4-byte field at +8 of the base object.
    /// </summary>
    public unsafe static void ObjectBaseSetID(CObjectBase* _this, uint dwID)
    {
        *(int*)((nint)_this + 8) = (int)dwID;
    }

    /// <summary>
    /// Returns a pointer into the block object at +776, not a copy, so writes through it change the
    /// block.
    /// </summary>
    public unsafe static CGameVec3* ObjectBlockGetPosition(CObjectBlock* _this)
    {
        return (CGameVec3*)((nint)_this + 776);
    }

    /// <summary>
    /// Evaluates one coordinate of a cubic Bezier curve in nested form; expanded, it is (1-t)^3 P1
    /// + 3t(1-t)^2 P2 + 3t^2(1-t) P3 + t^3 P4. A t of 0 returns P1 and a t of 1 returns P4. With t
    /// 0.5 and points 0, 0, 1, 1, the result is 0.375 + 0.125 = 0.5.
    /// </summary>
    public static float Bezier(float fT, float fP1, float fP2, float fP3, float fP4)
    {
        float oneMinusT = 1f - fT;
        float tSquared = fT * fT;
        return ((oneMinusT * fP1 + fT * fP2 * 3f) * oneMinusT + tSquared * fP3 * 3f) * oneMinusT + tSquared * fT * fP4;
    }

    /// <summary>
    /// Frees up to four buffers kept in 4-byte slots at +40, +44, +48 and +52. Each non-null slot
    /// goes to delete_array and is then set to 0, so a second call finds nothing left to free.
    /// </summary>
    public unsafe static void ObjectShapeRelease(CObjectShape* _this)
    {
        CObjectShape* slot = (CObjectShape*)((nint)_this + 40);
        uint count = 4u;
        do
        {
            int handle = *(int*)slot;
            if (handle != 0)
            {
                delete_array((uint)handle);
                *(int*)slot = 0;
            }

            slot = (CObjectShape*)((nint)slot + 4);
            count--;
        }
        while (count > 0);
    }

    /// <summary>
    /// Reports success without drawing anything.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectShapeRender(CObjectShape* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
        return true;
    }

    public unsafe static void ObjectTaskDraw(CObjectTask* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
    }

    /// <summary>
    /// Reads the rectangle stored as four ints: x at +176, y at +180, width at +184 and height at
    /// +188.
    /// </summary>
    public unsafe static void ObjectTaskGetRect(CObjectTask* _this, int* iX, int* iY, int* iWidth, int* iHeight)
    {
        *iX = *(int*)((nint)_this + 176);
        *iY = *(int*)((nint)_this + 180);
        *iWidth = *(int*)((nint)_this + 184);
        *iHeight = *(int*)((nint)_this + 188);
    }

    /// <summary>
    /// Moves the task by rewriting x and y only; the width and height at +184 and +188 keep their
    /// values.
    /// </summary>
    public unsafe static void ObjectTaskSetPosition(CObjectTask* _this, int iX, int iY)
    {
        *(int*)((nint)_this + 176) = iX;
        *(int*)((nint)_this + 180) = iY;
    }

    /// <summary>
    /// Returns the int stored at +8 of the icon.
    /// </summary>
    public unsafe static int IconGetEventID(CIcon* _this)
    {
        return *(int*)((nint)_this + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectToolboxCreate(CObjectToolbox* _this, CResourceManager* pResourceManager)
    {
        // The base setup through ObjectBaseCreate only runs after the toolbox bar at +64 has set up
        // successfully.
        if (CreateBar((CBar*)((nint)_this + 64), pResourceManager, (CObjectBase*)_this, false, true))
        {
            return ObjectBaseCreate((CObjectBase*)_this, pResourceManager);
        }

        return false;
    }

    public unsafe static void ObjectToolboxDraw(CObjectToolbox* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
    }

    /// <summary>
    /// Reads the toolbox rectangle: x at +92, y at +96, width at +100 and height at +104.
    /// </summary>
    public unsafe static void ObjectToolboxGetRect(CObjectToolbox* _this, int* iX, int* iY, int* iWidth, int* iHeight)
    {
        *iX = *(int*)((nint)_this + 92);
        *iY = *(int*)((nint)_this + 96);
        *iWidth = *(int*)((nint)_this + 100);
        *iHeight = *(int*)((nint)_this + 104);
    }

    /// <summary>
    /// Writes only x and y, leaving the width and height at +100 and +104 as they were.
    /// </summary>
    public unsafe static void ObjectToolboxSetPosition(CObjectToolbox* _this, int iX, int iY)
    {
        *(int*)((nint)_this + 92) = iX;
        *(int*)((nint)_this + 96) = iY;
    }

    /// <summary>
    /// Sets up an icon list with the same three-field layout as the cast list: first at +4, end at
    /// +8 and storage end at +12, all 0 when empty.
    /// </summary>
    public unsafe static IconVector* IconVectorConstruct(IconVector* _this)
    {
        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
        return _this;
    }

    /// <summary>
    /// Frees the icon pointer array if there is one and zeroes the fields; the icons the slots
    /// point to are not freed here.
    /// </summary>
    public unsafe static void IconVectorDestroy(IconVector* _this)
    {
        uint first = (uint)(*(int*)((nint)_this + 4));
        if (first != 0u)
        {
            delete(first);
        }

        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
    }

    public unsafe static IconVector.iterator* IconIteratorConstruct(IconVector.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Reserves an icon list following the same rules as the cast list's Buy. Over 1073741823
    /// entries goes to IconVectorLengthError.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool IconVectorBuy(IconVector* _this, uint _Capacity)
    {
        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (1073741823u < _Capacity)
        {
            IconVectorLengthError(_this);
        }

        // With _Capacity 2 this allocates 8 bytes; first and end start at the block and the
        // storage end is 8 bytes later.
        uint byteCount = _Capacity * 4;
        int storage = @new(byteCount);
        *(int*)((nint)_this + 4) = storage;
        *(int*)((nint)_this + 8) = storage;
        *(int*)((nint)_this + 12) = (int)byteCount + storage;
        return true;
    }

    public unsafe static void IconVectorDestroyRange(IconVector* _this, CIcon** _First, CIcon** _Last)
    {
    }

    /// <summary>
    /// Follows the same steps as IconVectorDestroy.
    /// </summary>
    public unsafe static void IconVectorTidy(IconVector* _this)
    {
        uint first = (uint)(*(int*)((nint)_this + 4));
        if (first != 0u)
        {
            delete(first);
        }

        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
    }

    public unsafe static IconVectorVal* IconVectorValConstruct(IconVectorVal* _this, IconAllocator* _Al)
    {
        return _this;
    }

    public unsafe static IconAllocator* IconAllocatorConstruct(IconAllocator* _this)
    {
        return _this;
    }

    public unsafe static IconVector.const_iterator* IconConstIteratorConstruct(IconVector.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// This is the same limit IconVectorBuy checks.
    /// </summary>
    public unsafe static uint IconVectorMaxSize(IconVector* _this)
    {
        return 1073741823u;
    }

    public unsafe static IconAllocator* IconAllocatorConstruct(IconAllocator* _this, IconAllocator* _Right)
    {
        return _this;
    }

    public unsafe static void IconAllocatorDeallocate(IconAllocator* _this, CIcon** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocates 4 bytes per icon pointer.
    /// </summary>
    public unsafe static CIcon** IconAllocatorAllocate(IconAllocator* _this, uint _Count)
    {
        return (CIcon**)@new(_Count << 2);
    }

    public unsafe static uint IconAllocatorMaxSize(IconAllocator* _this)
    {
        return 1073741823u;
    }

    public unsafe static void IconDestroyRange(CIcon** _First, CIcon** _Last, IconAllocator* _Al)
    {
    }

    public unsafe static CIcon** IconAllocate(uint _Count, CIcon** hint)
    {
        return (CIcon**)@new(_Count << 2);
    }

    /// <summary>
    /// Returns the default scalar tag whatever range is passed.
    /// </summary>
    public unsafe static _Scalar_ptr_iterator_tag IconPtrCategory(CIcon** _First, CIcon** _Last)
    {
        return default;
    }

    /// <summary>
    /// Copies forward with memmove and returns the end of the copied slots, as Move does; 3 slots
    /// copied to a _Dest at 3000 return 3012.
    /// </summary>
    public unsafe static CIcon** IconCopyImpl(CIcon** _First, CIcon** _Last, CIcon** _Dest, _Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CIcon**)((nint)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    public unsafe static void IconDestroyRange(CIcon** _First, CIcon** _Last, IconAllocator* _Al, _Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Writes *_Val into _Count slots from _First; the outer check keeps a count of 0 from writing
    /// anything.
    /// </summary>
    public unsafe static void IconUninitializedFill(CIcon** _First, uint _Count, CIcon** _Val, IconAllocator* _Al, _Scalar_ptr_iterator_tag tag)
    {
        uint index;
        CIcon** current = _First;
        if (0u < _Count)
        {
            index = _Count;
            do
            {
                *(int*)current = *(int*)_Val;
                current = (CIcon**)((nint)current + 4);
                index--;
            }
            while (index > 0);
        }
    }

    /// <summary>
    /// Backward-placed copy like MoveBackward: the copy ends at _Dest and its start is returned.
    /// </summary>
    public unsafe static CIcon** IconCopyBackward(CIcon** _First, CIcon** _Last, CIcon** _Dest, _Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CIcon**)memmove((void*)((nint)_Dest - (int)byteCount), _First, byteCount);
    }

    /// <summary>
    /// Performs the same forward copy as IconCopyImpl, into slots that do not yet hold values.
    /// </summary>
    public unsafe static CIcon** IconUninitializedCopy(CIcon** _First, CIcon** _Last, CIcon** _Dest, IconAllocator* _Al, _Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CIcon**)((nint)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Renders an edit toolbox as a plain toolbox by casting the same pointer for
    /// ObjectToolboxRender, and returns that result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectToolboxEditRender(CObjectToolboxEdit* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
        return ObjectToolboxRender((CObjectToolbox*)_this, pGraphics, matWorld, matTotal, iIndex);
    }

    /// <summary>
    /// Sets all 16 floats (64 bytes) of the matrix to 0; the order of the writes has no effect.
    /// </summary>
    public unsafe static void GameMatrixZero(CGameMatrix* _this)
    {
        *(float*)((nint)_this + 28) = 0f;
        *(float*)((nint)_this + 24) = 0f;
        *(float*)((nint)_this + 20) = 0f;
        *(float*)((nint)_this + 16) = 0f;
        *(float*)((nint)_this + 12) = 0f;
        *(float*)((nint)_this + 8) = 0f;
        *(float*)((nint)_this + 4) = 0f;
        *(float*)_this = 0f;
        *(float*)((nint)_this + 60) = 0f;
        *(float*)((nint)_this + 56) = 0f;
        *(float*)((nint)_this + 52) = 0f;
        *(float*)((nint)_this + 48) = 0f;
        *(float*)((nint)_this + 44) = 0f;
        *(float*)((nint)_this + 40) = 0f;
        *(float*)((nint)_this + 36) = 0f;
        *(float*)((nint)_this + 32) = 0f;
    }

    /// <summary>
    /// Builds a perspective projection in the 4x4 float matrix, stored as rows of four floats. It
    /// returns false and leaves _this untouched when far and near are less than 0.01 apart, or when
    /// the sine of half the field of view is smaller than 0.01 in size, since the later divisions
    /// would then blow up.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool GameMatrixPerspective(CGameMatrix* _this, float fFOV, float fAspect, float fNearPlane, float fFarPlane)
    {
        float depth = fFarPlane - fNearPlane;
        if (Math.Abs(depth) < 0.01f)
        {
            return false;
        }

        float sinHalf = (float)sin((double)(fFOV / 2f));
        if (Math.Abs(sinHalf) < 0.01f)
        {
            return false;
        }

        // Both xScale and yScale come from cot(fFOV/2), and xScale is also multiplied by fAspect.
        float halfFOV = fFOV * 0.5f;
        float cosHalf = (float)cos((double)halfFOV);
        float xScale = cosHalf / (float)sin((double)halfFOV) * fAspect;
        float yScale = cosHalf / (float)sin((double)halfFOV);
        // zScale is far / (far - near); with near 1 and far 101 it is 1.01, and +56 later receives
        // -1.01.
        float zScale = fFarPlane / depth;
        // Zeroing first leaves every entry not written below at 0, including any values from
        // earlier use.
        GameMatrixZero(_this);
        *(float*)_this = xScale;
        *(float*)((nint)_this + 20) = yScale;
        *(float*)((nint)_this + 40) = zScale;
        *(float*)((nint)_this + 44) = 1f;
        *(float*)((nint)_this + 56) = 0f - zScale * fNearPlane;
        return true;
    }

    /// <summary>
    /// Returns the float stored at +24 of the base object.
    /// </summary>
    public unsafe static float azb(CObjectBase* _this)
    {
        return *(float*)((nint)_this + 24);
    }

    /// <summary>
    /// Reads the view rectangle: x at +68, y at +72, the width at +76 reported plus 1, and the
    /// height at +80. A stored width of 99 comes back as 100.
    /// </summary>
    public unsafe static void ObjectViewGetRect(CObjectView* _this, int* iX, int* iY, int* iWidth, int* iHeight)
    {
        *iX = *(int*)((nint)_this + 68);
        *iY = *(int*)((nint)_this + 72);
        *iWidth = *(int*)((nint)_this + 76) + 1;
        *iHeight = *(int*)((nint)_this + 80);
    }

    /// <summary>
    /// Writes x and y at +68 and +72, the same fields ObjectViewCreate sets.
    /// </summary>
    public unsafe static void ObjectViewSetPosition(CObjectView* _this, int iX, int iY)
    {
        *(int*)((nint)_this + 68) = iX;
        *(int*)((nint)_this + 72) = iY;
    }

    /// <summary>
    /// Stores the view pointer at +44 of the cast, the slot ObjectViewCreate also fills; the view's
    /// own link at +64 is not changed here.
    /// </summary>
    public unsafe static void ObjectCastSetView(CObjectCast* _this, CObjectView* pView)
    {
        *(int*)((nint)_this + 44) = (int)pView;
    }

    /// <summary>
    /// Binds the view and the cast to each other. The view keeps pCast at +64 and the cast keeps
    /// the view at +44, the same slot ObjectCastSetView writes. The link and position are only set
    /// once the bar at +40 has been set up with CreateBar.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectViewCreate(CObjectView* _this, CResourceManager* pResourceManager, CObjectCast* pCast, int iX, int iY)
    {
        // If CreateBar fails, the function returns with nothing on the view or cast changed.
        if (!CreateBar((CBar*)((nint)_this + 40), pResourceManager, (CObjectBase*)_this, true, true))
        {
            return false;
        }

        *(int*)((nint)_this + 64) = (int)pCast;
        *(int*)((nint)_this + 68) = iX;
        *(int*)((nint)_this + 72) = iY;
        *(int*)((nint)pCast + 44) = (int)_this;
        // ObjectBaseCreate runs last, so if it fails, the links and position written above stay in
        // place.
        return ObjectBaseCreate((CObjectBase*)_this, pResourceManager);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool azo(CBar* _this)
    {
        // Any nonzero byte at +22 of the bar reads as true.
        return *(sbyte*)((nint)_this + 22) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool azp(CObjectView* _this)
    {
        // Any nonzero byte at +62 of the view reads as true.
        return *(sbyte*)((nint)_this + 62) != 0;
    }

    /// <summary>
    /// Only stores pResourceManager at +24 and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectViewManagerCreate(CObjectViewManager* _this, CResourceManager* pResourceManager)
    {
        *(int*)((nint)_this + 24) = (int)pResourceManager;
        return true;
    }

    /// <summary>
    /// Same size rule as the cast list's Size, for the view list: (end - first) / 4, and 0 when
    /// unallocated.
    /// </summary>
    public unsafe static uint Size(ObjectViewVector* _this)
    {
        if (*(int*)((nint)_this + 4) != 0)
        {
            return (uint)((*(int*)((nint)_this + 8) - *(int*)((nint)_this + 4)) >> 2);
        }

        return 0u;
    }

    /// <summary>
    /// Leaves the view list empty with no storage, so Size and Capacity report 0.
    /// </summary>
    public unsafe static ObjectViewVector* ConstructVector(ObjectViewVector* _this)
    {
        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
        return _this;
    }

    /// <summary>
    /// Frees the view pointer array if there is one and zeroes all three fields; the views
    /// themselves are not freed here.
    /// </summary>
    public unsafe static void Destroy(ObjectViewVector* _this)
    {
        uint first = (uint)(*(int*)((nint)_this + 4));
        if (first != 0u)
        {
            delete(first);
        }

        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
    }

    /// <summary>
    /// Copies the first-slot field into result; the iterator is just that raw slot pointer.
    /// </summary>
    public unsafe static ObjectViewVector.iterator* Begin(ObjectViewVector* _this, ObjectViewVector.iterator* result)
    {
        *(int*)result = *(int*)((nint)_this + 4);
        return result;
    }

    public unsafe static ObjectViewVector.iterator* ConstructIterator(ObjectViewVector.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Returns the slot address, through which the stored view pointer is read or replaced.
    /// </summary>
    public unsafe static CObjectView** Dereference(ObjectViewVector.iterator* _this)
    {
        return *(CObjectView***)_this;
    }

    /// <summary>
    /// Capacity of the view list, computed as in the cast list's Capacity.
    /// </summary>
    public unsafe static uint Capacity(ObjectViewVector* _this)
    {
        if (*(int*)((nint)_this + 4) != 0)
        {
            return (uint)((*(int*)((nint)_this + 12) - *(int*)((nint)_this + 4)) >> 2);
        }

        return 0u;
    }

    /// <summary>
    /// End points one past the last used slot at +8.
    /// </summary>
    public unsafe static ObjectViewVector.iterator* End(ObjectViewVector* _this, ObjectViewVector.iterator* result)
    {
        *(int*)result = *(int*)((nint)_this + 8);
        return result;
    }

    /// <summary>
    /// Reserves a view list following the same rules as the cast list's Buy. A capacity of 0
    /// returns false with null pointers, and over 1073741823 entries goes to ThrowLengthError.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool Buy(ObjectViewVector* _this, uint _Capacity)
    {
        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (1073741823u < _Capacity)
        {
            ThrowLengthError(_this);
        }

        uint byteCount = _Capacity * 4;
        int storage = @new(byteCount);
        *(int*)((nint)_this + 4) = storage;
        *(int*)((nint)_this + 8) = storage;
        *(int*)((nint)_this + 12) = (int)byteCount + storage;
        return true;
    }

    /// <summary>
    /// View slots hold plain pointers, so there is nothing to destroy.
    /// </summary>
    public unsafe static void DestroyElements(ObjectViewVector* _this, CObjectView** _First, CObjectView** _Last)
    {
    }

    /// <summary>
    /// Follows the same steps as Destroy for the view list.
    /// </summary>
    public unsafe static void Tidy(ObjectViewVector* _this)
    {
        uint first = (uint)(*(int*)((nint)_this + 4));
        if (first != 0u)
        {
            delete(first);
        }

        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
    }

    /// <summary>
    /// Fills _Count slots with *_Val and returns the slot past them; _Count 2 returns _Ptr plus 8
    /// bytes.
    /// </summary>
    public unsafe static CObjectView** UninitializedFill(ObjectViewVector* _this, CObjectView** _Ptr, uint _Count, CObjectView** _Val)
    {
        _Scalar_ptr_iterator_tag tag = default;
        UninitializedFillN(_Ptr, _Count, _Val, (ObjectViewAllocator*)_this, tag);
        return (CObjectView**)((int)(_Count * 4) + (nint)_Ptr);
    }

    public unsafe static ObjectViewVectorVal* ConstructVectorVal(ObjectViewVectorVal* _this, ObjectViewAllocator* _Al)
    {
        return _this;
    }

    public unsafe static ObjectViewAllocator* ConstructAllocator(ObjectViewAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// Points the iterator at slot _Ptr.
    /// </summary>
    public unsafe static ObjectViewVector.iterator* ConstructIterator(ObjectViewVector.iterator* _this, CObjectView** _Ptr)
    {
        *(CObjectView***)_this = _Ptr;
        return _this;
    }

    /// <summary>
    /// Moves the iterator by _Off slots; an _Off of 3 adds 12 bytes.
    /// </summary>
    public unsafe static ObjectViewVector.iterator* Advance(ObjectViewVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        return _this;
    }

    public unsafe static ObjectViewVector.const_iterator* ConstructIterator(ObjectViewVector.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public unsafe static CObjectView** Dereference(ObjectViewVector.const_iterator* _this)
    {
        return *(CObjectView***)_this;
    }

    /// <summary>
    /// This is the same limit the view list's Buy checks.
    /// </summary>
    public unsafe static uint MaxSize(ObjectViewVector* _this)
    {
        return 1073741823u;
    }

    public unsafe static ObjectViewAllocator* ConstructAllocator(ObjectViewAllocator* _this, ObjectViewAllocator* _Right)
    {
        return _this;
    }

    public unsafe static void Deallocate(ObjectViewAllocator* _this, CObjectView** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocates 4 bytes per view pointer.
    /// </summary>
    public unsafe static CObjectView** Allocate(ObjectViewAllocator* _this, uint _Count)
    {
        return (CObjectView**)@new(_Count << 2);
    }

    public unsafe static ObjectViewVector.const_iterator* ConstructIterator(ObjectViewVector.const_iterator* _this, CObjectView** _Ptr)
    {
        *(CObjectView***)_this = _Ptr;
        return _this;
    }

    public unsafe static uint MaxSize(ObjectViewAllocator* _this)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Gives the slot distance between iterators: 12 bytes apart gives 3, and the arithmetic shift
    /// keeps a negative distance negative.
    /// </summary>
    public unsafe static int Difference(ObjectViewVector.const_iterator* _this, ObjectViewVector.const_iterator* _Right)
    {
        return (*(int*)_this - *(int*)_Right) >> 2;
    }

    /// <summary>
    /// Plain pointer slots have nothing to destroy.
    /// </summary>
    public unsafe static void DestroyRange(CObjectView** _First, CObjectView** _Last, ObjectViewAllocator* _Al)
    {
    }

    /// <summary>
    /// Supplies the scalar tag and forwards to the tagged UninitializedFillN.
    /// </summary>
    public unsafe static void UninitializedFillN(CObjectView** _First, uint _Count, CObjectView** _Val, ObjectViewAllocator* _Al)
    {
        _Scalar_ptr_iterator_tag tag = default;
        UninitializedFillN(_First, _Count, _Val, _Al, tag);
    }

    /// <summary>
    /// Copies [_First, _Last) to _Ptr through the tagged UninitializedMove, passing the list as
    /// allocator, and returns the end of the written slots.
    /// </summary>
    public unsafe static CObjectView** UninitializedMove(ObjectViewVector* _this, CObjectView** _First, CObjectView** _Last, CObjectView** _Ptr)
    {
        _Scalar_ptr_iterator_tag tag = default;
        return UninitializedMove(_First, _Last, _Ptr, (ObjectViewAllocator*)_this, tag);
    }
}
