using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module
{
    public static unsafe void oa(CGameRGB* b)
    {
    }

    public static unsafe void ob(CGameColor* b)
    {
    }

    [SpecialName]
    public static unsafe CGameMatrix* GameMatrixAssign(CGameMatrix* __unnamed000, CGameMatrix* __unnamed001)
    {
        int index = 0;
        float* ptr = (float*)__unnamed000;
        do
        {
            // Copies the 4x4 matrix one row of four floats a pass, as raw 4-byte words, so 16
            // floats (64 bytes) move in four passes.
            float* ptr2 = (float*)((nint)index * 4L + (nint)__unnamed001);
            *(int*)ptr = *(int*)ptr2;
            *(int*)((nint)ptr + 4L) = *(int*)((nint)ptr2 + 4L);
            *(int*)((nint)ptr + 8L) = *(int*)((nint)ptr2 + 8L);
            *(int*)((nint)ptr + 12L) = *(int*)((nint)ptr2 + 12L);
            ptr = (float*)((nint)ptr + 16L);
            index += 4;
        }
        while (index < 16);
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe CGameVec4* GameVec4Assign(CGameVec4* __unnamed000, CGameVec4* __unnamed001)
    {
        *(int*)__unnamed000 = *(int*)__unnamed001;
        *(int*)((nint)__unnamed000 + 4L) = *(int*)((nint)__unnamed001 + 4L);
        *(int*)((nint)__unnamed000 + 8L) = *(int*)((nint)__unnamed001 + 8L);
        *(int*)((nint)__unnamed000 + 12L) = *(int*)((nint)__unnamed001 + 12L);
        return __unnamed000;
    }

    public static unsafe void CharTraitsAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    public static unsafe uint CharTraitsLength(sbyte* _First)
    {
        return strlen(_First);
    }

    public static unsafe sbyte* CharTraitsMove(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    [SpecialName]
    public static unsafe std.a* ok(std.a* __unnamed000, std.a* __unnamed001)
    {
        return __unnamed000;
    }

    public static unsafe sbyte* LogicErrorWhat(std.logic_error* b)
    {
        // The text of this object is kept at offset 12, so the message pointer is read through the
        // same inline-or-heap rule as StringCStr.
        return StringCStr((std.basic_string*)((nint)b + 12L));
    }

    [SpecialName]
    public static unsafe std.basic_string* StringConstruct(std.basic_string* __unnamed000, std.basic_string* _Right)
    {
        *(int*)((nint)__unnamed000 + 24L) = 15;
        *(int*)((nint)__unnamed000 + 20L) = 0;
        *(sbyte*)((nint)__unnamed000 + 4L) = 0;
        // Copies all of _Right from position 0; UInt32.MaxValue as the count means "up to the
        // end", whatever the length.
        StringAssign(__unnamed000, _Right, 0u, UInt32.MaxValue);
        return __unnamed000;
    }

    public static unsafe void StringTidy(std.basic_string* b)
    {
        // Only a capacity of 16 or more owns a heap block, so only then is the pointer at offset 4
        // freed; an inline buffer must never be passed to delete.
        if (16u <= (uint)(*(int*)((nint)b + 24L)))
        {
            delete(*(int*)((nint)b + 4L));
        }
        *(int*)((nint)b + 24L) = 15;
        *(int*)((nint)b + 20L) = 0;
        *(sbyte*)((nint)b + 4L) = 0;
    }

    public static unsafe uint Size(std.ModelGroupVector* b)
    {
        // Offset 4 is the first element, 8 the end of the used part and 12 the end of the block;
        // with 4-byte pointer slots the count is (end - first) >> 2, so 0x1000 to 0x1010 gives 4.
        // A null first pointer counts as empty.
        int index = *(int*)((nint)b + 4L);
        return (uint)((index != 0) ? 
            ((*(int*)((nint)b + 8L) - index) >> 2) :
            0);
    }

    public static unsafe sbyte* StringCStr(std.basic_string* b)
    {
        // Capacity at offset 24 picks where the text lives: 16 or more means offset 4 holds a heap
        // pointer, otherwise the characters sit inline from offset 4, so 15 characters plus the
        // terminator fit without allocating.
        return 16u <= (uint)(*(int*)((nint)b + 24L)) ? (sbyte*)(*(int*)((nint)b + 4L)) : (sbyte*)((nint)b + 4L);
    }

    [SpecialName]
    public static unsafe std.StringVal* StringValConstruct(std.StringVal* __unnamed000, std.CharAllocator* _Al)
    {
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe std.CharAllocator* CharAllocatorConstruct(std.CharAllocator* __unnamed000, std.CharAllocator* __unnamed001)
    {
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe std.ModelGroupVector* ConstructVector(std.ModelGroupVector* __unnamed000)
    {
        *(int*)((nint)__unnamed000 + 4L) = 0;
        *(int*)((nint)__unnamed000 + 8L) = 0;
        *(int*)((nint)__unnamed000 + 12L) = 0;
        return __unnamed000;
    }

    public static unsafe void Destroy(std.ModelGroupVector* b)
    {
        // The block is freed only when one was allocated; all three pointers are then cleared so
        // that a second call does nothing.
        int num = *(int*)((nint)b + 4L);
        if (num != 0)
        {
            delete(num);
        }
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
    }

    public static unsafe std.ModelGroupVector.iterator* Begin(std.ModelGroupVector* b, std.ModelGroupVector.iterator* f)
    {
        *(int*)f = *(int*)((nint)b + 4L);
        return f;
    }

    [SpecialName]
    public static unsafe std.ModelGroupVector.iterator* ConstructIterator(std.ModelGroupVector.iterator* __unnamed000)
    {
        *(int*)__unnamed000 = 0;
        return __unnamed000;
    }

    public static unsafe C3DModel.CGroup** Dereference(std.ModelGroupVector.iterator* b)
    {
        return (C3DModel.CGroup**)(*(int*)b);
    }

    public static unsafe uint StringSize(std.basic_string* b)
    {
        // Offset 20 holds the length in characters, not counting the terminator.
        return (uint)(*(int*)((nint)b + 20L));
    }

    public static unsafe sbyte* StringData(std.basic_string* b)
    {
        // Same inline-or-heap choice as StringCStr.
        return 16u <= (uint)(*(int*)((nint)b + 24L)) ? (sbyte*)(*(int*)((nint)b + 4L)) : (sbyte*)((nint)b + 4L);
    }

    public static unsafe void CharAllocatorDeallocate(std.CharAllocator* b, sbyte* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool Buy(std.ModelGroupVector* b, uint _Capacity)
    {
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
        
        // A capacity of zero allocates nothing and reports false, leaving the list empty.
        if (_Capacity == 0)
        {
            return false;
        }

        // 1073741823 is the largest count whose size in bytes, times 4, still fits in 32 bits.
        if (1073741823u < _Capacity)
        {
            qu(b);
        }

        // Each slot is 4 bytes, so capacity 10 asks for 40 bytes; the end of the block is the
        // start plus that size, while the used end stays at the start.
        var count = (uint)(_Capacity * 4);
        var num = @new(count);
        *(int*)((nint)b + 4L) = num;
        *(int*)((nint)b + 8L) = num;
        *(int*)((nint)b + 12L) = (int)count + num;

        return true;
    }

    public static unsafe void DestroyElements(std.ModelGroupVector* b, C3DModel.CGroup** _First, C3DModel.CGroup** _Last)
    {
    }

    public static unsafe void Tidy(std.ModelGroupVector* b)
    {
        int num = *(int*)((nint)b + 4L);
        if (num != 0)
        {
            delete(num);
        }
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
    }

    [SpecialName]
    public static unsafe std.ModelGroupVectorVal* ConstructVectorVal(std.ModelGroupVectorVal* __unnamed000, std.ModelGroupAllocator* _Al)
    {
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe std.ModelGroupAllocator* ConstructAllocator(std.ModelGroupAllocator* __unnamed000)
    {
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe std.ModelGroupVector.iterator* ConstructIterator(std.ModelGroupVector.iterator* __unnamed000, C3DModel.CGroup** _Ptr)
    {
        *(int*)__unnamed000 = (int)_Ptr;
        return __unnamed000;
    }

    public static unsafe std.ModelGroupVector.iterator* Advance(std.ModelGroupVector.iterator* b, int _Off)
    {
        *(int*)b = *(int*)b + (_Off << 2);
        return b;
    }

    [SpecialName]
    public static unsafe std.ModelGroupVector.const_iterator* ConstructIterator(std.ModelGroupVector.const_iterator* __unnamed000)
    {
        *(int*)__unnamed000 = 0;
        return __unnamed000;
    }

    public static unsafe C3DModel.CGroup** Dereference(std.ModelGroupVector.const_iterator* b)
    {
        return (C3DModel.CGroup**)(*(int*)b);
    }

    public static unsafe uint StringMaxSize(std.basic_string* b)
    {
        // This count limit is fixed and does not depend on the object.
        return 4294967294u;
    }

    [SpecialName]
    public static unsafe std.GameFaceAllocator* ConstructAllocator(std.GameFaceAllocator* __unnamed000, std.GameFaceAllocator* __unnamed001)
    {
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe std.GameVec3Allocator* ConstructAllocator(std.GameVec3Allocator* __unnamed000, std.GameVec3Allocator* __unnamed001)
    {
        return __unnamed000;
    }

    public static unsafe uint MaxSize(std.ModelGroupVector* b)
    {
        return 1073741823u;
    }

    [SpecialName]
    public static unsafe std.ModelGroupAllocator* ConstructAllocator(std.ModelGroupAllocator* __unnamed000, std.ModelGroupAllocator* __unnamed001)
    {
        return __unnamed000;
    }

    public static unsafe void Deallocate(std.ModelGroupAllocator* b, C3DModel.CGroup** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    public static unsafe C3DModel.CGroup** Allocate(std.ModelGroupAllocator* b, uint _Count)
    {
        return (C3DModel.CGroup**)@new(_Count << 2);
    }

    [SpecialName]
    public static unsafe std.ModelGroupVector.const_iterator* ConstructIterator(std.ModelGroupVector.const_iterator* __unnamed000, C3DModel.CGroup** _Ptr)
    {
        *(int*)__unnamed000 = (int)_Ptr;
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe std.basic_string* StringConstruct(std.basic_string* __unnamed000, sbyte* _Ptr)
    {
        *(int*)((nint)__unnamed000 + 24L) = 15;
        *(int*)((nint)__unnamed000 + 20L) = 0;
        *(sbyte*)((nint)__unnamed000 + 4L) = 0;
        // The length is taken with strlen, so _Ptr must be zero-terminated; an empty string gives
        // count 0 and leaves the object empty.
        var count = strlen(_Ptr);
        StringAssign(__unnamed000, _Ptr, count);
        return __unnamed000;
    }

    public static unsafe sbyte* CharAllocatorAllocate(std.CharAllocator* b, uint _Count)
    {
        return (sbyte*)@new(_Count);
    }

    public static unsafe uint CharAllocatorMaxSize(std.CharAllocator* b)
    {
        return UInt32.MaxValue;
    }

    public static unsafe uint MaxSize(std.ModelGroupAllocator* b)
    {
        return 1073741823u;
    }

    public static unsafe std.basic_string* StringAssign(std.basic_string* b, sbyte* _Ptr)
    {
        var count = strlen(_Ptr);
        return StringAssign(b, _Ptr, count);
    }

    [SpecialName]
    public static unsafe std.CharAllocator* CharAllocatorConstruct(std.CharAllocator* __unnamed000)
    {
        return __unnamed000;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool StringInside(std.basic_string* b, sbyte* _Ptr)
    {
        // Finds where the character data starts, at the heap pointer when capacity is 16 or more,
        // else the inline bytes, so _Ptr can be tested against it.
        std.basic_string* b2;
        int num;
        if (16u <= (uint)(*(int*)((nint)b + 24L)))
        {
            b2 = (std.basic_string*)((nint)b + 4L);
            num = *(int*)b2;
        }
        else
        {
            b2 = (std.basic_string*)((nint)b + 4L);
            num = (int)b2;
        }
        // True only when _Ptr lies inside [start, start + length), as in start 1000, length 5:
        // 1000 to 1004 match, 1005 does not. Callers use this to spot a source that points into
        // the destination's own text.
        if ((ulong)_Ptr >= (uint)num)
        {
            int num2 = ((16u <= (uint)(*(int*)((nint)b + 24L))) ? (*(int*)b2) : (int)b2);
            if ((uint)(*(int*)((nint)b + 20L) + num2) > (ulong)_Ptr)
            {
                return true;
            }
        }
        return false;
    }

    public static unsafe void DestroyRange(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, std.ModelGroupAllocator* _Al)
    {
    }

    public static unsafe C3DModel.CGroup** Allocate(uint _Count, C3DModel.CGroup** __unnamed001)
    {
        return (C3DModel.CGroup**)@new(_Count << 2);
    }

    public static unsafe sbyte* Allocate(uint _Count, sbyte* __unnamed001)
    {
        return (sbyte*)@new(_Count);
    }

    public static unsafe std._Scalar_ptr_iterator_tag PointerCategory(C3DModel.CGroup** __unnamed000, C3DModel.CGroup** __unnamed001)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    public static unsafe C3DModel.CGroup** Move(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, C3DModel.CGroup** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        // The byte count is the element count times 4, so 3 pointers move 12 bytes; memmove allows
        // the source and destination to overlap. The result is one past the last slot written.
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel.CGroup**)((int)memmove(_Dest, _First, count) + (int)count);
    }

    public static unsafe void DestroyRange(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, std.ModelGroupAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    public static unsafe void UninitializedFillN(C3DModel.CGroup** _First, uint _Count, C3DModel.CGroup** _Val, std.ModelGroupAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        if (0u < _Count)
        {
            // A zero count writes nothing; otherwise the same pointer value is stored into _Count
            // slots of 4 bytes each.
            uint num = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (C3DModel.CGroup**)((nint)_First + 4L);
                --num;
            }
            while (num > 0);
        }
    }

    public static unsafe C3DModel.CGroup** MoveBackward(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, C3DModel.CGroup** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        // Copies backward into the area that ends at _Dest: the bytes land at _Dest - count, and
        // that start is returned. Overlap is allowed because memmove is used.
        return (C3DModel.CGroup**)memmove((void*)((nint)_Dest - (int)count), _First, count);
    }

    public static unsafe C3DModel.CGroup** UninitializedMove(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, C3DModel.CGroup** _Dest, std.ModelGroupAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel.CGroup**)((int)memmove(_Dest, _First, count) + (int)count);
    }

    public static float sqrtf(float _X)
    {
        // Computed in double and narrowed to float; a negative input gives NaN.
        return (float)sqrt((double)_X);
    }

    public static float sqrt(float _X)
    {
        return (float)sqrt((double)_X);
    }

    [SpecialName]
    public static unsafe CGameVec3* GameVec3Construct(CGameVec3* __unnamed000)
    {
        *(int*)__unnamed000 = 0;
        *(int*)((nint)__unnamed000 + 4L) = 0;
        *(int*)((nint)__unnamed000 + 8L) = 0;
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe CGameVec3* GameVec3Construct(CGameVec3* __unnamed000, float X, float Y, float Z)
    {
        *(float*)__unnamed000 = X;
        *(float*)((nint)__unnamed000 + 4L) = Y;
        *(float*)((nint)__unnamed000 + 8L) = Z;
        return __unnamed000;
    }

    public static unsafe CGameVec3* GameVec3Subtract(CGameVec3* b, CGameVec3* f, CGameVec3* pt)
    {
        // The result is b minus pt per component; y and z are read before f is written, so f may
        // be the same object as b or pt.
        var num = *(float*)((nint)b + 4L) - *(float*)((nint)pt + 4L);
        var num2= *(float*)((nint)b + 8L) - *(float*)((nint)pt + 8L);
        *(float*)f = *(float*)b - *(float*)pt;
        *(float*)((nint)f + 4L) = num;
        *(float*)((nint)f + 8L) = num2;
        return f;
    }

    public static unsafe float GameVec3LengthSquared(CGameVec3* b)
    {
        var num = *(float*)((nint)b + 8L);
        var num2 = *(float*)((nint)b + 4L);
        var num3 = *(float*)((nint)b);
        // Squared length, with no square root, for comparisons; (3, 4, 0) gives 25.
        return num3 * num3 + num2 * num2 + num * num;
    }

    public static unsafe float GameVec3Length(CGameVec3* b)
    {
        var num = *(float*)((nint)b + 8L);
        var num2 = *(float*)((nint)b + 4L);
        var num3 = *(float*)((nint)b);
        // Length of the vector; (3, 4, 0) gives 5.
        return (float)sqrt(num3 * num3 + num2 * num2 + num * num);
    }

    [SpecialName]
    public static unsafe CGameFace* GameFaceConstruct(CGameFace* __unnamed000, int iNum, CGameVec3* p1, CGameVec3* p2, CGameVec3* p3)
    {
        *(int*)__unnamed000 = iNum;
        *(int*)((nint)__unnamed000 + 4L) = 0;
        *(int*)((nint)__unnamed000 + 8L) = 0;
        *(int*)((nint)__unnamed000 + 12L) = 0;
        *(int*)((nint)__unnamed000 + 16L) = (int)p1;
        *(int*)((nint)__unnamed000 + 20L) = (int)p2;
        *(int*)((nint)__unnamed000 + 24L) = (int)p3;
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe CFile* FileConstruct(CFile* __unnamed000)
    {
        *(int*)__unnamed000 = 0;
        return __unnamed000;
    }

    public static unsafe void FileClose(CFile* b)
    {
        // The handle is closed only when a file is open, so it is harmless on an object whose
        // handle is still zero.
        int num = *(int*)b;
        if (num != 0)
        {
            fclose(num);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool FileOpen(CFile* b, sbyte* szFileName, sbyte* szMode)
    {
        // The C runtime's handle is kept at offset 0; a file that does not open leaves it 0.
        *(int*)b = fopen(szFileName, szMode);
        return *(int*)b != 0;
    }

    public static unsafe sbyte* FileReadLine(CFile* b, sbyte* pData)
    {
        // At most 1023 characters plus the terminator are read, so pData must hold 1024 bytes; a
        // longer line arrives over several calls, and the return is null at end of file or on
        // error.
        return fgets(pData, 1024, *(int*)b);
    }

    public static unsafe void ModelDXFOpenGLGroupDestroy(C3DModelDXFOpenGL.CGroup* b)
    {
        // The derived group is passed on as its base type.
        ModelGroupDestroy((C3DModel.CGroup*)b);
    }

    public static unsafe uint Size(std.GameFaceVector* b)
    {
        var num = *(int*)((nint)b + 4L);
        return (uint)((num != 0) ? 
            ((*(int*)((nint)b + 8L) - num) >> 2) :
            0);
    }

    public static unsafe void Destroy(std.GameFaceVector* b)
    {
        int num = *(int*)((nint)b + 4L);
        if (num != 0)
        {
            delete(num);
        }
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
    }

    public static unsafe std.GameFaceVector.iterator* Begin(std.GameFaceVector* b, std.GameFaceVector.iterator* f)
    {
        *(int*)f = *(int*)((nint)b + 4L);
        return f;
    }

    public static unsafe CGameFace** Dereference(std.GameFaceVector.iterator* b)
    {
        return (CGameFace**)(*(int*)b);
    }

    public static unsafe void Destroy(std.GameVec3Vector* b)
    {
        int num = *(int*)((nint)b + 4L);
        if (num != 0)
        {
            delete(num);
        }
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool Buy(std.GameFaceVector* b, uint _Capacity)
    {
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // Above 1073741823 slots, times 4 would overflow 32 bits, so ThrowLengthError handles it
        // and nothing is allocated.
        if (1073741823u < _Capacity)
        {
            ThrowLengthError(b);
        }
        else
        {
            // Capacity 8 gives a 32-byte block; first and used end both point at its start, and
            // the block end points 32 bytes on.
            var count = (uint)(_Capacity * 4);
            var num = @new(count);
            *(int*)((nint)b + 4L) = num;
            *(int*)((nint)b + 8L) = num;
            *(int*)((nint)b + 12L) = (int)count + num;
        }
        return true;
    }

    public static unsafe void Tidy(std.GameFaceVector* b)
    {
        var num = *(int*)((nint)b + 4L);
        if (num != 0)
        {
            var default2 = default(std._Scalar_ptr_iterator_tag);
            // The elements in [first, used end) are handed to DestroyRange before the block is
            // freed, so the block is still valid while they are handled.
            DestroyRange((CGameFace**)num, (CGameFace**)(*(int*)((nint)b + 8L)), (std.GameFaceAllocator*)b, default2);
            delete(*(int*)((nint)b + 4L));
        }
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
    }

    [SpecialName]
    public static unsafe std.GameFaceVector.iterator* ConstructIterator(std.GameFaceVector.iterator* __unnamed000, CGameFace** _Ptr)
    {
        *(int*)__unnamed000 = (int)_Ptr;
        return __unnamed000;
    }

    public static unsafe std.GameFaceVector.iterator* Advance(std.GameFaceVector.iterator* b, int _Off)
    {
        *(int*)b = *(int*)b + (_Off << 2);
        return b;
    }

    public static unsafe CGameFace** Dereference(std.GameFaceVector.const_iterator* b)
    {
        return (CGameFace**)(*(int*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool Buy(std.GameVec3Vector* b, uint _Capacity)
    {
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // Same 1073741823 limit as the face list's Buy, so the 4-byte size cannot wrap.
        if (1073741823u < _Capacity)
        {
            ThrowLengthError(b);
        }
        else
        {
            var count = (uint)(_Capacity * 4);
            var num = @new(count);
            *(int*)((nint)b + 4L) = num;
            *(int*)((nint)b + 8L) = num;
            *(int*)((nint)b + 12L) = (int)count + num;
        }
        return true;
    }

    public static unsafe void Tidy(std.GameVec3Vector* b)
    {
        var num = *(int*)((nint)b + 4L);
        if (num != 0)
        {
            var default2 = default(std._Scalar_ptr_iterator_tag);
            // The elements are passed to DestroyRange while the block is still allocated; the free
            // comes after.
            DestroyRange((CGameVec3**)num, (CGameVec3**)(*(int*)((nint)b + 8L)), (std.GameVec3Allocator*)b, default2);
            delete(*(int*)((nint)b + 4L));
        }
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
    }

    [SpecialName]
    public static unsafe std.GameFaceVector.const_iterator* ConstructIterator(std.GameFaceVector.const_iterator* __unnamed000, CGameFace** _Ptr)
    {
        *(int*)__unnamed000 = (int)_Ptr;
        return __unnamed000;
    }

    public static unsafe CGameFace** Move(CGameFace** _First, CGameFace** _Last, CGameFace** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameFace**)((int)memmove(_Dest, _First, count) + (int)count);
    }

    public static unsafe CGameVec3** Move(CGameVec3** _First, CGameVec3** _Last, CGameVec3** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameVec3**)((int)memmove(_Dest, _First, count) + (int)count);
    }

    public static unsafe void DestroyRange(CGameFace** _First, CGameFace** _Last, std.GameFaceAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    public static unsafe void UninitializedFillN(CGameFace** _First, uint _Count, CGameFace** _Val, std.GameFaceAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        if (0u < _Count)
        {
            uint num = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (CGameFace**)((nint)_First + 4L);
                --num;
            }
            while (num > 0);
        }
    }

    public static unsafe void DestroyRange(CGameVec3** _First, CGameVec3** _Last, std.GameVec3Allocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    public static unsafe void UninitializedFillN(CGameVec3** _First, uint _Count, CGameVec3** _Val, std.GameVec3Allocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        if (0u < _Count)
        {
            uint num = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (CGameVec3**)((nint)_First + 4L);
                --num;
            }
            while (num > 0);
        }
    }

    public static unsafe CGameFace** MoveBackward(CGameFace** _First, CGameFace** _Last, CGameFace** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameFace**)memmove((void*)((nint)_Dest - (int)count), _First, count);
    }

    public static unsafe CGameVec3** MoveBackward(CGameVec3** _First, CGameVec3** _Last, CGameVec3** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameVec3**)memmove((void*)((nint)_Dest - (int)count), _First, count);
    }

    public static unsafe CGameFace** UninitializedMove(CGameFace** _First, CGameFace** _Last, CGameFace** _Dest, std.GameFaceAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameFace**)((int)memmove(_Dest, _First, count) + (int)count);
    }

    public static unsafe CGameVec3** UninitializedMove(CGameVec3** _First, CGameVec3** _Last, CGameVec3** _Dest, std.GameVec3Allocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameVec3**)((int)memmove(_Dest, _First, count) + (int)count);
    }

    public static unsafe C3DModel** Move(C3DModel** _First, C3DModel** _Last, C3DModel** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel**)((int)memmove(_Dest, _First, count) + (int)count);
    }

    public static unsafe void DestroyRange(C3DModel** _First, C3DModel** _Last, std.ModelAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    public static unsafe void UninitializedFillN(C3DModel** _First, uint _Count, C3DModel** _Val, std.ModelAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        if (0u < _Count)
        {
            uint num = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (C3DModel**)((nint)_First + 4L);
                --num;
            }
            while (num > 0);
        }
    }

    public static unsafe C3DModel** MoveBackward(C3DModel** _First, C3DModel** _Last, C3DModel** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel**)memmove((void*)((nint)_Dest - (int)count), _First, count);
    }

    public static unsafe C3DModel** UninitializedMove(C3DModel** _First, C3DModel** _Last, C3DModel** _Dest, std.ModelAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        var count = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel**)((int)memmove(_Dest, _First, count) + (int)count);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ModelManagerCreate(C3DModelManager* b, CResourceManager* pResourceManager)
    {
        *(int*)((nint)b + 24L) = (int)pResourceManager;
        return true;
    }

    [SpecialName]
    public static unsafe std.ModelVector* ConstructVector(std.ModelVector* __unnamed000)
    {
        *(int*)((nint)__unnamed000 + 4L) = 0;
        *(int*)((nint)__unnamed000 + 8L) = 0;
        *(int*)((nint)__unnamed000 + 12L) = 0;
        return __unnamed000;
    }

    public static unsafe void Destroy(std.ModelVector* b)
    {
        var num = *(int*)((nint)b + 4L);
        if (num != 0)
        {
            delete(num);
        }
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
    }

    public static unsafe std.ModelVector.iterator* Begin(std.ModelVector* b, std.ModelVector.iterator* f)
    {
        *(int*)f = *(int*)((nint)b + 4L);
        return f;
    }

    public static unsafe uint Size(std.ModelVector* b)
    {
        var num = *(int*)((nint)b + 4L);
        return (uint)((num != 0) ? 
            ((*(int*)((nint)b + 8L) - num) >> 2) :
            0);
    }

    [SpecialName]
    public static unsafe std.ModelVector.iterator* ConstructIterator(std.ModelVector.iterator* __unnamed000)
    {
        *(int*)__unnamed000 = 0;
        return __unnamed000;
    }

    public static unsafe C3DModel** Dereference(std.ModelVector.iterator* b)
    {
        return (C3DModel**)(*(int*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool Buy(std.ModelVector* b, uint _Capacity)
    {
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        // Same 1073741823 limit on the slot count as the model group list's Buy.
        if (1073741823u < _Capacity)
        {
            ThrowLengthError(b);
        }

        var count = (uint)(_Capacity * 4);
        var num = @new(count);
        *(int*)((nint)b + 4L) = num;
        *(int*)((nint)b + 8L) = num;
        *(int*)((nint)b + 12L) = (int)count + num;
        return true;
    }

    public static unsafe void DestroyElements(std.ModelVector* b, C3DModel** _First, C3DModel** _Last)
    {
    }

    public static unsafe void Tidy(std.ModelVector* b)
    {
        var num = *(int*)((nint)b + 4L);
        if (num != 0)
        {
            delete(num);
        }
        *(int*)((nint)b + 4L) = 0;
        *(int*)((nint)b + 8L) = 0;
        *(int*)((nint)b + 12L) = 0;
    }

    [SpecialName]
    public static unsafe std.ModelVectorVal* ConstructVectorVal(std.ModelVectorVal* __unnamed000, std.ModelAllocator* _Al)
    {
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe std.ModelAllocator* ConstructAllocator(std.ModelAllocator* __unnamed000)
    {
        return __unnamed000;
    }

    [SpecialName]
    public static unsafe std.ModelVector.iterator* ConstructIterator(std.ModelVector.iterator* __unnamed000, C3DModel** _Ptr)
    {
        *(int*)__unnamed000 = (int)_Ptr;
        return __unnamed000;
    }

    public static unsafe std.ModelVector.iterator* Advance(std.ModelVector.iterator* b, int _Off)
    {
        *(int*)b = *(int*)b + (_Off << 2);
        return b;
    }

    [SpecialName]
    public static unsafe std.ModelVector.const_iterator* ConstructIterator(std.ModelVector.const_iterator* __unnamed000)
    {
        *(int*)__unnamed000 = 0;
        return __unnamed000;
    }

    public static unsafe C3DModel** Dereference(std.ModelVector.const_iterator* b)
    {
        return (C3DModel**)(*(int*)b);
    }

    public static unsafe uint MaxSize(std.ModelVector* b)
    {
        return 1073741823u;
    }

    [SpecialName]
    public static unsafe std.ModelAllocator* ConstructAllocator(std.ModelAllocator* __unnamed000, std.ModelAllocator* __unnamed001)
    {
        return __unnamed000;
    }

    public static unsafe void Deallocate(std.ModelAllocator* b, C3DModel** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    public static unsafe C3DModel** Allocate(std.ModelAllocator* b, uint _Count)
    {
        return (C3DModel**)@new(_Count << 2);
    }

    [SpecialName]
    public static unsafe std.ModelVector.const_iterator* ConstructIterator(std.ModelVector.const_iterator* __unnamed000, C3DModel** _Ptr)
    {
        *(int*)__unnamed000 = (int)_Ptr;
        return __unnamed000;
    }

    public static unsafe uint MaxSize(std.ModelAllocator* b)
    {
        return 1073741823u;
    }

    public static unsafe void DestroyRange(C3DModel** _First, C3DModel** _Last, std.ModelAllocator* _Al)
    {
    }

    public static unsafe C3DModel** Allocate(uint _Count, C3DModel** __unnamed001)
    {
        return (C3DModel**)@new(_Count << 2);
    }

    public static unsafe std._Scalar_ptr_iterator_tag PointerCategory(C3DModel** __unnamed000, C3DModel** __unnamed001)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    public static float acosf(float _X)
    {
        // Computed in double and narrowed to float; input outside [-1, 1] gives NaN.
        return (float)acos(_X);
    }

    public static float cosf(float _X)
    {
        return (float)cos(_X);
    }

    public static float sinf(float _X)
    {
        return (float)sin(_X);
    }

    public static unsafe void GameVec3Multiply(CGameVec3* b, float f)
    {
        *(float*)b = *(float*)b * f;
        *(float*)((nint)b + 4L) = *(float*)((nint)b + 4L) * f;
        *(float*)((nint)b + 8L) = *(float*)((nint)b + 8L) * f;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool GameVec3Normalize(CGameVec3* b)
    {
        var num = *(float*)((nint)b + 8L);
        var num2 = *(float*)((nint)b + 4L);
        var num3 = *(float*)((nint)b);
        // Length of the vector, as in GameVec3Length.
        var num4 = (float)sqrt((num3 * num3 + num2 * num2) + (num * num));
        // A zero-length vector cannot be scaled to unit length, so it is left as it is and false
        // is returned.
        if (num4 == 0f)
        {
            return false;
        }
        *(float*)b = *(float*)b / num4;
        *(float*)((nint)b + 4L) = *(float*)((nint)b + 4L) / num4;
        *(float*)((nint)b + 8L) = *(float*)((nint)b + 8L) / num4;
        return true;
    }

    public static unsafe HDC__** JDIBGetDCPointer(C3DObjectOpenGL.CJDIB* b)
    {
        // Returns the address of the device-context field at offset 48, so callers can read or
        // replace it there.
        return (HDC__**)((nint)b + 48L);
    }

    public static unsafe byte* JDIBGetBits(C3DObjectOpenGL.CJDIB* b)
    {
        // The pixel data pointer is read from offset 28; it is only as valid as the surface that
        // owns it.
        return (byte*)(*(int*)((nint)b + 28L));
    }
}
