using System;
using System.Runtime.InteropServices;
using std;

internal partial class Module
{
    /// <summary>
    /// Advances the animation frame of the object by one step on every second call. When bLoop is
    /// set and the state at +48 differs from the one last seen at +52, the frame and the sub-step
    /// counter restart from zero first, so a new state always begins at frame 0.
    /// </summary>
    public unsafe static void ObjectCastAdvanceFrame(CObjectCast* b, int iFrameMax, [MarshalAs(UnmanagedType.U1)] bool bLoop)
    {
        if (bLoop && *(int*)((nint)b + 48) != *(int*)((nint)b + 52))
        {
            *(int*)((nint)b + 56) = 0;
            *(int*)((nint)b + 60) = 0;
        }

        *(int*)((nint)b + 52) = *(int*)((nint)b + 48);
        // The counter at +60 alternates between 0 and 1. The frame only moves on the call that
        // finds 1, so frames advance at half the call rate.
        int num = *(int*)((nint)b + 60);
        if (num == 1)
        {
            *(int*)((nint)b + 56) = *(int*)((nint)b + 56) + 1;
            // At the end, a looping animation wraps to frame 0. A non-looping one holds at
            // iFrameMax, one past the last index, so the caller can tell it has finished.
            if (*(int*)((nint)b + 56) >= iFrameMax)
            {
                *(int*)((nint)b + 56) = (bLoop ? 0 : iFrameMax);
            }

            *(int*)((nint)b + 60) = 0;
        }
        else
        {
            *(int*)((nint)b + 60) = num + 1;
        }
    }

    /// <summary>
    /// Draws a filled black circle of radius 6 centred on the object's projected x,y at +180/+184.
    /// For example, a point at (100, 50) gives the box (94, 44)-(106, 56).
    /// </summary>
    public unsafe static void ObjectCastDrawGDI(CObjectCast* b, HDC__* hDC, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
        int num;
        int num2;
        HBRUSH__* hbr = CreateSolidBrush(0u);
        HBRUSH__* ptr = (HBRUSH__*)SelectObject(hDC, (void*)hbr);
        num2 = (int)(double)(*(float*)((nint)b + 184));
        num = (int)(double)(*(float*)((nint)b + 180));
        Ellipse(hDC, num - 6, num2 - 6, num + 6, num2 + 6);
        // The previous brush must be selected back before the new one is deleted. GDI does not
        // free a brush while it is still selected into a DC.
        SelectObject(hDC, (void*)ptr);
        DeleteObject((void*)hbr);
    }

