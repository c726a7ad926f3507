    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    internal partial class Module
    {
        public unsafe static CGameVec3* GetPosition(CObjectBase* b)
        {
            // Pointers and positions here are raw byte offsets into the native object. Changing a
            // field layout on the native side means changing every offset in this class.
            return (CGameVec3*)((byte*)b + 12);
        }

        public unsafe static CGameVec3* GetPrevPosition(CObjectBase* b)
        {
            return (CGameVec3*)((byte*)b + 28);
        }

        /// <summary>
        /// Marks the face active, clears its group ID and unlinks it. The render flag at offset 9
        /// and the block pointer at 100 are left as they were.
        /// </summary>
        public unsafe static void InitFace(CObjectBlock.CFace* b)
        {
            *(sbyte*)((byte*)b + 8) = 1;
            *(short*)((byte*)b + 10) = 0;
            *(int*)((byte*)b + 4) = 0;
        }

        public unsafe static CGameVec3* GetNormal(CObjectBlock.CFace* b)
        {
            return (CGameVec3*)((byte*)b + 16);
        }

        /// <summary>
        /// Group ID is a 16-bit field at offset 10, next to the active (8) and render (9) bytes.
        /// </summary>
        public unsafe static void SetGroupID(CObjectBlock.CFace* b, ushort bGroupID)
        {
            *(ushort*)((byte*)b + 10) = bGroupID;
        }

        public unsafe static void SetConnect(CObjectBlock.CFace* b, CObjectBlock.CFace* pFace)
        {
            *(int*)((byte*)b + 4) = (int)pFace;
        }

        public unsafe static CObjectBlock.CFace* GetConnect(CObjectBlock.CFace* b)
        {
            return (CObjectBlock.CFace*)*(int*)((byte*)b + 4);
        }

        /// <summary>
        /// This writes a single byte at offset 8, the same byte IsActive tests against zero.
        /// </summary>
        public unsafe static void SetActive(CObjectBlock.CFace* b, [MarshalAs(UnmanagedType.U1)] bool bActive)
        {
            *(bool*)((byte*)b + 8) = bActive;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool IsActive(CObjectBlock.CFace* b)
        {
            return *((byte*)b + 8) != 0;
        }

        public unsafe static CObjectBlock* GetOwnerBlock(CObjectBlock.CFace* b)
        {
            // The owner block pointer is the face's first field, offset 0. This is separate from
            // the block pointer at offset 100 that SetBlock writes.
            return (CObjectBlock*)*(int*)b;
        }

        public unsafe static void InitBlock(CObjectBlock* b)
        {
        }

        /// <summary>
        /// Faces are laid out inline at offset 40, 104 bytes apart. The index is not checked, and
        /// the six faces end at byte 664, before the block fields at 760.
        /// </summary>
        public unsafe static CObjectBlock.CFace* GetFace(CObjectBlock* b, int iIndex)
        {
            return (CObjectBlock.CFace*)((byte*)b + iIndex * 104 + 40);
        }

        public unsafe static void SetGroup(CObjectBlock* b, CObjectBlockGroup* pGroup)
        {
            *(int*)((byte*)b + 768) = (int)pGroup;
        }

        public unsafe static CObjectBlockGroup* GetGroup(CObjectBlock* b)
        {
            return (CObjectBlockGroup*)*(int*)((byte*)b + 768);
        }

        public unsafe static CObjectBlockGroup* GetGroup(CObjectShape* b)
        {
            // A shape keeps its group pointer at offset 56, which is not the block's 768.
            return (CObjectBlockGroup*)*(int*)((byte*)b + 56);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool GetPixel(CGraphicsOpenGL* b, int iX, int iY, byte* byData1, byte* byData2, byte* byData3)
        {
            // Negative coordinates are rejected before any field is read; on every false return
            // the three output bytes are left untouched.
            if (iX >= 0 && iY >= 0)
            {
                int width = *(int*)((byte*)b + 4);
                // Width at offset 4 bounds iX, and height at offset 8 bounds iY, so x and y are
                // checked on their own and not as a flat index.
                if (iX < width)
                {
                    int h = *(int*)((byte*)b + 8);
                    if (iY < h)
                    {
                        // Rows are read bottom-up from the buffer pointer at offset 356, three
                        // bytes per pixel with width as the row stride. Example: width 4, height
                        // 3, iX 1, iY 1 gives byte offset ((3 - 1 - 1) * 4 + 1) * 3 = 15.
                        byte* data = (byte*)(((h - 1 - iY) * width + iX) * 3 + *(int*)((byte*)b + 356));
                        *byData1 = *data;
                        *byData2 = *(data + 1);
                        *byData3 = *(data + 2);
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Maps direction 0..5 to the unit vectors -Y, +Y, -Z, +Z, -X, +X. Any other value gives
        /// the zero vector, so callers can get a zero length back. f is returned so calls can be
        /// chained.
        /// </summary>
        public unsafe static CGameVec3* GetVectorOfDirection(CObjectBlockManager* b, CGameVec3* f, int iDirection)
        {
            switch (iDirection)
            {
                case 0:
                    *(float*)f = 0f;
                    *(float*)((byte*)f + 4) = -1f;
                    *(float*)((byte*)f + 8) = 0f;
                    break;
                case 1:
                    *(float*)f = 0f;
                    *(float*)((byte*)f + 4) = 1f;
                    *(float*)((byte*)f + 8) = 0f;
                    break;
                case 2:
                    *(float*)f = 0f;
                    *(float*)((byte*)f + 4) = 0f;
                    *(float*)((byte*)f + 8) = -1f;
                    break;
                case 3:
                    *(float*)f = 0f;
                    *(float*)((byte*)f + 4) = 0f;
                    *(float*)((byte*)f + 8) = 1f;
                    break;
                case 4:
                    *(float*)f = -1f;
                    *(float*)((byte*)f + 4) = 0f;
                    *(float*)((byte*)f + 8) = 0f;
                    break;
                case 5:
                    *(float*)f = 1f;
                    *(float*)((byte*)f + 4) = 0f;
                    *(float*)((byte*)f + 8) = 0f;
                    break;
                default:
                    *(float*)f = 0f;
                    *(float*)((byte*)f + 4) = 0f;
                    *(float*)((byte*)f + 8) = 0f;
                    break;
            }
            return f;
        }

        /// <summary>
        /// All three vectors use the same layout: first pointer at 4, last at 8, end of storage at
        /// 12, with 4-byte elements. Size is (last - first) / 4, so first 0x1000 and last 0x1010
        /// give 4.
        /// </summary>
        public unsafe static uint Size(std.BlockGroupVector* b)
        {
            uint first = (uint)*(int*)((byte*)b + 4);
            int result;
            // A null first pointer means no buffer was ever bought, and then the size is 0 without
            // reading last.
            if (first == 0)
            {
                result = 0;
            }
            else
            {
                result = (*(int*)((byte*)b + 8) - (int)first) >> 2;
            }
            return (uint)result;
        }

        public unsafe static uint Size(std.ObjectShapeVector* b)
        {
            uint first = (uint)*(int*)((byte*)b + 4);
            int result;
            if (first == 0)
            {
                result = 0;
            }
            else
            {
                result = (*(int*)((byte*)b + 8) - (int)first) >> 2;
            }
            return (uint)result;
        }

        [SpecialName]
        public unsafe static std.ObjectBlockVector* ConstructVector(std.ObjectBlockVector* b)
        {
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
            return b;
        }

        /// <summary>
        /// Only the pointer buffer is released. The blocks it points at are not deleted here, and
        /// DestroyElements does nothing, so those objects stay owned elsewhere.
        /// </summary>
        public unsafe static void Destroy(std.ObjectBlockVector* b)
        {
            uint first = (uint)*(int*)((byte*)b + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
        }

        [SpecialName]
        public unsafe static std.ObjectBlockVector.iterator* ConstructIterator(std.ObjectBlockVector.iterator* b)
        {
            *(int*)b = 0;
            return b;
        }

        [SpecialName]
        public unsafe static std.BlockGroupVector* ConstructVector(std.BlockGroupVector* b)
        {
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
            return b;
        }

        public unsafe static void Destroy(std.BlockGroupVector* b)
        {
            uint first = (uint)*(int*)((byte*)b + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
        }

        public unsafe static std.BlockGroupVector.iterator* Begin(std.BlockGroupVector* b, std.BlockGroupVector.iterator* f)
        {
            *(int*)f = *(int*)((byte*)b + 4);
            return f;
        }

        [SpecialName]
        public unsafe static std.BlockGroupVector.iterator* ConstructIterator(std.BlockGroupVector.iterator* b)
        {
            *(int*)b = 0;
            return b;
        }

        public unsafe static CObjectBlockGroup** Dereference(std.BlockGroupVector.iterator* b)
        {
            return (CObjectBlockGroup**)*(int*)b;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector* ConstructVector(std.ObjectShapeVector* b)
        {
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
            return b;
        }

        public unsafe static void Destroy(std.ObjectShapeVector* b)
        {
            uint first = (uint)*(int*)((byte*)b + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
        }

        public unsafe static std.ObjectShapeVector.iterator* Begin(std.ObjectShapeVector* b, std.ObjectShapeVector.iterator* f)
        {
            *(int*)f = *(int*)((byte*)b + 4);
            return f;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector.iterator* ConstructIterator(std.ObjectShapeVector.iterator* b)
        {
            *(int*)b = 0;
            return b;
        }

        public unsafe static CObjectShape** Dereference(std.ObjectShapeVector.iterator* b)
        {
            return (CObjectShape**)*(int*)b;
        }

        public unsafe static uint Capacity(std.ObjectBlockVector* b)
        {
            uint first = (uint)*(int*)((byte*)b + 4);
            int result;
            if (first == 0)
            {
                result = 0;
            }
            else
            {
                // Capacity uses the end-of-storage pointer at 12 instead of last at 8. Example: 10
                // slots bought gives (first + 40 - first) / 4 = 10.
                result = (*(int*)((byte*)b + 12) - (int)first) >> 2;
            }
            return (uint)result;
        }

        public unsafe static std.ObjectBlockVector.iterator* End(std.ObjectBlockVector* b, std.ObjectBlockVector.iterator* f)
        {
            *(int*)f = *(int*)((byte*)b + 8);
            return f;
        }

        /// <summary>
        /// All three pointers are nulled first, so the vector is left empty and valid both when the
        /// capacity is 0 (returns false) and before the allocation is attempted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool Buy(std.ObjectBlockVector* b, uint _Capacity)
        {
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
            if (_Capacity == 0)
            {
                return false;
            }
            // 1073741823 is the largest count whose byte size (count * 4) still fits in 32 bits. A
            // larger count is sent to ThrowLengthError before the multiply.
            if (1073741823 < _Capacity)
            {
                ThrowLengthError(b);
            }
            int storage;
            uint byteCount = _Capacity * 4;
            storage = (int)@new(byteCount);
            *(int*)((byte*)b + 4) = storage;
            *(int*)((byte*)b + 8) = storage;
            *(int*)((byte*)b + 12) = (int)byteCount + storage;
            return true;
        }

        public unsafe static void DestroyElements(std.ObjectBlockVector* b, CObjectBlock** _First, CObjectBlock** _Last)
        {
        }

        /// <summary>
        /// Same release as Destroy: frees the buffer, never the pointed-to objects, and leaves all
        /// three pointers null.
        /// </summary>
        public unsafe static void Tidy(std.ObjectBlockVector* b)
        {
            uint first = (uint)*(int*)((byte*)b + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
        }

        public unsafe static CObjectBlock** UninitializedFill(std.ObjectBlockVector* b, CObjectBlock** _Ptr, uint _Count, CObjectBlock** _Val)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            UninitializedFillN(_Ptr, _Count, _Val, (std.ObjectBlockAllocator*)b, tag);
            // Returns one past the last slot written, _Ptr + _Count elements, so callers can
            // continue from there.
            return (CObjectBlock**)((byte*)_Ptr + (int)(_Count * 4u));
        }

        [SpecialName]
        public unsafe static std.ObjectBlockVectorVal* ConstructVectorVal(std.ObjectBlockVectorVal* b, std.ObjectBlockAllocator* _Al)
        {
            return b;
        }

        [SpecialName]
        public unsafe static std.ObjectBlockAllocator* ConstructAllocator(std.ObjectBlockAllocator* b)
        {
            return b;
        }

        [SpecialName]
        public unsafe static std.ObjectBlockVector.const_iterator* ConstructIterator(std.ObjectBlockVector.const_iterator* b)
        {
            *(int*)b = 0;
            return b;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool Buy(std.BlockGroupVector* b, uint _Capacity)
        {
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
            if (_Capacity == 0)
            {
                return false;
            }
            if (1073741823 < _Capacity)
            {
                ThrowLengthError(b);
            }
            int storage;
            uint byteCount = _Capacity * 4;
            storage = (int)@new(byteCount);
            *(int*)((byte*)b + 4) = storage;
            *(int*)((byte*)b + 8) = storage;
            *(int*)((byte*)b + 12) = (int)byteCount + storage;
            return true;
        }

        public unsafe static void DestroyElements(std.BlockGroupVector* b, CObjectBlockGroup** _First, CObjectBlockGroup** _Last)
        {
        }

        public unsafe static void Tidy(std.BlockGroupVector* b)
        {
            uint first = (uint)*(int*)((byte*)b + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
        }

        [SpecialName]
        public unsafe static std.BlockGroupVectorVal* ConstructVectorVal(std.BlockGroupVectorVal* b, std.BlockGroupAllocator* _Al)
        {
            return b;
        }

        [SpecialName]
        public unsafe static std.BlockGroupAllocator* ConstructAllocator(std.BlockGroupAllocator* b)
        {
            return b;
        }

        [SpecialName]
        public unsafe static std.BlockGroupVector.iterator* ConstructIterator(std.BlockGroupVector.iterator* b, CObjectBlockGroup** _Ptr)
        {
            *(int*)b = (int)_Ptr;
            return b;
        }

        public unsafe static std.BlockGroupVector.iterator* Advance(std.BlockGroupVector.iterator* b, int _Off)
        {
            *(int*)b = *(int*)b + (_Off << 2);
            return b;
        }

        [SpecialName]
        public unsafe static std.BlockGroupVector.const_iterator* ConstructIterator(std.BlockGroupVector.const_iterator* b)
        {
            *(int*)b = 0;
            return b;
        }

        public unsafe static CObjectBlockGroup** Dereference(std.BlockGroupVector.const_iterator* b)
        {
            return (CObjectBlockGroup**)*(int*)b;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool Buy(std.ObjectShapeVector* b, uint _Capacity)
        {
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
            if (_Capacity == 0)
            {
                return false;
            }
            if (1073741823 < _Capacity)
            {
                ThrowLengthError(b);
            }
            int storage;
            uint byteCount = _Capacity * 4;
            storage = (int)@new(byteCount);
            *(int*)((byte*)b + 4) = storage;
            *(int*)((byte*)b + 8) = storage;
            *(int*)((byte*)b + 12) = (int)byteCount + storage;
            return true;
        }

        public unsafe static void DestroyElements(std.ObjectShapeVector* b, CObjectShape** _First, CObjectShape** _Last)
        {
        }

        public unsafe static void Tidy(std.ObjectShapeVector* b)
        {
            uint first = (uint)*(int*)((byte*)b + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)b + 4) = 0;
            *(int*)((byte*)b + 8) = 0;
            *(int*)((byte*)b + 12) = 0;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVectorVal* ConstructVectorVal(std.ObjectShapeVectorVal* b, std.ObjectShapeAllocator* _Al)
        {
            return b;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeAllocator* ConstructAllocator(std.ObjectShapeAllocator* b)
        {
            return b;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector.iterator* ConstructIterator(std.ObjectShapeVector.iterator* b, CObjectShape** _Ptr)
        {
            *(int*)b = (int)_Ptr;
            return b;
        }

        public unsafe static std.ObjectShapeVector.iterator* Advance(std.ObjectShapeVector.iterator* b, int _Off)
        {
            *(int*)b = *(int*)b + (_Off << 2);
            return b;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector.const_iterator* ConstructIterator(std.ObjectShapeVector.const_iterator* b)
        {
            *(int*)b = 0;
            return b;
        }

        public unsafe static CObjectShape** Dereference(std.ObjectShapeVector.const_iterator* b)
        {
            return (CObjectShape**)*(int*)b;
        }

        public unsafe static uint MaxSize(std.ObjectBlockVector* b)
        {
            return 1073741823;
        }

        /// <summary>
        /// The size argument is ignored, since the buffer is released with a plain delete.
        /// </summary>
        public unsafe static void Deallocate(std.ObjectBlockAllocator* b, CObjectBlock** _Ptr, uint __unnamed001)
        {
            delete((void*)_Ptr);
        }

        public unsafe static CObjectBlock** Allocate(std.ObjectBlockAllocator* b, uint _Count)
        {
            // _Count is shifted into bytes with no overflow check here; Buy checks the limit
            // before it allocates.
            return (CObjectBlock**)@new(_Count << 2);
        }

        public unsafe static uint MaxSize(std.BlockGroupVector* b)
        {
            return 1073741823;
        }

        public unsafe static void Deallocate(std.BlockGroupAllocator* b, CObjectBlockGroup** _Ptr, uint __unnamed001)
        {
            delete((void*)_Ptr);
        }

        public unsafe static CObjectBlockGroup** Allocate(std.BlockGroupAllocator* b, uint _Count)
        {
            return (CObjectBlockGroup**)@new(_Count << 2);
        }

        [SpecialName]
        public unsafe static std.BlockGroupVector.const_iterator* ConstructIterator(std.BlockGroupVector.const_iterator* b, CObjectBlockGroup** _Ptr)
        {
            *(int*)b = (int)_Ptr;
            return b;
        }

        public unsafe static uint MaxSize(std.ObjectShapeVector* b)
        {
            return 1073741823;
        }

        public unsafe static void Deallocate(std.ObjectShapeAllocator* b, CObjectShape** _Ptr, uint __unnamed001)
        {
            delete((void*)_Ptr);
        }

        public unsafe static CObjectShape** Allocate(std.ObjectShapeAllocator* b, uint _Count)
        {
            return (CObjectShape**)@new(_Count << 2);
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector.const_iterator* ConstructIterator(std.ObjectShapeVector.const_iterator* b, CObjectShape** _Ptr)
        {
            *(int*)b = (int)_Ptr;
            return b;
        }

        public unsafe static uint MaxSize(std.ObjectBlockAllocator* b)
        {
            return 1073741823;
        }

        /// <summary>
        /// The result is in elements, not bytes. Two iterators 20 bytes apart give 5.
        /// </summary>
        public unsafe static int Difference(std.ObjectBlockVector.const_iterator* b, std.ObjectBlockVector.const_iterator* _Right)
        {
            return (*(int*)b - *(int*)_Right) >> 2;
        }

        public unsafe static uint MaxSize(std.BlockGroupAllocator* b)
        {
            return 1073741823;
        }

        public unsafe static uint MaxSize(std.ObjectShapeAllocator* b)
        {
            return 1073741823;
        }

        public unsafe static void DestroyRange(CObjectBlock** _First, CObjectBlock** _Last, std.ObjectBlockAllocator* _Al)
        {
        }

        public unsafe static void UninitializedFillN(CObjectBlock** _First, uint _Count, CObjectBlock** _Val, std.ObjectBlockAllocator* _Al)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            UninitializedFillN(_First, _Count, _Val, _Al, tag);
        }

        public unsafe static void DestroyRange(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, std.BlockGroupAllocator* _Al)
        {
        }

        public unsafe static void DestroyRange(CObjectShape** _First, CObjectShape** _Last, std.ObjectShapeAllocator* _Al)
        {
        }

        public unsafe static CObjectBlock** UninitializedMove(std.ObjectBlockVector* b, CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Ptr)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            return UninitializedMove(_First, _Last, _Ptr, (std.ObjectBlockAllocator*)b, tag);
        }

        /// <summary>
        /// Copies the pointer value into every slot; no object is copied. An empty range writes
        /// nothing.
        /// </summary>
        public unsafe static void Fill(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Val)
        {
            if (_First != _Last)
            {
                do
                {
                    *(int*)_First = *(int*)_Val;
                    _First = (CObjectBlock**)((byte*)_First + 4);
                } while (_First != _Last);
            }
        }

        public unsafe static CObjectBlock** MoveBackward(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            return MoveBackward(_First, _Last, _Dest, tag);
        }

        public unsafe static CObjectBlock** Allocate(uint _Count, CObjectBlock** __unnamed001)
        {
            return (CObjectBlock**)@new(_Count << 2);
        }

        public unsafe static CObjectBlockGroup** Allocate(uint _Count, CObjectBlockGroup** __unnamed001)
        {
            return (CObjectBlockGroup**)@new(_Count << 2);
        }

        public unsafe static CObjectShape** Allocate(uint _Count, CObjectShape** __unnamed001)
        {
            return (CObjectShape**)@new(_Count << 2);
        }

        public unsafe static std._Scalar_ptr_iterator_tag PointerCategory(CObjectBlock** __unnamed000, CObjectBlock** __unnamed001)
        {
            return default(std._Scalar_ptr_iterator_tag);
        }

        public unsafe static CObjectBlock** Move(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
        {
            // The byte count is rounded down to whole 4-byte elements. memmove is used so that
            // overlapping source and destination ranges still copy correctly.
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            // Returns the end of the written destination range.
            return (CObjectBlock**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static std._Scalar_ptr_iterator_tag PointerCategory(CObjectBlockGroup** __unnamed000, CObjectBlockGroup** __unnamed001)
        {
            return default(std._Scalar_ptr_iterator_tag);
        }

        public unsafe static CObjectBlockGroup** Move(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, CObjectBlockGroup** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlockGroup**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static std._Scalar_ptr_iterator_tag PointerCategory(CObjectShape** __unnamed000, CObjectShape** __unnamed001)
        {
            return default(std._Scalar_ptr_iterator_tag);
        }

        public unsafe static CObjectShape** Move(CObjectShape** _First, CObjectShape** _Last, CObjectShape** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectShape**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static void DestroyRange(CObjectBlock** _First, CObjectBlock** _Last, std.ObjectBlockAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
        {
        }

        /// <summary>
        /// A zero count writes nothing. Otherwise each slot gets the same pointer value from _Val.
        /// </summary>
        public unsafe static void UninitializedFillN(CObjectBlock** _First, uint _Count, CObjectBlock** _Val, std.ObjectBlockAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
        {
            uint index;
            CObjectBlock** current = _First;
            if (0 < _Count)
            {
                index = _Count;
                do
                {
                    *(int*)current = *(int*)_Val;
                    current = (CObjectBlock**)((byte*)current + 4);
                    --index;
                } while (index > 0);
            }
        }

        public unsafe static void DestroyRange(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, std.BlockGroupAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
        {
        }

        public unsafe static void UninitializedFillN(CObjectBlockGroup** _First, uint _Count, CObjectBlockGroup** _Val, std.BlockGroupAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
        {
            uint index;
            CObjectBlockGroup** current = _First;
            if (0 < _Count)
            {
                index = _Count;
                do
                {
                    *(int*)current = *(int*)_Val;
                    current = (CObjectBlockGroup**)((byte*)current + 4);
                    --index;
                } while (index > 0);
            }
        }

        public unsafe static void DestroyRange(CObjectShape** _First, CObjectShape** _Last, std.ObjectShapeAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
        {
        }

        public unsafe static void UninitializedFillN(CObjectShape** _First, uint _Count, CObjectShape** _Val, std.ObjectShapeAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
        {
            uint index;
            CObjectShape** current = _First;
            if (0 < _Count)
            {
                index = _Count;
                do
                {
                    *(int*)current = *(int*)_Val;
                    current = (CObjectShape**)((byte*)current + 4);
                    --index;
                } while (index > 0);
            }
        }

        public unsafe static CObjectBlock** UninitializedMove(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest, std.ObjectBlockAllocator* _Al)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            return UninitializedMove(_First, _Last, _Dest, _Al, tag);
        }

        /// <summary>
        /// _Dest is the end of the target range, so the copy lands at _Dest minus the byte count.
        /// The return value is the start of that range, not its end.
        /// </summary>
        public unsafe static CObjectBlock** MoveBackward(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlock**)memmove((byte*)_Dest - (int)byteCount, _First, byteCount);
        }

        public unsafe static CObjectBlockGroup** MoveBackward(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, CObjectBlockGroup** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlockGroup**)memmove((byte*)_Dest - (int)byteCount, _First, byteCount);
        }

        public unsafe static CObjectShape** MoveBackward(CObjectShape** _First, CObjectShape** _Last, CObjectShape** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectShape**)memmove((byte*)_Dest - (int)byteCount, _First, byteCount);
        }

        public unsafe static void FillN(CObjectBlock** _First, uint _Count, CObjectBlock** _Val)
        {
            if (0 < _Count)
            {
                uint index = _Count;
                do
                {
                    *(int*)_First = *(int*)_Val;
                    _First = (CObjectBlock**)((byte*)_First + 4);
                    --index;
                } while (index > 0);
            }
        }

        /// <summary>
        /// Same as Move: overlap is allowed and the end of the destination range is returned.
        /// </summary>
        public unsafe static CObjectBlock** UninitializedMove(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest, std.ObjectBlockAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlock**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static CObjectBlockGroup** UninitializedMove(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, CObjectBlockGroup** _Dest, std.BlockGroupAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlockGroup**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static CObjectShape** UninitializedMove(CObjectShape** _First, CObjectShape** _Last, CObjectShape** _Dest, std.ObjectShapeAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectShape**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static void AddTo(CGameVec3* b, CGameVec3* pt)
        {
            *(float*)b = *(float*)pt + *(float*)b;
            *(float*)((byte*)b + 4) = *(float*)((byte*)pt + 4) + *(float*)((byte*)b + 4);
            *(float*)((byte*)b + 8) = *(float*)((byte*)pt + 8) + *(float*)((byte*)b + 8);
        }

        /// <summary>
        /// w is set to 1 so the vector transforms as a point, with translation applied.
        /// </summary>
        [SpecialName]
        public unsafe static CGameVec4* ConstructVec4(CGameVec4* b, CGameVec3* v)
        {
            *(float*)b = *(float*)v;
            *(float*)((byte*)b + 4) = *(float*)((byte*)v + 4);
            *(float*)((byte*)b + 8) = *(float*)((byte*)v + 8);
            *(float*)((byte*)b + 12) = 1f;
            return b;
        }

        /// <summary>
        /// Starts from identity and writes elements 12, 13 and 14 of the 4x4 float matrix, the
        /// translation slots for a matrix multiplied as OpenGL expects.
        /// </summary>
        public unsafe static void Translation(CGameMatrix* b, CGameVec3* v)
        {
            GameMatrixIdentity(b);
            *(float*)((byte*)b + 48) = *(float*)v;
            *(float*)((byte*)b + 52) = *(float*)((byte*)v + 4);
            *(float*)((byte*)b + 56) = *(float*)((byte*)v + 8);
        }

        /// <summary>
        /// Writes the diagonal elements 0, 5 and 10 over an identity, so the w scale stays 1 and no
        /// rotation or translation remains.
        /// </summary>
        public unsafe static void Scale(CGameMatrix* b, CGameVec3* v)
        {
            GameMatrixIdentity(b);
            *(float*)b = *(float*)v;
            *(float*)((byte*)b + 20) = *(float*)((byte*)v + 4);
            *(float*)((byte*)b + 40) = *(float*)((byte*)v + 8);
        }

        /// <summary>
        /// Zeros every float and the two flag bytes at 52 and 53. Bytes 54 and 55 are not written.
        /// </summary>
        [SpecialName]
        public unsafe static CObjectCast.CGoal* ConstructGoal(CObjectCast.CGoal* b)
        {
            *(float*)b = 0f;
            *(float*)((byte*)b + 4) = 0f;
            *(float*)((byte*)b + 8) = 0f;
            *(float*)((byte*)b + 12) = 0f;
            *(float*)((byte*)b + 16) = 0f;
            *(float*)((byte*)b + 20) = 0f;
            *(float*)((byte*)b + 24) = 0f;
            *(float*)((byte*)b + 28) = 0f;
            *(float*)((byte*)b + 32) = 0f;
            *(float*)((byte*)b + 36) = 0f;
            *(float*)((byte*)b + 40) = 0f;
            *(float*)((byte*)b + 44) = 0f;
            *(float*)((byte*)b + 48) = 0f;
            *(sbyte*)((byte*)b + 52) = 0;
            *(sbyte*)((byte*)b + 53) = 0;
            *(float*)((byte*)b + 56) = 0f;
            *(float*)((byte*)b + 60) = 0f;
            *(float*)((byte*)b + 64) = 0f;
            *(float*)((byte*)b + 68) = 0f;
            *(float*)((byte*)b + 72) = 0f;
            *(float*)((byte*)b + 76) = 0f;
            return b;
        }

        public unsafe static void ClearGoal(CObjectCast.CGoal* b)
        {
        }

        /// <summary>
        /// Only z is taken; x and y are forced to 0.
        /// </summary>
        public unsafe static void SetPosition(CObjectCast* b, float fZ)
        {
            SetPosition(b, 0f, 0f, fZ);
        }

        /// <summary>
        /// 45 &lt; a &lt;= 135 gives 0, up to 225 gives 1, and up to 315 gives 2. Everything else
        /// gives 3, including angles at or below 45, above 315, negative, or 360 and beyond, since
        /// the angle is not wrapped first.
        /// </summary>
        public unsafe static int GetDirection(CObjectCast* b, float fAngle)
        {
            int direction;
            if (fAngle > 45 && fAngle <= 135)
            {
                direction = 0;
            }
            else if (fAngle > 135 && fAngle <= 225)
            {
                direction = 1;
            }
            else if (fAngle > 225 && fAngle <= 315)
            {
                direction = 2;
            }
            else
            {
                direction = 3;
            }
            return direction;
        }

        /// <summary>
        /// This reverses GetDirection: 0 -&gt; 90, 1 -&gt; 180, 2 -&gt; 270, 3 -&gt; 0. An unknown
        /// direction also gives 0, the same as direction 3.
        /// </summary>
        public unsafe static float GetAngleOfDirection(CObjectCast* b, int iDirection)
        {
            float angle = 0;
            switch (iDirection)
            {
                case 0:
                    angle = 90;
                    break;
                case 1:
                    angle = 180;
                    break;
                case 2:
                    angle = 270;
                    break;
                case 3:
                    angle = 0;
                    break;
            }
            return angle;
        }

        public unsafe static void SetRender(CObjectBlock.CFace* b, [MarshalAs(UnmanagedType.U1)] bool bRender)
        {
            *(bool*)((byte*)b + 9) = bRender;
        }

        /// <summary>
        /// This per-face block pointer at offset 100 is separate from the owner block read by
        /// GetOwnerBlock at offset 0.
        /// </summary>
        public unsafe static void SetBlock(CObjectBlock.CFace* b, CObjectBlock* pBlock)
        {
            *(int*)((byte*)b + 100) = (int)pBlock;
        }

        public unsafe static CObjectBlock* GetBlock(CObjectBlock.CFace* b)
        {
            return (CObjectBlock*)*(int*)((byte*)b + 100);
        }

        /// <summary>
        /// Returns the face whose normal has the largest dot product with vNormal. Faces start at
        /// offset 40 with a stride of 104, and each normal sits 16 bytes into its face, so the
        /// first normal is at 56.
        /// </summary>
        public unsafe static CObjectBlock.CFace* GetFaceByNormal(CObjectBlock* b, CGameVec3* vNormal)
        {
            // best starts at -1 and the test is strict, so if every dot is at or below -1 the
            // result stays null. On equal dots the earlier face wins.
            float dot; float best = -1;
            CObjectBlock.CFace* result = null;
            uint count;
            byte* normal;
            // This cursor points at the normal's y component (56 + 4). x is read at -4 and z at
            // +4, which is why the products below are not in x, y, z order.
            normal = (byte*)b + 60;
            count = 6;
            do
            {
                dot = *(float*)(normal - 4) * *(float*)vNormal + *(float*)(normal + 4) * *(float*)((byte*)vNormal + 8) + *(float*)normal * *(float*)((byte*)vNormal + 4);
                if (dot > best)
                {
                    best = dot;
                    // Stepping back 20 bytes (16 for the normal offset plus the 4 used for y)
                    // gives the start of the face that owns this normal.
                    result = (CObjectBlock.CFace*)(normal - 20);
                }
                normal += 104;
                --count;
            } while (count > 0);
            return result;
        }

        /// <summary>
        /// Same search as GetFaceByNormal, but it returns the face index 0..5. When no dot exceeds
        /// -1 it falls back to 0 instead of null, so callers cannot tell that case apart from a
        /// real match on face 0.
        /// </summary>
        public unsafe static int GetIndexByNormal(CObjectBlock* b, CGameVec3* vNormal)
        {
            float dot; float best = -1;
            int index;
            int result;
            byte* normal;
            result = 0;
            index = 0;
            normal = (byte*)b + 60;
            do
            {
                dot = *(float*)(normal - 4) * *(float*)vNormal + *(float*)(normal + 4) * *(float*)((byte*)vNormal + 8) + *(float*)normal * *(float*)((byte*)vNormal + 4);
                if (dot > best)
                {
                    best = dot;
                    result = index;
                }
                ++index;
                normal += 104;
            } while (index < 6);
            return result;
        }

        /// <summary>
        /// Block fields follow the six faces: the OpenGL render flag at 760, render function at
        /// 764, group at 768 and shape at 772.
        /// </summary>
        public unsafe static void SetOpenGLRender(CObjectBlock* b, [MarshalAs(UnmanagedType.U1)] bool bUse)
        {
            *(bool*)((byte*)b + 760) = bUse;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool IsOpenGLRender(CObjectBlock* b)
        {
            return *((byte*)b + 760) != 0;
        }

        public unsafe static void SetRenderFunction(CObjectBlock* b, int iRender)
        {
            *(int*)((byte*)b + 764) = iRender;
        }

        public unsafe static int GetRenderFunction(CObjectBlock* b)
        {
            return *(int*)((byte*)b + 764);
        }

        public unsafe static void SetShape(CObjectBlock* b, CObjectShape* pShape)
        {
            *(int*)((byte*)b + 772) = (int)pShape;
        }
    }
