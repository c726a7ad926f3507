/*
 * Provides pointer-level helpers for a 32-bit memory layout: strings that keep short text inline,
 * pointer vectors for model groups, faces, vertices and models, iterators over those vectors, 3D
 * vector and matrix math, and a thin wrapper over C file I/O. Each object is raw memory read and
 * written at fixed byte offsets, with addresses held as 32-bit ints. Each vector keeps its first
 * element, used end and storage end at offsets 4, 8 and 12. A string keeps its inline text or heap
 * pointer at 4, its size at 20 and its capacity at 24. Buy reserves storage, Size and Begin read
 * it, and Tidy or Destroy frees the block and zeroes the three pointers; Move, MoveBackward and
 * UninitializedMove copy pointer ranges with memmove.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module
{
    public static unsafe void oa(CGameRGB* _this)
    {
    }

    public static unsafe void ob(CGameColor* _this)
    {
    }

    /// <summary>
    /// Copies the 16 four-byte values of _Right into _this and returns _this, as an assignment
    /// does. Values move as ints, so every bit pattern, NaN payloads included, arrives unchanged.
    /// </summary>
    [SpecialName]
    public static unsafe CGameMatrix* GameMatrixAssign(CGameMatrix* _this, CGameMatrix* _Right)
    {
        int index = 0;
        float* dst = (float*)_this;
        do
        {
            // index counts the words already copied, so src is _Right plus index*4 bytes. Each
            // pass copies four words and moves dst 16 bytes forward. Passes run at index 0, 4, 8
            // and 12, so exactly 16 words (64 bytes) are copied.
            float* src = (float*)((nint)index * 4L + (nint)_Right);
            *(int*)dst = *(int*)src;
            *(int*)((nint)dst + 4L) = *(int*)((nint)src + 4L);
            *(int*)((nint)dst + 8L) = *(int*)((nint)src + 8L);
            *(int*)((nint)dst + 12L) = *(int*)((nint)src + 12L);
            dst = (float*)((nint)dst + 16L);
            index += 4;
        }
        while (index < 16);
        return _this;
    }

    /// <summary>
    /// Bitwise copy of four 4-byte components; it is the single-row counterpart of
    /// GameMatrixAssign.
    /// </summary>
    [SpecialName]
    public static unsafe CGameVec4* GameVec4Assign(CGameVec4* _this, CGameVec4* _Right)
    {
        *(int*)_this = *(int*)_Right;
        *(int*)((nint)_this + 4L) = *(int*)((nint)_Right + 4L);
        *(int*)((nint)_this + 8L) = *(int*)((nint)_Right + 8L);
        *(int*)((nint)_this + 12L) = *(int*)((nint)_Right + 12L);
        return _this;
    }

    public static unsafe void CharTraitsAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Counts the bytes before the first zero byte, so _First must be zero-terminated.
    /// </summary>
    public static unsafe uint CharTraitsLength(sbyte* _First)
    {
        return strlen(_First);
    }

    /// <summary>
    /// memmove copies correctly even when the two ranges overlap. _Count is in bytes, which here
    /// equals chars.
    /// </summary>
    public static unsafe sbyte* CharTraitsMove(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    [SpecialName]
    public static unsafe std.a* ok(std.a* _this, std.a* _Right)
    {
        return _this;
    }

    public static unsafe sbyte* LogicErrorWhat(std.logic_error* _this)
    {
        // The text of this object is kept at offset 12, so the message pointer is read through the
        // same inline-or-heap rule as StringCStr.
        return StringCStr((std.basic_string*)((nint)_this + 12L));
    }

    /// <summary>
    /// Puts _this into the empty inline state first (capacity 15, size 0, terminator at offset 4),
    /// because StringAssign works on an existing string and reads these fields. Offset 0 with count
    /// UInt32.MaxValue requests all of _Right from its start.
    /// </summary>
    [SpecialName]
    public static unsafe std.basic_string* StringConstruct(std.basic_string* _this, std.basic_string* _Right)
    {
        *(int*)((nint)_this + 24L) = 15;
        *(int*)((nint)_this + 20L) = 0;
        *(sbyte*)((nint)_this + 4L) = 0;
        StringAssign(_this, _Right, 0u, UInt32.MaxValue);
        return _this;
    }

    /// <summary>
    /// A capacity of 16 or more means offset 4 holds a heap pointer, which is freed. Below that the
    /// text sits inline and nothing is freed. Afterwards the string is empty and inline again, so a
    /// second call frees nothing.
    /// </summary>
    public static unsafe void StringTidy(std.basic_string* _this)
    {
        if (16u <= (uint)(*(int*)((nint)_this + 24L)))
        {
            delete(*(int*)((nint)_this + 4L));
        }
        *(int*)((nint)_this + 24L) = 15;
        *(int*)((nint)_this + 20L) = 0;
        *(sbyte*)((nint)_this + 4L) = 0;
    }

    /// <summary>
    /// The element count is the byte distance from first to used end divided by 4. A vector with no
    /// storage (first 0) reports 0. Example: first 0x2000 and used end 0x2010 give 16 &gt;&gt; 2 =
    /// 4.
    /// </summary>
    public static unsafe uint Size(std.ModelGroupVector* _this)
    {
        int index = *(int*)((nint)_this + 4L);
        return (uint)((index != 0) ? 
            ((*(int*)((nint)_this + 8L) - index) >> 2) :
            0);
    }

    /// <summary>
    /// The capacity at offset 24 decides where the text is. At 15 or less, up to 15 chars plus the
    /// terminator sit inline in the 16 bytes from offset 4. At 16 or more, those bytes hold a
    /// pointer to a heap buffer. Example: capacity 31 returns the pointer stored at offset 4.
    /// </summary>
    public static unsafe sbyte* StringCStr(std.basic_string* _this)
    {
        return 16u <= (uint)(*(int*)((nint)_this + 24L)) ? (sbyte*)(*(int*)((nint)_this + 4L)) : (sbyte*)((nint)_this + 4L);
    }

    [SpecialName]
    public static unsafe std.StringVal* StringValConstruct(std.StringVal* _this, std.CharAllocator* _Al)
    {
        return _this;
    }

    [SpecialName]
    public static unsafe std.CharAllocator* CharAllocatorConstruct(std.CharAllocator* _this, std.CharAllocator* _Right)
    {
        return _this;
    }

    /// <summary>
    /// An empty vector has first, used end and storage end all 0. Size, Destroy and Tidy test first
    /// for 0 to detect this state.
    /// </summary>
    [SpecialName]
    public static unsafe std.ModelGroupVector* ConstructVector(std.ModelGroupVector* _this)
    {
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
        return _this;
    }

    /// <summary>
    /// Frees the element block only when one exists, then zeroes the three pointers. After that a
    /// later Size reports 0 and a repeated call frees nothing. The groups the slots point to are
    /// not freed here.
    /// </summary>
    public static unsafe void Destroy(std.ModelGroupVector* _this)
    {
        int first = *(int*)((nint)_this + 4L);
        if (first != 0)
        {
            delete(first);
        }
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
    }

    /// <summary>
    /// Writes the first element's address into the caller's iterator and returns that iterator. For
    /// an empty vector the address is 0.
    /// </summary>
    public static unsafe std.ModelGroupVector.iterator* Begin(std.ModelGroupVector* _this, std.ModelGroupVector.iterator* result)
    {
        *(int*)result = *(int*)((nint)_this + 4L);
        return result;
    }

    /// <summary>
    /// An iterator is one 32-bit address at offset 0; a default iterator holds 0.
    /// </summary>
    [SpecialName]
    public static unsafe std.ModelGroupVector.iterator* ConstructIterator(std.ModelGroupVector.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Returns the stored address as a pointer to the element slot, so reading through it yields
    /// the group pointer kept there.
    /// </summary>
    public static unsafe C3DModel.CGroup** Dereference(std.ModelGroupVector.iterator* _this)
    {
        return (C3DModel.CGroup**)(*(int*)_this);
    }

    /// <summary>
    /// The size at offset 20 counts chars without the terminator.
    /// </summary>
    public static unsafe uint StringSize(std.basic_string* _this)
    {
        return (uint)(*(int*)((nint)_this + 20L));
    }

    public static unsafe sbyte* StringData(std.basic_string* _this)
    {
        // Same inline-or-heap choice as StringCStr.
        return 16u <= (uint)(*(int*)((nint)_this + 24L)) ? (sbyte*)(*(int*)((nint)_this + 4L)) : (sbyte*)((nint)_this + 4L);
    }

    /// <summary>
    /// _Count is not needed here, because delete releases the whole block.
    /// </summary>
    public static unsafe void CharAllocatorDeallocate(std.CharAllocator* _this, sbyte* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Sets up storage for _Capacity pointer slots with none in use. First and used end both point
    /// at the new block, and storage end points at the block plus 4*_Capacity bytes. The pointers
    /// are cleared first, so a zero request leaves an empty vector and returns false. Example:
    /// capacity 5 gives a 20-byte block with storage end at block+20 and Size 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool Buy(std.ModelGroupVector* _this, uint _Capacity)
    {
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
        
        if (_Capacity == 0)
        {
            return false;
        }

        // 1073741823 is the largest slot count whose byte size, times 4, still fits in 32 bits
        // (4294967292).
        if (1073741823u < _Capacity)
        {
            ThrowLengthError(_this);
        }

        var byteCount = _Capacity * 4;
        var storage = @new(byteCount);
        *(int*)((nint)_this + 4L) = storage;
        *(int*)((nint)_this + 8L) = storage;
        *(int*)((nint)_this + 12L) = (int)byteCount + storage;

        return true;
    }

    public static unsafe void DestroyElements(std.ModelGroupVector* _this, C3DModel.CGroup** _First, C3DModel.CGroup** _Last)
    {
    }

    /// <summary>
    /// Releases storage the same way as Destroy: it frees the block if there is one, then leaves
    /// first, used end and storage end at 0.
    /// </summary>
    public static unsafe void Tidy(std.ModelGroupVector* _this)
    {
        int first = *(int*)((nint)_this + 4L);
        if (first != 0)
        {
            delete(first);
        }
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
    }

    [SpecialName]
    public static unsafe std.ModelGroupVectorVal* ConstructVectorVal(std.ModelGroupVectorVal* _this, std.ModelGroupAllocator* _Al)
    {
        return _this;
    }

    [SpecialName]
    public static unsafe std.ModelGroupAllocator* ConstructAllocator(std.ModelGroupAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// Stores the address of _Ptr as a 32-bit int, the form every address takes in these
    /// containers.
    /// </summary>
    [SpecialName]
    public static unsafe std.ModelGroupVector.iterator* ConstructIterator(std.ModelGroupVector.iterator* _this, C3DModel.CGroup** _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    /// <summary>
    /// _Off counts elements, and shifting it left by 2 turns it into bytes for 4-byte slots.
    /// Example: _Off 3 moves the address 12 bytes forward, and _Off -1 moves it 4 bytes back.
    /// </summary>
    public static unsafe std.ModelGroupVector.iterator* Advance(std.ModelGroupVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        return _this;
    }

    [SpecialName]
    public static unsafe std.ModelGroupVector.const_iterator* ConstructIterator(std.ModelGroupVector.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe C3DModel.CGroup** Dereference(std.ModelGroupVector.const_iterator* _this)
    {
        return (C3DModel.CGroup**)(*(int*)_this);
    }

    /// <summary>
    /// Returns a fixed cap one below UInt32.MaxValue, whatever the string contains.
    /// </summary>
    public static unsafe uint StringMaxSize(std.basic_string* _this)
    {
        return 4294967294u;
    }

    [SpecialName]
    public static unsafe std.GameFaceAllocator* ConstructAllocator(std.GameFaceAllocator* _this, std.GameFaceAllocator* _Right)
    {
        return _this;
    }

    [SpecialName]
    public static unsafe std.GameVec3Allocator* ConstructAllocator(std.GameVec3Allocator* _this, std.GameVec3Allocator* _Right)
    {
        return _this;
    }

    /// <summary>
    /// This is the same slot limit that Buy checks before allocating.
    /// </summary>
    public static unsafe uint MaxSize(std.ModelGroupVector* _this)
    {
        return 1073741823u;
    }

    [SpecialName]
    public static unsafe std.ModelGroupAllocator* ConstructAllocator(std.ModelGroupAllocator* _this, std.ModelGroupAllocator* _Right)
    {
        return _this;
    }

    /// <summary>
    /// Frees the whole block with delete; _Count plays no part in the release.
    /// </summary>
    public static unsafe void Deallocate(std.ModelGroupAllocator* _this, C3DModel.CGroup** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Requests _Count &lt;&lt; 2 bytes, 4 per group pointer; for example, 10 slots need 40 bytes.
    /// The shift stays within 32 bits only for counts up to MaxSize (1073741823).
    /// </summary>
    public static unsafe C3DModel.CGroup** Allocate(std.ModelGroupAllocator* _this, uint _Count)
    {
        return (C3DModel.CGroup**)@new(_Count << 2);
    }

    [SpecialName]
    public static unsafe std.ModelGroupVector.const_iterator* ConstructIterator(std.ModelGroupVector.const_iterator* _this, C3DModel.CGroup** _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    /// <summary>
    /// Uses the same empty inline setup as the copying constructor, then assigns the text of _Ptr
    /// up to its zero byte. _Ptr must be zero-terminated for strlen.
    /// </summary>
    [SpecialName]
    public static unsafe std.basic_string* StringConstruct(std.basic_string* _this, sbyte* _Ptr)
    {
        *(int*)((nint)_this + 24L) = 15;
        *(int*)((nint)_this + 20L) = 0;
        *(sbyte*)((nint)_this + 4L) = 0;
        var count = strlen(_Ptr);
        StringAssign(_this, _Ptr, count);
        return _this;
    }

    /// <summary>
    /// Chars are one byte each, so the count is used as the byte size without scaling.
    /// </summary>
    public static unsafe sbyte* CharAllocatorAllocate(std.CharAllocator* _this, uint _Count)
    {
        return (sbyte*)@new(_Count);
    }

    public static unsafe uint CharAllocatorMaxSize(std.CharAllocator* _this)
    {
        return UInt32.MaxValue;
    }

    public static unsafe uint MaxSize(std.ModelGroupAllocator* _this)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Measures _Ptr with strlen and passes that length to the counted StringAssign overload.
    /// </summary>
    public static unsafe std.basic_string* StringAssign(std.basic_string* _this, sbyte* _Ptr)
    {
        var count = strlen(_Ptr);
        return StringAssign(_this, _Ptr, count);
    }

    [SpecialName]
    public static unsafe std.CharAllocator* CharAllocatorConstruct(std.CharAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// Reports whether _Ptr points into the current text, the half-open range from the text start
    /// up to start plus size. Example: inline text of size 5 at this+4 gives true for this+4
    /// through this+8 and false for this+9, where the terminator sits.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool StringInside(std.basic_string* _this, sbyte* _Ptr)
    {
        std.basic_string* field;
        int start;
        // Both branches use offset 4. The heap case reads the pointer stored there, and the inline
        // case uses the address of offset 4 itself.
        if (16u <= (uint)(*(int*)((nint)_this + 24L)))
        {
            field = (std.basic_string*)((nint)_this + 4L);
            start = *(int*)field;
        }
        else
        {
            field = (std.basic_string*)((nint)_this + 4L);
            start = (int)field;
        }
        // Both comparisons are made on unsigned values, so addresses with the top bit set still
        // order by magnitude.
        if ((ulong)_Ptr >= (uint)start)
        {
            int text = ((16u <= (uint)(*(int*)((nint)_this + 24L))) ? (*(int*)field) : (int)field);
            if ((uint)(*(int*)((nint)_this + 20L) + text) > (ulong)_Ptr)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The elements are plain pointers, so nothing runs per element and the groups they point to
    /// are left as they are.
    /// </summary>
    public static unsafe void DestroyRange(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, std.ModelGroupAllocator* _Al)
    {
    }

    /// <summary>
    /// The hint is not consulted; the result is a fresh block with 4 bytes per slot.
    /// </summary>
    public static unsafe C3DModel.CGroup** Allocate(uint _Count, C3DModel.CGroup** hint)
    {
        return (C3DModel.CGroup**)@new(_Count << 2);
    }

    public static unsafe sbyte* Allocate(uint _Count, sbyte* hint)
    {
        return (sbyte*)@new(_Count);
    }

    /// <summary>
    /// Returns the tag value taken by the Move, MoveBackward, UninitializedMove, UninitializedFillN
    /// and DestroyRange overloads, which selects their raw-pointer forms.
    /// </summary>
    public static unsafe std._Scalar_ptr_iterator_tag PointerCategory(C3DModel.CGroup** _First, C3DModel.CGroup** _Last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Copies the pointers in [_First, _Last) to _Dest and returns the address just past the last
    /// slot written. The byte distance is turned into a whole slot count and scaled back to bytes.
    /// Example: _First 0x1000, _Last 0x100C and _Dest 0x2000 copy 12 bytes and return 0x200C.
    /// </summary>
    public static unsafe C3DModel.CGroup** Move(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, C3DModel.CGroup** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel.CGroup**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    public static unsafe void DestroyRange(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, std.ModelGroupAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Writes the one pointer held at *_Val into _Count consecutive slots starting at _First. A
    /// count of 0 writes nothing. Example: _Count 3 fills bytes 0 to 11 from _First with the same
    /// value.
    /// </summary>
    public static unsafe void UninitializedFillN(C3DModel.CGroup** _First, uint _Count, C3DModel.CGroup** _Val, std.ModelGroupAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        if (0u < _Count)
        {
            uint index = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (C3DModel.CGroup**)((nint)_First + 4L);
                --index;
            }
            while (index > 0);
        }
    }

    /// <summary>
    /// _Dest marks the end of the destination, so the block lands in [_Dest - bytes, _Dest) and the
    /// start of that range is returned. Example: 3 slots with _Dest 0x2010 are copied to 0x2004,
    /// and 0x2004 is returned. memmove keeps overlapping shifts toward higher addresses correct.
    /// </summary>
    public static unsafe C3DModel.CGroup** MoveBackward(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, C3DModel.CGroup** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel.CGroup**)memmove((void*)((nint)_Dest - (int)byteCount), _First, byteCount);
    }

    /// <summary>
    /// Copies and returns the same way as Move. The destination slots need no prior contents,
    /// because the pointers are copied as raw bytes.
    /// </summary>
    public static unsafe C3DModel.CGroup** UninitializedMove(C3DModel.CGroup** _First, C3DModel.CGroup** _Last, C3DModel.CGroup** _Dest, std.ModelGroupAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel.CGroup**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Widens the argument to double for sqrt and narrows the result back to float.
    /// </summary>
    public static float sqrtf(float _X)
    {
        return (float)sqrt((double)_X);
    }

    public static float sqrt(float _X)
    {
        return (float)sqrt((double)_X);
    }

    /// <summary>
    /// Zero bits in each 4-byte slot read back as 0.0f, so this builds the vector (0, 0, 0).
    /// </summary>
    [SpecialName]
    public static unsafe CGameVec3* GameVec3Construct(CGameVec3* _this)
    {
        *(int*)_this = 0;
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        return _this;
    }

    [SpecialName]
    public static unsafe CGameVec3* GameVec3Construct(CGameVec3* _this, float X, float Y, float Z)
    {
        *(float*)_this = X;
        *(float*)((nint)_this + 4L) = Y;
        *(float*)((nint)_this + 8L) = Z;
        return _this;
    }

    public static unsafe CGameVec3* GameVec3Subtract(CGameVec3* _this, CGameVec3* result, CGameVec3* pt)
    {
        // The result is _this minus pt per component; y and z are read before result is written, so
        // result may be the same object as _this or pt.
        var y = *(float*)((nint)_this + 4L) - *(float*)((nint)pt + 4L);
        var z= *(float*)((nint)_this + 8L) - *(float*)((nint)pt + 8L);
        *(float*)result = *(float*)_this - *(float*)pt;
        *(float*)((nint)result + 4L) = y;
        *(float*)((nint)result + 8L) = z;
        return result;
    }

    /// <summary>
    /// Returns the sum of the squared components without taking the square root. Example: (1, 2, 2)
    /// gives 9.
    /// </summary>
    public static unsafe float GameVec3LengthSquared(CGameVec3* _this)
    {
        var z = *(float*)((nint)_this + 8L);
        var y = *(float*)((nint)_this + 4L);
        var x = *(float*)((nint)_this);
        return x * x + y * y + z * z;
    }

    /// <summary>
    /// Takes the square root of the same sum; for example, (1, 2, 2) gives 3.
    /// </summary>
    public static unsafe float GameVec3Length(CGameVec3* _this)
    {
        var z = *(float*)((nint)_this + 8L);
        var y = *(float*)((nint)_this + 4L);
        var x = *(float*)((nint)_this);
        return (float)sqrt(x * x + y * y + z * z);
    }

    /// <summary>
    /// Offset 0 holds iNum, offsets 4 to 12 start at 0, and offsets 16, 20 and 24 keep the three
    /// vertex addresses as 32-bit ints. Only the addresses are stored, so the face reads the
    /// caller's vertices rather than copies of them.
    /// </summary>
    [SpecialName]
    public static unsafe CGameFace* GameFaceConstruct(CGameFace* _this, int iNum, CGameVec3* p1, CGameVec3* p2, CGameVec3* p3)
    {
        *(int*)_this = iNum;
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
        *(int*)((nint)_this + 16L) = (int)p1;
        *(int*)((nint)_this + 20L) = (int)p2;
        *(int*)((nint)_this + 24L) = (int)p3;
        return _this;
    }

    /// <summary>
    /// A handle of 0 means no open file, and FileOpen and FileClose use that meaning.
    /// </summary>
    [SpecialName]
    public static unsafe CFile* FileConstruct(CFile* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Calls fclose only for a nonzero handle, so closing a file that never opened does nothing.
    /// </summary>
    public static unsafe void FileClose(CFile* _this)
    {
        int handle = *(int*)_this;
        if (handle != 0)
        {
            fclose(handle);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool FileOpen(CFile* _this, sbyte* szFileName, sbyte* szMode)
    {
        // The C runtime's handle is kept at offset 0; a file that does not open leaves it 0.
        *(int*)_this = fopen(szFileName, szMode);
        return *(int*)_this != 0;
    }

    /// <summary>
    /// fgets reads at most 1023 chars plus a terminator and stops after a newline, so pData needs
    /// room for 1024 bytes. It returns pData, or null at end of file or on a read error.
    /// </summary>
    public static unsafe sbyte* FileReadLine(CFile* _this, sbyte* pData)
    {
        return fgets(pData, 1024, *(int*)_this);
    }

    /// <summary>
    /// Forwards to the base group teardown by reinterpreting the pointer, so the base group data is
    /// taken to start at the same address.
    /// </summary>
    public static unsafe void ModelDXFOpenGLGroupDestroy(C3DModelDXFOpenGL.CGroup* _this)
    {
        ModelGroupDestroy((C3DModel.CGroup*)_this);
    }

    /// <summary>
    /// Counts elements with the same rule as the model group list: (used end - first) / 4, or 0
    /// when there is no storage.
    /// </summary>
    public static unsafe uint Size(std.GameFaceVector* _this)
    {
        var first = *(int*)((nint)_this + 4L);
        return (uint)((first != 0) ? 
            ((*(int*)((nint)_this + 8L) - first) >> 2) :
            0);
    }

    /// <summary>
    /// Frees only the block of face pointers; the faces themselves are not deleted here.
    /// </summary>
    public static unsafe void Destroy(std.GameFaceVector* _this)
    {
        int first = *(int*)((nint)_this + 4L);
        if (first != 0)
        {
            delete(first);
        }
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
    }

    public static unsafe std.GameFaceVector.iterator* Begin(std.GameFaceVector* _this, std.GameFaceVector.iterator* result)
    {
        *(int*)result = *(int*)((nint)_this + 4L);
        return result;
    }

    public static unsafe CGameFace** Dereference(std.GameFaceVector.iterator* _this)
    {
        return (CGameFace**)(*(int*)_this);
    }

    /// <summary>
    /// Frees only the block of vertex pointers and resets the vector to empty; the vertices are not
    /// deleted.
    /// </summary>
    public static unsafe void Destroy(std.GameVec3Vector* _this)
    {
        int first = *(int*)((nint)_this + 4L);
        if (first != 0)
        {
            delete(first);
        }
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
    }

    /// <summary>
    /// Example: _Capacity 8 allocates 32 bytes and puts storage end at block+32, so Size is 0 and
    /// eight slots are free.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool Buy(std.GameFaceVector* _this, uint _Capacity)
    {
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // Above 1073741823 slots, times 4 would overflow 32 bits, so ThrowLengthError handles it
        // and nothing is allocated.
        if (1073741823u < _Capacity)
        {
            ThrowLengthError(_this);
        }
        else
        {
            var byteCount = _Capacity * 4;
            var storage = @new(byteCount);
            *(int*)((nint)_this + 4L) = storage;
            *(int*)((nint)_this + 8L) = storage;
            *(int*)((nint)_this + 12L) = (int)byteCount + storage;
        }
        return true;
    }

    public static unsafe void Tidy(std.GameFaceVector* _this)
    {
        var first = *(int*)((nint)_this + 4L);
        if (first != 0)
        {
            var tag = default(std._Scalar_ptr_iterator_tag);
            // The elements in [first, used end) are handed to DestroyRange before the block is
            // freed, so the block is still valid while they are handled.
            DestroyRange((CGameFace**)first, (CGameFace**)(*(int*)((nint)_this + 8L)), (std.GameFaceAllocator*)_this, tag);
            delete(*(int*)((nint)_this + 4L));
        }
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
    }

    [SpecialName]
    public static unsafe std.GameFaceVector.iterator* ConstructIterator(std.GameFaceVector.iterator* _this, CGameFace** _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    /// <summary>
    /// Steps the same way as the group iterator: 4 bytes for each unit of _Off.
    /// </summary>
    public static unsafe std.GameFaceVector.iterator* Advance(std.GameFaceVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        return _this;
    }

    public static unsafe CGameFace** Dereference(std.GameFaceVector.const_iterator* _this)
    {
        return (CGameFace**)(*(int*)_this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool Buy(std.GameVec3Vector* _this, uint _Capacity)
    {
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // Same 1073741823 limit as the face list's Buy, so the 4-byte size cannot wrap.
        if (1073741823u < _Capacity)
        {
            ThrowLengthError(_this);
        }
        else
        {
            var byteCount = _Capacity * 4;
            var storage = @new(byteCount);
            *(int*)((nint)_this + 4L) = storage;
            *(int*)((nint)_this + 8L) = storage;
            *(int*)((nint)_this + 12L) = (int)byteCount + storage;
        }
        return true;
    }

    public static unsafe void Tidy(std.GameVec3Vector* _this)
    {
        var first = *(int*)((nint)_this + 4L);
        if (first != 0)
        {
            var tag = default(std._Scalar_ptr_iterator_tag);
            // The elements are passed to DestroyRange while the block is still allocated; the free
            // comes after.
            DestroyRange((CGameVec3**)first, (CGameVec3**)(*(int*)((nint)_this + 8L)), (std.GameVec3Allocator*)_this, tag);
            delete(*(int*)((nint)_this + 4L));
        }
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
    }

    [SpecialName]
    public static unsafe std.GameFaceVector.const_iterator* ConstructIterator(std.GameFaceVector.const_iterator* _this, CGameFace** _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    /// <summary>
    /// The face, vertex and model overloads below repeat the pointer-copy arithmetic of the group
    /// versions; only the pointee type differs.
    /// </summary>
    public static unsafe CGameFace** Move(CGameFace** _First, CGameFace** _Last, CGameFace** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameFace**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    public static unsafe CGameVec3** Move(CGameVec3** _First, CGameVec3** _Last, CGameVec3** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameVec3**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    public static unsafe void DestroyRange(CGameFace** _First, CGameFace** _Last, std.GameFaceAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    public static unsafe void UninitializedFillN(CGameFace** _First, uint _Count, CGameFace** _Val, std.GameFaceAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        if (0u < _Count)
        {
            uint index = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (CGameFace**)((nint)_First + 4L);
                --index;
            }
            while (index > 0);
        }
    }

    public static unsafe void DestroyRange(CGameVec3** _First, CGameVec3** _Last, std.GameVec3Allocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    public static unsafe void UninitializedFillN(CGameVec3** _First, uint _Count, CGameVec3** _Val, std.GameVec3Allocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        if (0u < _Count)
        {
            uint index = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (CGameVec3**)((nint)_First + 4L);
                --index;
            }
            while (index > 0);
        }
    }

    public static unsafe CGameFace** MoveBackward(CGameFace** _First, CGameFace** _Last, CGameFace** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameFace**)memmove((void*)((nint)_Dest - (int)byteCount), _First, byteCount);
    }

    public static unsafe CGameVec3** MoveBackward(CGameVec3** _First, CGameVec3** _Last, CGameVec3** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameVec3**)memmove((void*)((nint)_Dest - (int)byteCount), _First, byteCount);
    }

    public static unsafe CGameFace** UninitializedMove(CGameFace** _First, CGameFace** _Last, CGameFace** _Dest, std.GameFaceAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameFace**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    public static unsafe CGameVec3** UninitializedMove(CGameVec3** _First, CGameVec3** _Last, CGameVec3** _Dest, std.GameVec3Allocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (CGameVec3**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    public static unsafe C3DModel** Move(C3DModel** _First, C3DModel** _Last, C3DModel** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    public static unsafe void DestroyRange(C3DModel** _First, C3DModel** _Last, std.ModelAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    public static unsafe void UninitializedFillN(C3DModel** _First, uint _Count, C3DModel** _Val, std.ModelAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        if (0u < _Count)
        {
            uint index = _Count;
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (C3DModel**)((nint)_First + 4L);
                --index;
            }
            while (index > 0);
        }
    }

    public static unsafe C3DModel** MoveBackward(C3DModel** _First, C3DModel** _Last, C3DModel** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel**)memmove((void*)((nint)_Dest - (int)byteCount), _First, byteCount);
    }

    public static unsafe C3DModel** UninitializedMove(C3DModel** _First, C3DModel** _Last, C3DModel** _Dest, std.ModelAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        var byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (C3DModel**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Only records pResourceManager at offset 24. Nothing is checked, so it returns true even for
    /// a null manager.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ModelManagerCreate(C3DModelManager* _this, CResourceManager* pResourceManager)
    {
        *(int*)((nint)_this + 24L) = (int)pResourceManager;
        return true;
    }

    /// <summary>
    /// Sets the same empty state as the group vector: three zero pointers at offsets 4, 8 and 12.
    /// </summary>
    [SpecialName]
    public static unsafe std.ModelVector* ConstructVector(std.ModelVector* _this)
    {
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
        return _this;
    }

    public static unsafe void Destroy(std.ModelVector* _this)
    {
        var first = *(int*)((nint)_this + 4L);
        if (first != 0)
        {
            delete(first);
        }
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
    }

    public static unsafe std.ModelVector.iterator* Begin(std.ModelVector* _this, std.ModelVector.iterator* result)
    {
        *(int*)result = *(int*)((nint)_this + 4L);
        return result;
    }

    public static unsafe uint Size(std.ModelVector* _this)
    {
        var first = *(int*)((nint)_this + 4L);
        return (uint)((first != 0) ? 
            ((*(int*)((nint)_this + 8L) - first) >> 2) :
            0);
    }

    [SpecialName]
    public static unsafe std.ModelVector.iterator* ConstructIterator(std.ModelVector.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe C3DModel** Dereference(std.ModelVector.iterator* _this)
    {
        return (C3DModel**)(*(int*)_this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool Buy(std.ModelVector* _this, uint _Capacity)
    {
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        // Same 1073741823 limit on the slot count as the model group list's Buy.
        if (1073741823u < _Capacity)
        {
            ThrowLengthError(_this);
        }

        var byteCount = _Capacity * 4;
        var storage = @new(byteCount);
        *(int*)((nint)_this + 4L) = storage;
        *(int*)((nint)_this + 8L) = storage;
        *(int*)((nint)_this + 12L) = (int)byteCount + storage;
        return true;
    }

    public static unsafe void DestroyElements(std.ModelVector* _this, C3DModel** _First, C3DModel** _Last)
    {
    }

    public static unsafe void Tidy(std.ModelVector* _this)
    {
        var first = *(int*)((nint)_this + 4L);
        if (first != 0)
        {
            delete(first);
        }
        *(int*)((nint)_this + 4L) = 0;
        *(int*)((nint)_this + 8L) = 0;
        *(int*)((nint)_this + 12L) = 0;
    }

    [SpecialName]
    public static unsafe std.ModelVectorVal* ConstructVectorVal(std.ModelVectorVal* _this, std.ModelAllocator* _Al)
    {
        return _this;
    }

    [SpecialName]
    public static unsafe std.ModelAllocator* ConstructAllocator(std.ModelAllocator* _this)
    {
        return _this;
    }

    [SpecialName]
    public static unsafe std.ModelVector.iterator* ConstructIterator(std.ModelVector.iterator* _this, C3DModel** _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    public static unsafe std.ModelVector.iterator* Advance(std.ModelVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        return _this;
    }

    [SpecialName]
    public static unsafe std.ModelVector.const_iterator* ConstructIterator(std.ModelVector.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe C3DModel** Dereference(std.ModelVector.const_iterator* _this)
    {
        return (C3DModel**)(*(int*)_this);
    }

    public static unsafe uint MaxSize(std.ModelVector* _this)
    {
        return 1073741823u;
    }

    [SpecialName]
    public static unsafe std.ModelAllocator* ConstructAllocator(std.ModelAllocator* _this, std.ModelAllocator* _Right)
    {
        return _this;
    }

    public static unsafe void Deallocate(std.ModelAllocator* _this, C3DModel** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    public static unsafe C3DModel** Allocate(std.ModelAllocator* _this, uint _Count)
    {
        return (C3DModel**)@new(_Count << 2);
    }

    [SpecialName]
    public static unsafe std.ModelVector.const_iterator* ConstructIterator(std.ModelVector.const_iterator* _this, C3DModel** _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    public static unsafe uint MaxSize(std.ModelAllocator* _this)
    {
        return 1073741823u;
    }

    public static unsafe void DestroyRange(C3DModel** _First, C3DModel** _Last, std.ModelAllocator* _Al)
    {
    }

    public static unsafe C3DModel** Allocate(uint _Count, C3DModel** hint)
    {
        return (C3DModel**)@new(_Count << 2);
    }

    public static unsafe std._Scalar_ptr_iterator_tag PointerCategory(C3DModel** _First, C3DModel** _Last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// These are float wrappers over the double-precision routines: the argument is widened and the
    /// result is narrowed, so precision beyond float is dropped.
    /// </summary>
    public static float acosf(float _X)
    {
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

    /// <summary>
    /// Scales the vector in place; f = 0 gives the zero vector and f = -1 reverses it.
    /// </summary>
    public static unsafe void GameVec3Multiply(CGameVec3* _this, float f)
    {
        *(float*)_this = *(float*)_this * f;
        *(float*)((nint)_this + 4L) = *(float*)((nint)_this + 4L) * f;
        *(float*)((nint)_this + 8L) = *(float*)((nint)_this + 8L) * f;
    }

    /// <summary>
    /// Divides each component by the length so the result has length 1. Example: (3, 4, 0) has
    /// length 5 and becomes (0.6, 0.8, 0).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool GameVec3Normalize(CGameVec3* _this)
    {
        var z = *(float*)((nint)_this + 8L);
        var y = *(float*)((nint)_this + 4L);
        var x = *(float*)((nint)_this);
        // Length of the vector, as in GameVec3Length.
        var length = (float)sqrt((x * x + y * y) + (z * z));
        // Only an exact zero length is rejected, which leaves the vector unchanged and avoids a
        // division by zero. Very small lengths still divide.
        if (length == 0f)
        {
            return false;
        }
        *(float*)_this = *(float*)_this / length;
        *(float*)((nint)_this + 4L) = *(float*)((nint)_this + 4L) / length;
        *(float*)((nint)_this + 8L) = *(float*)((nint)_this + 8L) / length;
        return true;
    }

    /// <summary>
    /// Returns the address of the field at offset 48, not its value, so a caller can read or
    /// replace the stored device context handle.
    /// </summary>
    public static unsafe HDC__** JDIBGetDCPointer(C3DObjectOpenGL.CJDIB* _this)
    {
        return (HDC__**)((nint)_this + 48L);
    }

    /// <summary>
    /// Reads the 32-bit address stored at offset 28 and returns it as a byte pointer.
    /// </summary>
    public static unsafe byte* JDIBGetBits(C3DObjectOpenGL.CJDIB* _this)
    {
        return (byte*)(*(int*)((nint)_this + 28L));
    }
}