    /// <summary>
    /// Records the current kind at +68, then hands drawing to the routine for that kind. Kind 4 and
    /// any value outside 0..10 draw nothing.
    /// </summary>
    public unsafe static void ObjectCastDraw(CObjectCast* b, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal)
    {
        int num = *(int*)((nint)b + 64);
        *(int*)((nint)b + 68) = num;
        switch (num)
        {
            case 0:
                ObjectCastDrawKind0(b, pGraphics, matWorld, matTotal);
                break;
            case 1:
            case 2:
                ObjectCastDrawKind1And2(b, pGraphics, matWorld, matTotal);
                break;
            case 3:
                ObjectCastDrawKind3(b, pGraphics, matWorld, matTotal);
                break;
            case 4:
                break;
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
                ObjectCastDrawKind5To10(b, pGraphics, matWorld, matTotal);
                break;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ata(CObjectCast* b)
    {
        return *(sbyte*)((nint)b + 164) != 0;
    }

    /// <summary>
    /// Returns a pointer into the object, not a copy. Writes through it move the drawn position
    /// that ObjectCastDrawGDI reads.
    /// </summary>
    public unsafe static CGameVec3* ObjectCastGetProjectedPosition(CObjectCast* b)
    {
        return (CGameVec3*)((nint)b + 180);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectCastManagerCreate(CObjectCastManager* b, CResourceManager* pResourceManager)
    {
        *(int*)((nint)b + 24) = (int)pResourceManager;
        return true;
    }

    /// <summary>
    /// Element count of the pointer list is (end - first) / 4, since each entry is a 4-byte
    /// pointer. An unallocated list, with first == 0, reports 0.
    /// </summary>
    public unsafe static uint Size(ObjectCastVector* b)
    {
        if (*(int*)((nint)b + 4) != 0)
        {
            return (uint)((*(int*)((nint)b + 8) - *(int*)((nint)b + 4)) >> 2);
        }

        return 0u;
    }

    public unsafe static ObjectCastVector* ConstructVector(ObjectCastVector* b)
    {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        return b;
    }

    /// <summary>
    /// Frees the storage if any exists and resets all three pointers to null. This leaves the list
    /// empty and unallocated, so it can be freed again or reserved anew.
    /// </summary>
    public unsafe static void Destroy(ObjectCastVector* b)
    {
        uint num = (uint)(*(int*)((nint)b + 4));
        if (num != 0u)
        {
            delete(num);
        }

        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    public unsafe static ObjectCastVector.iterator* Begin(ObjectCastVector* b, ObjectCastVector.iterator* f)
    {
        *(int*)f = *(int*)((nint)b + 4);
        return f;
    }

    public unsafe static ObjectCastVector.iterator* ConstructIterator(ObjectCastVector.iterator* b)
    {
        *(int*)b = 0;
        return b;
    }

    public unsafe static CObjectCast** Dereference(ObjectCastVector.iterator* b)
    {
        return *(CObjectCast***)b;
    }

    /// <summary>
    /// Capacity is (storage end - first) / 4. For example, 40 reserved bytes give 10.
    /// </summary>
    public unsafe static uint Capacity(ObjectCastVector* b)
    {
        if (*(int*)((nint)b + 4) != 0)
        {
            return (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) >> 2);
        }

        return 0u;
    }

    public unsafe static ObjectCastVector.iterator* End(ObjectCastVector* b, ObjectCastVector.iterator* f)
    {
        *(int*)f = *(int*)((nint)b + 8);
        return f;
    }

    /// <summary>
    /// Reserves room for _Capacity pointers and leaves the list empty, with end == first. A
    /// capacity of 0 returns false and leaves all three pointers null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool Buy(ObjectCastVector* b, uint _Capacity)
    {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        // 1073741823 is the largest count whose byte size, count * 4, still fits in 32 bits.
        // Larger requests go to ThrowLengthError.
        if (1073741823u < _Capacity)
        {
            ThrowLengthError(b);
        }

        // For example, _Capacity 10 allocates 40 bytes at p, giving first = end = p and storage
        // end = p + 40.
        uint num = _Capacity * 4;
        int num2 = @new(num);
        *(int*)((nint)b + 4) = num2;
        *(int*)((nint)b + 8) = num2;
        *(int*)((nint)b + 12) = (int)num + num2;
        return true;
    }

    public unsafe static void DestroyElements(ObjectCastVector* b, CObjectCast** _First, CObjectCast** _Last)
    {
    }

    public unsafe static void Tidy(ObjectCastVector* b)
    {
        uint num = (uint)(*(int*)((nint)b + 4));
        if (num != 0u)
        {
            delete(num);
        }

        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    /// <summary>
    /// Fills _Count slots starting at _Ptr with *_Val. Returns the slot just past the last one
    /// written.
    /// </summary>
    public unsafe static CObjectCast** UninitializedFill(ObjectCastVector* b, CObjectCast** _Ptr, uint _Count, CObjectCast** _Val)
    {
        _Scalar_ptr_iterator_tag tag = default;
        UninitializedFillN(_Ptr, _Count, _Val, (ObjectCastAllocator*)b, tag);
        return (CObjectCast**)((int)(_Count * 4) + (nint)_Ptr);
    }

    public unsafe static ObjectCastVectorVal* ConstructVectorVal(ObjectCastVectorVal* b, ObjectCastAllocator* _Al)
    {
        return b;
    }

    public unsafe static ObjectCastAllocator* ConstructAllocator(ObjectCastAllocator* b)
    {
        return b;
    }

    public unsafe static ObjectCastVector.iterator* ConstructIterator(ObjectCastVector.iterator* b, CObjectCast** _Ptr)
    {
        *(CObjectCast***)b = _Ptr;
        return b;
    }

    /// <summary>
    /// Moves the iterator by _Off elements, which is _Off * 4 bytes. A negative _Off moves it
    /// backwards.
    /// </summary>
    public unsafe static ObjectCastVector.iterator* Advance(ObjectCastVector.iterator* b, int _Off)
    {
        *(int*)b = *(int*)b + (_Off << 2);
        return b;
    }

    public unsafe static ObjectCastVector.const_iterator* ConstructIterator(ObjectCastVector.const_iterator* b)
    {
        *(int*)b = 0;
        return b;
    }

    public unsafe static CObjectCast** Dereference(ObjectCastVector.const_iterator* b)
    {
        return *(CObjectCast***)b;
    }

    public unsafe static uint MaxSize(ObjectCastVector* b)
    {
        return 1073741823u;
    }

    public unsafe static ObjectCastAllocator* ConstructAllocator(ObjectCastAllocator* b, ObjectCastAllocator* __unnamed000)
    {
        return b;
    }

    public unsafe static void Deallocate(ObjectCastAllocator* b, CObjectCast** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    public unsafe static CObjectCast** Allocate(ObjectCastAllocator* b, uint _Count)
    {
        return (CObjectCast**)@new(_Count << 2);
    }

    public unsafe static ObjectCastVector.const_iterator* ConstructIterator(ObjectCastVector.const_iterator* b, CObjectCast** _Ptr)
    {
        *(CObjectCast***)b = _Ptr;
        return b;
    }

    public unsafe static uint MaxSize(ObjectCastAllocator* b)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Gives the distance between two iterators in elements, not bytes.
    /// </summary>
    public unsafe static int Difference(ObjectCastVector.const_iterator* b, ObjectCastVector.const_iterator* _Right)
    {
        return (*(int*)b - *(int*)_Right) >> 2;
    }

    public unsafe static void DestroyRange(CObjectCast** _First, CObjectCast** _Last, ObjectCastAllocator* _Al)
    {
    }

    public unsafe static void UninitializedFillN(CObjectCast** _First, uint _Count, CObjectCast** _Val, ObjectCastAllocator* _Al)
    {
        _Scalar_ptr_iterator_tag tag = default;
        UninitializedFillN(_First, _Count, _Val, _Al, tag);
    }

    public unsafe static CObjectCast** UninitializedMove(ObjectCastVector* b, CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Ptr)
    {
        _Scalar_ptr_iterator_tag tag = default;
        return UninitializedMove(_First, _Last, _Ptr, (ObjectCastAllocator*)b, tag);
    }

    /// <summary>
    /// Stores *_Val into every slot of [_First, _Last). An empty range writes nothing.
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

    public unsafe static CObjectCast** MoveBackward(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest)
    {
        _Scalar_ptr_iterator_tag tag = default;
        return MoveBackward(_First, _Last, _Dest, tag);
    }

    public unsafe static CObjectCast** Allocate(uint _Count, CObjectCast** __unnamed001)
    {
        return (CObjectCast**)@new(_Count << 2);
    }

    public unsafe static _Scalar_ptr_iterator_tag PointerCategory(CObjectCast** __unnamed000, CObjectCast** __unnamed001)
    {
        _Scalar_ptr_iterator_tag result = default;
        return result;
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest and returns _Dest plus the byte count. memmove keeps this
    /// correct when the ranges overlap.
    /// </summary>
    public unsafe static CObjectCast** Move(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        uint num = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CObjectCast**)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    public unsafe static void DestroyRange(CObjectCast** _First, CObjectCast** _Last, ObjectCastAllocator* _Al, _Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    public unsafe static void UninitializedFillN(CObjectCast** _First, uint _Count, CObjectCast** _Val, ObjectCastAllocator* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num;
        CObjectCast** ptr = _First;
        if (0u < _Count)
        {
            num = _Count;
            do
            {
                *(int*)ptr = *(int*)_Val;
                ptr = (CObjectCast**)((nint)ptr + 4);
                num--;
            }
            while (num > 0);
        }
    }

    public unsafe static CObjectCast** UninitializedMove(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest, ObjectCastAllocator* _Al)
    {
        _Scalar_ptr_iterator_tag tag = default;
        return UninitializedMove(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Copies [_First, _Last) so that the copy ends at _Dest, and returns the start of the copy.
    /// For example, 3 entries with _Dest = q are written to q-12 .. q.
    /// </summary>
    public unsafe static CObjectCast** MoveBackward(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        uint num = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CObjectCast**)memmove((void*)((nint)_Dest - (int)num), (void*)_First, num);
    }

    public unsafe static void FillN(CObjectCast** _First, uint _Count, CObjectCast** _Val)
    {
        if (0 < _Count)
        {
            uint num = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (CObjectCast**)((nint)_First + 4);
                num--;
            }
            while (num > 0);
        }
    }

    /// <summary>
    /// Forward copy like Move. It returns the end of the written range, so calls can be chained.
    /// </summary>
    public unsafe static CObjectCast** UninitializedMove(CObjectCast** _First, CObjectCast** _Last, CObjectCast** _Dest, ObjectCastAllocator* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CObjectCast**)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    public unsafe static CGameVec2* GameVec2Construct(CGameVec2* b, float _x, float _y)
    {
        *(float*)b = _x;
        *(float*)((nint)b + 4) = _y;
        return b;
    }

    /// <summary>
    /// Adds the 3-vector q to the x, y and z of b and writes the result to f, carrying w over
    /// unchanged. All parts of b are read before f is written, so f may be the same as b.
    /// </summary>
    public unsafe static CGameVec4* GameVec4Add(CGameVec4* b, CGameVec4* f, CGameVec3* q)
    {
        float num = *(float*)((nint)b + 12);
        float num2 = *(float*)((nint)q + 8) + *(float*)((nint)b + 8);
        float num3 = *(float*)((nint)q + 4) + *(float*)((nint)b + 4);
        *(float*)f = *(float*)q + *(float*)b;
        *(float*)((nint)f + 4) = num3;
        *(float*)((nint)f + 8) = num2;
        *(float*)((nint)f + 12) = num;
        return f;
    }

    /// <summary>
    /// Subtracts q from the x, y and z of b into f, keeping w, with the same aliasing rule as
    /// GameVec4Add.
    /// </summary>
    public unsafe static CGameVec4* GameVec4Subtract(CGameVec4* b, CGameVec4* f, CGameVec3* q)
    {
        float num = *(float*)((nint)b + 12);
        float num2 = *(float*)((nint)b + 8) - *(float*)((nint)q + 8);
        float num3 = *(float*)((nint)b + 4) - *(float*)((nint)q + 4);
        *(float*)f = *(float*)b - *(float*)q;
        *(float*)((nint)f + 4) = num3;
        *(float*)((nint)f + 8) = num2;
        *(float*)((nint)f + 12) = num;
        return f;
    }

    public unsafe static void ObjectBaseSetID(CObjectBase* b, uint dwID)
    {
        *(int*)((nint)b + 8) = (int)dwID;
    }

    public unsafe static CGameVec3* ObjectBlockGetPosition(CObjectBlock* b)
    {
        return (CGameVec3*)((nint)b + 776);
    }

    /// <summary>
    /// Evaluates a cubic Bezier at fT. The nesting expands to (1-t)^3*P1 + 3t(1-t)^2*P2 +
    /// 3t^2(1-t)*P3 + t^3*P4. At t = 0.5 the weights are 0.125, 0.375, 0.375 and 0.125. t = 0 gives
    /// P1 and t = 1 gives P4.
    /// </summary>
    public static float Bezier(float fT, float fP1, float fP2, float fP3, float fP4)
    {
        float num = 1f - fT;
        float num2 = fT * fT;
        return ((num * fP1 + fT * fP2 * 3f) * num + num2 * fP3 * 3f) * num + num2 * fT * fP4;
    }

    /// <summary>
    /// Releases the four handle slots from +40 to +52 and zeroes each one. A second call then skips
    /// them, so nothing is released twice.
    /// </summary>
    public unsafe static void ObjectShapeRelease(CObjectShape* b)
    {
        CObjectShape* ptr = (CObjectShape*)((nint)b + 40);
        uint num = 4u;
        do
        {
            int num2 = *(int*)ptr;
            if (num2 != 0)
            {
                delete_array((uint)num2);
                *(int*)ptr = 0;
            }

            ptr = (CObjectShape*)((nint)ptr + 4);
            num--;
        }
        while (num > 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectShapeRender(CObjectShape* b, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
        return true;
    }

    public unsafe static void ObjectTaskDraw(CObjectTask* b, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
    }

    public unsafe static void ObjectTaskGetRect(CObjectTask* b, int* iX, int* iY, int* iWidth, int* iHeight)
    {
        *iX = *(int*)((nint)b + 176);
        *iY = *(int*)((nint)b + 180);
        *iWidth = *(int*)((nint)b + 184);
        *iHeight = *(int*)((nint)b + 188);
    }

    public unsafe static void ObjectTaskSetPosition(CObjectTask* b, int iX, int iY)
    {
        *(int*)((nint)b + 176) = iX;
        *(int*)((nint)b + 180) = iY;
    }

    public unsafe static int IconGetEventID(CIcon* b)
    {
        return *(int*)((nint)b + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectToolboxCreate(CObjectToolbox* b, CResourceManager* pResourceManager)
    {
        // The base setup through ObjectBaseCreate only runs after the toolbox bar at +64 has set up
        // successfully.
        if (CreateBar((CBar*)((nint)b + 64), pResourceManager, (CObjectBase*)b, false, true))
        {
            return ObjectBaseCreate((CObjectBase*)b, pResourceManager);
        }

        return false;
    }

    public unsafe static void ObjectToolboxDraw(CObjectToolbox* b, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
    }

    public unsafe static void ObjectToolboxGetRect(CObjectToolbox* b, int* iX, int* iY, int* iWidth, int* iHeight)
    {
        *iX = *(int*)((nint)b + 92);
        *iY = *(int*)((nint)b + 96);
        *iWidth = *(int*)((nint)b + 100);
        *iHeight = *(int*)((nint)b + 104);
    }

    public unsafe static void ObjectToolboxSetPosition(CObjectToolbox* b, int iX, int iY)
    {
        *(int*)((nint)b + 92) = iX;
        *(int*)((nint)b + 96) = iY;
    }

    public unsafe static IconVector* IconVectorConstruct(IconVector* b)
    {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        return b;
    }

    public unsafe static void IconVectorDestroy(IconVector* b)
    {
        uint num = (uint)(*(int*)((nint)b + 4));
        if (num != 0u)
        {
            delete(num);
        }

        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    public unsafe static IconVector.iterator* IconIteratorConstruct(IconVector.iterator* b)
    {
        *(int*)b = 0;
        return b;
    }

    /// <summary>
    /// Reserves an icon list following the same rules as the cast list's Buy. Over 1073741823
    /// entries goes to IconVectorLengthError.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool IconVectorBuy(IconVector* b, uint _Capacity)
    {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (1073741823u < _Capacity)
        {
            IconVectorLengthError(b);
        }

        uint num = _Capacity * 4;
        int num2 = @new(num);
        *(int*)((nint)b + 4) = num2;
        *(int*)((nint)b + 8) = num2;
        *(int*)((nint)b + 12) = (int)num + num2;
        return true;
    }

    public unsafe static void IconVectorDestroyRange(IconVector* b, CIcon** _First, CIcon** _Last)
    {
    }

    public unsafe static void IconVectorTidy(IconVector* b)
    {
        uint num = (uint)(*(int*)((nint)b + 4));
        if (num != 0u)
        {
            delete(num);
        }

        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    public unsafe static IconVectorVal* IconVectorValConstruct(IconVectorVal* b, IconAllocator* _Al)
    {
        return b;
    }

    public unsafe static IconAllocator* IconAllocatorConstruct(IconAllocator* b)
    {
        return b;
    }

    public unsafe static IconVector.const_iterator* IconConstIteratorConstruct(IconVector.const_iterator* b)
    {
        *(int*)b = 0;
        return b;
    }

    public unsafe static uint IconVectorMaxSize(IconVector* b)
    {
        return 1073741823u;
    }

    public unsafe static IconAllocator* IconAllocatorConstruct(IconAllocator* b, IconAllocator* __unnamed000)
    {
        return b;
    }

    public unsafe static void IconAllocatorDeallocate(IconAllocator* b, CIcon** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    public unsafe static CIcon** IconAllocatorAllocate(IconAllocator* b, uint _Count)
    {
        return (CIcon**)@new(_Count << 2);
    }

    public unsafe static uint IconAllocatorMaxSize(IconAllocator* b)
    {
        return 1073741823u;
    }

    public unsafe static void IconDestroyRange(CIcon** _First, CIcon** _Last, IconAllocator* _Al)
    {
    }

    public unsafe static CIcon** IconAllocate(uint _Count, CIcon** __unnamed001)
    {
        return (CIcon**)@new(_Count << 2);
    }

    public unsafe static _Scalar_ptr_iterator_tag IconPtrCategory(CIcon** __unnamed000, CIcon** __unnamed001)
    {
        _Scalar_ptr_iterator_tag result = default;
        return result;
    }

    public unsafe static CIcon** IconCopyImpl(CIcon** _First, CIcon** _Last, CIcon** _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        uint num = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CIcon**)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    public unsafe static void IconDestroyRange(CIcon** _First, CIcon** _Last, IconAllocator* _Al, _Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    public unsafe static void IconUninitializedFill(CIcon** _First, uint _Count, CIcon** _Val, IconAllocator* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num;
        CIcon** ptr = _First;
        if (0u < _Count)
        {
            num = _Count;
            do
            {
                *(int*)ptr = *(int*)_Val;
                ptr = (CIcon**)((nint)ptr + 4);
                num--;
            }
            while (num > 0);
        }
    }

    /// <summary>
    /// Backward-placed copy like MoveBackward: the copy ends at _Dest and its start is returned.
    /// </summary>
    public unsafe static CIcon** IconCopyBackward(CIcon** _First, CIcon** _Last, CIcon** _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        uint num = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CIcon**)memmove((void*)((nint)_Dest - (int)num), (void*)_First, num);
    }

    public unsafe static CIcon** IconUninitializedCopy(CIcon** _First, CIcon** _Last, CIcon** _Dest, IconAllocator* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (CIcon**)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectToolboxEditRender(CObjectToolboxEdit* b, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
        return ObjectToolboxRender((CObjectToolbox*)b, pGraphics, matWorld, matTotal, iIndex);
    }

    /// <summary>
    /// Sets all sixteen floats of the 4x4 matrix to zero.
    /// </summary>
    public unsafe static void GameMatrixZero(CGameMatrix* b)
    {
        *(float*)((nint)b + 28) = 0f;
        *(float*)((nint)b + 24) = 0f;
        *(float*)((nint)b + 20) = 0f;
        *(float*)((nint)b + 16) = 0f;
        *(float*)((nint)b + 12) = 0f;
        *(float*)((nint)b + 8) = 0f;
        *(float*)((nint)b + 4) = 0f;
        *(float*)b = 0f;
        *(float*)((nint)b + 60) = 0f;
        *(float*)((nint)b + 56) = 0f;
        *(float*)((nint)b + 52) = 0f;
        *(float*)((nint)b + 48) = 0f;
        *(float*)((nint)b + 44) = 0f;
        *(float*)((nint)b + 40) = 0f;
        *(float*)((nint)b + 36) = 0f;
        *(float*)((nint)b + 32) = 0f;
    }

    /// <summary>
    /// Builds a perspective matrix in row-major order with a 4-byte float per element. [0][0] =
    /// cot(fov/2) * aspect, [1][1] = cot(fov/2), [2][2] = far / (far - near), [2][3] = 1 and [3][2]
    /// = -near * far / (far - near). For example, fov = pi/2, near 1 and far 101 give 1*aspect, 1,
    /// 1.01, 1 and -1.01.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool GameMatrixPerspective(CGameMatrix* b, float fFOV, float fAspect, float fNearPlane, float fFarPlane)
    {
        float num = fFarPlane - fNearPlane;
        // Planes closer than 0.01 apart would make the depth scale far / (far - near) blow up, so
        // they are rejected.
        if (Math.Abs(num) < 0.01f)
        {
            return false;
        }

        float num2 = (float)sin((double)(fFOV / 2f));
        // A sin(fov/2) near zero would make the cotangent blow up, so such angles are rejected.
        if (Math.Abs(num2) < 0.01f)
        {
            return false;
        }

        float num3 = fFOV * 0.5f;
        float num4 = (float)cos((double)num3);
        float num5 = num4 / (float)sin((double)num3) * fAspect;
        float num6 = (float)cos((double)num3);
        float num7 = num6 / (float)sin((double)num3);
        float num8 = fFarPlane / num;
        // The matrix is cleared first because only five elements are set below and the rest must
        // be zero.
        GameMatrixZero(b);
        *(float*)b = num5;
        *(float*)((nint)b + 20) = num7;
        *(float*)((nint)b + 40) = num8;
        *(float*)((nint)b + 44) = 1f;
        *(float*)((nint)b + 56) = 0f - num8 * fNearPlane;
        return true;
    }

    public unsafe static float azb(CObjectBase* b)
    {
        return *(float*)((nint)b + 24);
    }

    /// <summary>
    /// The reported width is one more than the stored width, while the height is returned as
    /// stored.
    /// </summary>
    public unsafe static void ObjectViewGetRect(CObjectView* b, int* iX, int* iY, int* iWidth, int* iHeight)
    {
        *iX = *(int*)((nint)b + 68);
        *iY = *(int*)((nint)b + 72);
        *iWidth = *(int*)((nint)b + 76) + 1;
        *iHeight = *(int*)((nint)b + 80);
    }

    public unsafe static void ObjectViewSetPosition(CObjectView* b, int iX, int iY)
    {
        *(int*)((nint)b + 68) = iX;
        *(int*)((nint)b + 72) = iY;
    }

    public unsafe static void ObjectCastSetView(CObjectCast* b, CObjectView* pView)
    {
        *(int*)((nint)b + 44) = (int)pView;
    }

    /// <summary>
    /// Binds the view and the cast to each other. The view keeps pCast at +64 and the cast keeps
    /// the view at +44, the same slot ObjectCastSetView writes. The link and position are only set
    /// once the bar at +40 has been set up with CreateBar.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectViewCreate(CObjectView* b, CResourceManager* pResourceManager, CObjectCast* pCast, int iX, int iY)
    {
        // If CreateBar fails, the function returns with nothing on the view or cast changed.
        if (!CreateBar((CBar*)((nint)b + 40), pResourceManager, (CObjectBase*)b, true, true))
        {
            return false;
        }

        *(int*)((nint)b + 64) = (int)pCast;
        *(int*)((nint)b + 68) = iX;
        *(int*)((nint)b + 72) = iY;
        *(int*)((nint)pCast + 44) = (int)b;
        return ObjectBaseCreate((CObjectBase*)b, pResourceManager);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool azo(CBar* b)
    {
        return *(sbyte*)((nint)b + 22) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool azp(CObjectView* b)
    {
        return *(sbyte*)((nint)b + 62) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool ObjectViewManagerCreate(CObjectViewManager* b, CResourceManager* pResourceManager)
    {
        *(int*)((nint)b + 24) = (int)pResourceManager;
        return true;
    }

    /// <summary>
    /// Same size rule as the cast list's Size, for the view list: (end - first) / 4, and 0 when
    /// unallocated.
    /// </summary>
    public unsafe static uint Size(ObjectViewVector* b)
    {
        if (*(int*)((nint)b + 4) != 0)
        {
            return (uint)((*(int*)((nint)b + 8) - *(int*)((nint)b + 4)) >> 2);
        }

        return 0u;
    }

    public unsafe static ObjectViewVector* ConstructVector(ObjectViewVector* b)
    {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        return b;
    }

    public unsafe static void Destroy(ObjectViewVector* b)
    {
        uint num = (uint)(*(int*)((nint)b + 4));
        if (num != 0u)
        {
            delete(num);
        }

        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    public unsafe static ObjectViewVector.iterator* Begin(ObjectViewVector* b, ObjectViewVector.iterator* f)
    {
        *(int*)f = *(int*)((nint)b + 4);
        return f;
    }

    public unsafe static ObjectViewVector.iterator* ConstructIterator(ObjectViewVector.iterator* b)
    {
        *(int*)b = 0;
        return b;
    }

    public unsafe static CObjectView** Dereference(ObjectViewVector.iterator* b)
    {
        return *(CObjectView***)b;
    }

    /// <summary>
    /// Capacity of the view list, computed as in the cast list's Capacity.
    /// </summary>
    public unsafe static uint Capacity(ObjectViewVector* b)
    {
        if (*(int*)((nint)b + 4) != 0)
        {
            return (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) >> 2);
        }

        return 0u;
    }

    public unsafe static ObjectViewVector.iterator* End(ObjectViewVector* b, ObjectViewVector.iterator* f)
    {
        *(int*)f = *(int*)((nint)b + 8);
        return f;
    }

    /// <summary>
    /// Reserves a view list following the same rules as the cast list's Buy. A capacity of 0
    /// returns false with null pointers, and over 1073741823 entries goes to ThrowLengthError.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool Buy(ObjectViewVector* b, uint _Capacity)
    {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (1073741823u < _Capacity)
        {
            ThrowLengthError(b);
        }

        uint num = _Capacity * 4;
        int num2 = @new(num);
        *(int*)((nint)b + 4) = num2;
        *(int*)((nint)b + 8) = num2;
        *(int*)((nint)b + 12) = (int)num + num2;
        return true;
    }

    public unsafe static void DestroyElements(ObjectViewVector* b, CObjectView** _First, CObjectView** _Last)
    {
    }

    public unsafe static void Tidy(ObjectViewVector* b)
    {
        uint num = (uint)(*(int*)((nint)b + 4));
        if (num != 0u)
        {
            delete(num);
        }

        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    /// <summary>
    /// Fills _Count view slots from _Ptr with *_Val and returns the slot just past the last one.
    /// </summary>
    public unsafe static CObjectView** UninitializedFill(ObjectViewVector* b, CObjectView** _Ptr, uint _Count, CObjectView** _Val)
    {
        _Scalar_ptr_iterator_tag tag = default;
        UninitializedFillN(_Ptr, _Count, _Val, (ObjectViewAllocator*)b, tag);
        return (CObjectView**)((int)(_Count * 4) + (nint)_Ptr);
    }

    public unsafe static ObjectViewVectorVal* ConstructVectorVal(ObjectViewVectorVal* b, ObjectViewAllocator* _Al)
    {
        return b;
    }

    public unsafe static ObjectViewAllocator* ConstructAllocator(ObjectViewAllocator* b)
    {
        return b;
    }

    public unsafe static ObjectViewVector.iterator* ConstructIterator(ObjectViewVector.iterator* b, CObjectView** _Ptr)
    {
        *(CObjectView***)b = _Ptr;
        return b;
    }

    public unsafe static ObjectViewVector.iterator* Advance(ObjectViewVector.iterator* b, int _Off)
    {
        *(int*)b = *(int*)b + (_Off << 2);
        return b;
    }

    public unsafe static ObjectViewVector.const_iterator* ConstructIterator(ObjectViewVector.const_iterator* b)
    {
        *(int*)b = 0;
        return b;
    }

    public unsafe static CObjectView** Dereference(ObjectViewVector.const_iterator* b)
    {
        return *(CObjectView***)b;
    }

    public unsafe static uint MaxSize(ObjectViewVector* b)
    {
        return 1073741823u;
    }

    public unsafe static ObjectViewAllocator* ConstructAllocator(ObjectViewAllocator* b, ObjectViewAllocator* __unnamed000)
    {
        return b;
    }

    public unsafe static void Deallocate(ObjectViewAllocator* b, CObjectView** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    public unsafe static CObjectView** Allocate(ObjectViewAllocator* b, uint _Count)
    {
        return (CObjectView**)@new(_Count << 2);
    }

    public unsafe static ObjectViewVector.const_iterator* ConstructIterator(ObjectViewVector.const_iterator* b, CObjectView** _Ptr)
    {
        *(CObjectView***)b = _Ptr;
        return b;
    }

    public unsafe static uint MaxSize(ObjectViewAllocator* b)
    {
        return 1073741823u;
    }

    public unsafe static int Difference(ObjectViewVector.const_iterator* b, ObjectViewVector.const_iterator* _Right)
    {
        return (*(int*)b - *(int*)_Right) >> 2;
    }

    public unsafe static void DestroyRange(CObjectView** _First, CObjectView** _Last, ObjectViewAllocator* _Al)
    {
    }

    public unsafe static void UninitializedFillN(CObjectView** _First, uint _Count, CObjectView** _Val, ObjectViewAllocator* _Al)
    {
        _Scalar_ptr_iterator_tag tag = default;
        UninitializedFillN(_First, _Count, _Val, _Al, tag);
    }

    public unsafe static CObjectView** UninitializedMove(ObjectViewVector* b, CObjectView** _First, CObjectView** _Last, CObjectView** _Ptr)
    {
        _Scalar_ptr_iterator_tag tag = default;
        return UninitializedMove(_First, _Last, _Ptr, (ObjectViewAllocator*)b, tag);
    }
}
